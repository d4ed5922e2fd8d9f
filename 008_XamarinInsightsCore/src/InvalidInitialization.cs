/*
 * Exception type whose only content is the message it is given.
 */
using System;

namespace Xamarin.InsightsCore
{
    internal class InvalidInitialization : Exception
    {
        public InvalidInitialization(string message)
            : base(message)
        {
        }
    }
}
