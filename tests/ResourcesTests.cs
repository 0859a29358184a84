/*
 * Checks that the title and the warning text load from the assembly's resources as non-blank
 * strings.
 */
using Xunit;

namespace nbfma.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void WarningTextAndTitleAreInTheAssembly()
        {
            Assert.False(string.IsNullOrWhiteSpace(nbfma.Properties.Resources.APP_TITLE));
            Assert.False(string.IsNullOrWhiteSpace(nbfma.Properties.Resources.MSG_NO_WBF));
        }
    }
}
