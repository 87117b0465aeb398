/*
 * An exception type that only passes its message to the base Exception.
 */
using System;

namespace CommonControls.Configuration
{
    public class ConfigurationNotImplementedException : Exception
    {
        public ConfigurationNotImplementedException(string message)
            : base(message) { }
    }
}
