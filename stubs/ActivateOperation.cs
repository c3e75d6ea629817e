// Stand-in for the async operation that Windows' ActivateAudioInterfaceAsync (mmdevapi) hands to the
// completion handler; Windows' audio stack is not on these machines. Only the tests compile it in.
using System;
using NAudio.Wasapi.CoreAudioApi.Interfaces;

namespace ValdeRel {
    class ActivateOperation : IActivateAudioInterfaceAsyncOperation {
        public object Iface;
        public Exception Error;
        public void GetActivateResult(out int hr, out object iface) {
            if (Error != null) throw Error;
            hr = 0;
            iface = Iface;
        }
    }
}
