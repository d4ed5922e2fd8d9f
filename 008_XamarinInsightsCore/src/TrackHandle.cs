namespace Xamarin.InsightsCore {
    internal delegate void TrackHandleReadyEvent (object source, TrackHandleReadyEventArgs e);
}
