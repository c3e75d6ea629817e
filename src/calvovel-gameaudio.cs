/*
 * Captures audio per process through asynchronous WASAPI activation. Completion stores the
 * activation result and sets an event that a waiting thread can block on. Src holds one source's
 * clients, ring buffer and cross-thread flags.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using NAudio.CoreAudioApi.Interfaces;
using NAudio.Wasapi.CoreAudioApi.Interfaces;

namespace ValdeRel {
    // Async activation callback objects must be agile-marked.
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    class Completion : IActivateAudioInterfaceCompletionHandler, IAgileObject {
        public readonly ManualResetEvent Done = new ManualResetEvent(false);
        /// <summary>
        /// Starts at -1, a failing HRESULT, so a reader sees failure unless GetActivateResult
        /// succeeds.
        /// </summary>
        public int Hr = -1;
        public object Iface;
        public void ActivateCompleted(IActivateAudioInterfaceAsyncOperation op) {
            // Exceptions become an HRESULT, so Done is still set and a waiter does not block
            // forever.
            try { op.GetActivateResult(out Hr, out Iface); }
            catch (Exception ex) { Hr = Marshal.GetHRForException(ex); }
            Done.Set();
        }
    }

    sealed class Src {
        public uint Pid;
        public IAudioClient Client;
        public IAudioCaptureClient Cap;
        public IntPtr Ev;
        public float[] Ring;
        public int Head;     // next write frame
        public int Count;    // valid frames
        public float Gain;
        public long Born;
        public bool Primed;
        /// <summary>
        /// Volatile so that reads on another thread see the latest write without locking.
        /// </summary>
        public volatile bool Takeover;
        public volatile bool Done;
        public volatile bool Dead;
        public volatile float Target = 1f;
        public long LastData = -100000;
    }
}
