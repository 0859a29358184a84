/*
 * Checks that the interop structures have their native sizes and that the callback delegates,
 * called as unmanaged stdcall function pointers, read the event and identity through the pointers
 * they receive. Each callback is called directly through a pointer cast to the native signature,
 * as the platform would call it.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace nbfma.Tests
{
    public class WBFCoreTests
    {
        [Fact]
        public void VersionReadsAsMajorDotMinorWithoutPadding()
        {
            // Major 1 and minor 10 must render as "1.10", so a zero-padded minor would fail this
            // test.
            WINBIO_VERSION Version = new WINBIO_VERSION { MajorVersion = 1, MinorVersion = 10 };
            Assert.Equal("1.10", Version.ToString());
        }

        [Fact]
        public void StructuresHaveTheNativeSizes()
        {
            // If a size drifts from these values, pointers passed to or from native code would
            // read the fields at the wrong offsets.
            Assert.Equal(76, Marshal.SizeOf<WINBIO_IDENTITY>());
            Assert.Equal(32, Marshal.SizeOf<WINBIO_BIR>());
            Assert.Equal(92, Marshal.SizeOf<WINBIO_EVENT>());
        }

        // Winbio calls these back with pointers to the event and the identity; the calls below
        // do the same through the function pointers that the delegates marshal to.
        [Fact]
        public unsafe void CallbacksReceiveEventAndIdentityThroughPointers()
        {
            WINBIO_EVENT Sent = new WINBIO_EVENT();
            Sent.Parameters.UnclaimedIdentify.UnitId = 7;
            Sent.Parameters.UnclaimedIdentify.Identity.Type = 3;
            Sent.Parameters.UnclaimedIdentify.Identity.TemplateGuid = Guid.NewGuid();
            WINBIO_EVENT Received = new WINBIO_EVENT();
            // Copies the struct behind the event pointer; the next line calls this with Sent's
            // address, so unit 7 and the fresh GUID must survive the round trip.
            WBFCore.WINBIO_EVENT_CALLBACK OnEvent = (Context, Status, Event) => Received = Marshal.PtrToStructure<WINBIO_EVENT>(Event);
            ((delegate* unmanaged[Stdcall]<IntPtr, int, WINBIO_EVENT*, void>)Marshal.GetFunctionPointerForDelegate(OnEvent))(IntPtr.Zero, 0, &Sent);
            Assert.Equal(7u, Received.Parameters.UnclaimedIdentify.UnitId);
            Assert.Equal(Sent.Parameters.UnclaimedIdentify.Identity.TemplateGuid, Received.Parameters.UnclaimedIdentify.Identity.TemplateGuid);

            WINBIO_IDENTITY Identity = Sent.Parameters.UnclaimedIdentify.Identity;
            WINBIO_IDENTITY Matched = new WINBIO_IDENTITY();
            byte SubFactor = 0;
            WBFCore.WINBIO_IDENTIFY_CALLBACK OnIdentify =
                (IntPtr Context, int Status, uint UnitId, ref WINBIO_IDENTITY Found, WINBIO_BIOMETRIC_SUBTYPE Sub, WINBIO_REJECT_DETAIL Reject) =>
                {
                    Matched = Found;
                    // The function pointer type passes the subtype as one byte, so sending 2
                    // checks that it arrives unchanged.
                    SubFactor = (byte)Sub;
                };
            ((delegate* unmanaged[Stdcall]<IntPtr, int, uint, WINBIO_IDENTITY*, byte, uint, void>)Marshal.GetFunctionPointerForDelegate(OnIdentify))(IntPtr.Zero, 0, 7, &Identity, 2, 0);
            Assert.Equal(Identity.TemplateGuid, Matched.TemplateGuid);
            Assert.Equal(2, SubFactor);
            // Keeps both delegates reachable until the calls have finished, because their function
            // pointers do not keep them alive.
            GC.KeepAlive(OnEvent);
            GC.KeepAlive(OnIdentify);
        }
    }
}
