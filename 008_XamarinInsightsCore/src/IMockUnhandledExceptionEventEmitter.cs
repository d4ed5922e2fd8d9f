/*
 * Source of unhandled-exception events that IPlatformServices.InjectMockEventEmitter accepts.
 */
using System;

namespace Xamarin.InsightsCore {
    internal interface IMockUnhandledExceptionEventEmitter {
        event EventHandler<PortableUnhandledExceptionEventArgs> UnhandledException;
    }
}
