using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Text;
using System.Xml;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.Solution.Resources.GenericCodeNode;
using PropertyGridHelper;
using Xunit;

namespace Framework.Tests
{
    public class FrameworkTests
    {
        [Fact]
        public void RelayCommandCanAlwaysExecuteAndPairsTheViewParameterWithItsOwn()
        {
            object received = null;
            var command = new RelayCommand(p => received = p, "fixed");

            Assert.True(command.CanExecute(null));
            Assert.True(command.CanExecute("anything"));
            command.Execute("fromView");
            Assert.Equal(new object[] { "fromView", "fixed" }, (object[])received);

            new RelayCommand(p => received = p).Execute("plain");
            Assert.Equal("plain", received);
            Assert.Throws<ArgumentNullException>(() => new RelayCommand(null));
        }

        [Fact]
        public void ResourceStringReadsBackThroughItsClass()
        {
            Assert.Equal("Required value must be a Boolean.", GCNResources.propRequiredMessage);
        }

        [Fact]
        public void AmorphicObjectRejectsAValueOutsideItsRange()
        {
            var bag = new AmorphicObject();
            bag.AddField("Rows", 42, typeof(int), oAttributeList: new List<Attribute> { new RangeAttribute(1, 10) });

            Assert.False(bag.IsValid());
            Assert.Contains("between 1 and 10", ((IDataErrorInfo)bag)["Rows"] ?? "");

            bag["Rows"] = 5;
            Assert.True(bag.IsValid());
        }

        [Fact]
        public void CustomMetaDataReadsBackEmptyAndFilledDictionaries()
        {
            foreach (var dict in new[] { new Dictionary<string, string>(), new Dictionary<string, string> { { "Unit", "kg" } } })
            {
                var sb = new StringBuilder();
                using (var writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
                    new CustomMetaDataAttribute(dict).WriteXml(writer);

                var back = new CustomMetaDataAttribute(new Dictionary<string, string> { { "Old", "x" } });
                back.ReadXml(XmlReader.Create(new StringReader(sb.ToString())));
                Assert.Equal(dict, back.Dictionary);
            }
        }
    }
}
