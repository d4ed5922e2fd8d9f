/*
 * Exception type with no message and no extra data.
 */
using System;

namespace Xamarin.InsightsCore
{
    internal class InsightsIsNotInitialized : Exception
    {
        public InsightsIsNotInitialized()
        {
        }
    }
}
