using System;

namespace Google.Analytics.Common
{
    /// <summary>
    /// Raised when the analytics service or the application's setup fails.
    /// </summary>
    public class AnalyticsException : Exception
    {
        /// <summary>
        /// Creates the exception with the text of the failure.
        /// </summary>
        public AnalyticsException(string message)
            : base(message)
        {
        }
    }
}
