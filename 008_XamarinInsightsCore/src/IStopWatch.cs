/*
 * Minimal stopwatch contract that TrackHandle times events with.
 */
namespace Xamarin.InsightsCore
{
    internal interface IStopwatch
    {
        void Start();
        void Stop();
        void Restart();
        long ElapsedMilliseconds { get; }
    }
}
