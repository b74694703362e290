using System.Reflection;
using System.Resources;
using Xunit;

namespace Resources.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void PTResourceLibStringsReadThroughTheirClasses()
        {
            Assert.Equal("The batch '{0}' was not found.", PTResourceLib.PTLib.BatchNotFound);
            Assert.NotNull(PTResourceLib.ProcessTreeViewLibResources.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, false));
        }

        [Fact]
        public void StatEFLibStringsKeepTheirText()
        {
            var manager = new ResourceManager("StatEFLib.Properties.Resources", Assembly.Load("StatEFLib"));
            Assert.Equal("PI AF Database", manager.GetString("STR_PI_AFDB"));
        }
    }
}
