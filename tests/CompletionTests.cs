/*
 * Checks that Completion, given an ActivateOperation, sets Done and exposes the result: the
 * interface with zero Hr, or a thrown COMException's HRESULT.
 */
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace ValdeRel {
    public class CompletionTests {
        [Fact]
        public void HandsOnTheActivatedInterface() {
            var iface = new object();
            var c = new Completion();
            new Thread(() => c.ActivateCompleted(new ActivateOperation { Iface = iface })).Start();
            // The five-second timeout turns a missing signal into a failure instead of a hang.
            Assert.True(c.Done.WaitOne(5000));
            Assert.Equal(0, c.Hr);
            Assert.Same(iface, c.Iface);
        }

        [Fact]
        public void ThrownErrorBecomesItsHresult() {
            int denied = unchecked((int)0x80070005);
            var c = new Completion();
            c.ActivateCompleted(new ActivateOperation { Error = new COMException("denied", denied) });
            // A zero timeout only passes if Done is already set when ActivateCompleted returns on
            // this thread.
            Assert.True(c.Done.WaitOne(0));
            Assert.Equal(denied, c.Hr);
        }
    }
}
