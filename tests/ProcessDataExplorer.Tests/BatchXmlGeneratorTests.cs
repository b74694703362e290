using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ProcessDataExplorer;
using Xunit;

namespace ProcessDataExplorer.Tests
{
    // The batch genealogy XML (BatchXmlGenerator) over the enterprise stand-in's database
    // examples/ProductTraceability/data/plant.entdb.xml: mixing batches M-100 (id 50) and M-101 (id 51)
    // both feed filling batch F-200 (id 52); the Mixing unit operation has icon 10.
    public class BatchXmlGeneratorTests
    {
        private static readonly XNamespace Ns = "http://schemas.datacontract.org/2004/07/AlreRen.BatchGenealogy.Client";

        private static readonly Lazy<TalreRix.ObjectManager> Om = new Lazy<TalreRix.ObjectManager>(() =>
        {
            Environment.SetEnvironmentVariable("ENTERPRISE_STANDIN_DIR", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            var spc = new SPCLib.CssSPC();
            spc.SPCInteractiveLogon("DSN=plant", "", "admin", "secret", SPCLib.InteractiveLogonFlags.INTERACTIVE_LOGON_FLAG_NONE);
            var om = new TalreRix.ObjectManager();
            om.Reconnect(spc);
            om.set_Param("objects.allow_all", true);
            return om;
        });

        private static XElement Generate(string batchId) => XElement.Parse(new BatchXmlGenerator(Om.Value).Generate(batchId));

        private static XElement Batch(XElement doc, int id) => doc.Element(Ns + "Batches").Elements(Ns + "Batch").Single(b => (int)b.Element(Ns + "Id") == id);

        [Fact]
        public void DownstreamBatchListsItsParentsWithItemsAnnotationsAndIcons()
        {
            XElement doc = Generate("F-200");

            Assert.Equal(52, (int)doc.Element(Ns + "RootBatch"));
            Assert.Equal("Batch F-200", (string)doc.Element(Ns + "DocTitle"));
            Assert.Equal(new[] { 52, 50, 51 }, doc.Element(Ns + "Batches").Elements(Ns + "Batch").Select(b => (int)b.Element(Ns + "Id")));
            XElement filling = Batch(doc, 52);
            Assert.Equal(0, (int)filling.Element(Ns + "Level"));
            Assert.Equal(new[] { "50", "51" }, filling.Element(Ns + "ParentBatches").Elements().Select(e => e.Value));
            Assert.Null(filling.Element(Ns + "IconId"));
            XElement item = Batch(doc, 51).Descendants(Ns + "BatchItem").Single();
            Assert.Equal("M-101", (string)item.Element(Ns + "UserDefinedBatchId"));
            Assert.Equal("2023-03-15T12:00:00", (string)item.Element(Ns + "StartTime"));
            Assert.Equal("Jones & Co", (string)item.Descendants(Ns + "Value").Single());
            Assert.Equal(-1, (int)Batch(doc, 51).Element(Ns + "Level"));
            XElement icon = doc.Element(Ns + "IconEntries").Elements(Ns + "IconEntry").Single();
            Assert.Equal(10, (int)icon.Element(Ns + "Id"));
            Assert.Equal("swcPNG", (string)icon.Element(Ns + "Type"));
        }

        [Fact]
        public void WalkFromUpstreamBatchDoesNotTurnBackToSiblings()
        {
            XElement doc = Generate("M-100");

            Assert.Equal(new[] { 50, 52 }, doc.Element(Ns + "Batches").Elements(Ns + "Batch").Select(b => (int)b.Element(Ns + "Id")));
            Assert.Equal(1, (int)Batch(doc, 52).Element(Ns + "Level"));
        }

        [Fact]
        public void UnknownBatchIdThrows()
        {
            Assert.Throws<InvalidOperationException>(() => Generate("X-999"));
        }

        [Fact]
        public void BatchWithoutCustomerBatchIdHashesLikeAnEqualOne()
        {
            var batches = new HashSet<BatchGenealogy.Web.Batch> { new BatchGenealogy.Web.Batch() };
            Assert.False(batches.Add(new BatchGenealogy.Web.Batch()));
        }
    }
}
