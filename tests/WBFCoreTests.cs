using System.Runtime.InteropServices;
using Xunit;

namespace nbfma.Tests
{
    public class WBFCoreTests
    {
        [Fact]
        public void VersionReadsAsMajorDotMinorWithoutPadding()
        {
            WINBIO_VERSION Version = new WINBIO_VERSION { MajorVersion = 1, MinorVersion = 10 };
            Assert.Equal("1.10", Version.ToString());
        }

        [Fact]
        public void StructuresHaveTheNativeSizes()
        {
            Assert.Equal(76, Marshal.SizeOf<WINBIO_IDENTITY>());
            Assert.Equal(32, Marshal.SizeOf<WINBIO_BIR>());
            Assert.Equal(92, Marshal.SizeOf<WINBIO_EVENT>());
        }
    }
}
