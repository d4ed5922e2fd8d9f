namespace Xamarin.InsightsCore {
    internal delegate void TrackHandleReadyEvent (object source, TrackHandleReadyEventArgs e);
}

namespace Xamarin.InsightsCore {
    using System.Collections.Generic;

    /// <summary>
    /// Times an event from its creation (or Start) to Stop, then hands the data, with the duration in
    /// milliseconds, to the callback once. Dispose stops a handle that is still running.
    /// </summary>
    internal class TrackHandle : ITrackHandle {
        readonly string uid;
        readonly TrackHandleReadyEvent ready;
        readonly IStopwatch stopwatch;
        bool stopped;

        public TrackHandle (string uid, IDictionary<string, string> table, TrackHandleReadyEvent ready) {
            this.uid = uid;
            this.ready = ready;
            Data = table != null ? new Dictionary<string, string> (table) : new Dictionary<string, string> ();
            stopwatch = Device.PlatformServices.GetStopwatch ();
            stopwatch.Start ();
        }

        public IDictionary<string, string> Data { get; private set; }

        public void Start () {
            stopped = false;
            stopwatch.Restart ();
        }

        public void Stop () {
            if (stopped)
                return;
            stopped = true;
            stopwatch.Stop ();
            Data ["X-Xamarin-Duration"] = stopwatch.ElapsedMilliseconds.ToString ();
            if (ready != null)
                ready (this, new TrackHandleReadyEventArgs (uid, Data));
        }

        public void Dispose () {
            Stop ();
        }
    }
}
