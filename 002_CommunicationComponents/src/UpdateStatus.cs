/*
 * Bit flags for update status; 1 and 2 are separate bits, so they can be combined.
 */
using System;

namespace CommunicationComponents
{
    [Flags]
    public enum UpdateStatus
    {
        /// <summary>
        /// Zero means no flag is set, and it is the enum's default value.
        /// </summary>
        UNKNOWN            = 0,
        NO_UPDATES         = 1,
        UPDATES_AVAILABLE  = 2,
    }
}
