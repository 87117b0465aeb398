namespace CommunicationComponents
{
    /// <summary>
    /// The fixed strings CommunicationComponentsHelper builds its query string values from.
    /// </summary>
    public static class CommunicationComponentsStringsDictionary
    {
        /// <summary>The random number that makes each page request new.</summary>
        public const string P0101_RandomNumber = "{0}";

        /// <summary>Used when no random number could be made.</summary>
        public const string P0101_RandomNumberException = "0";

        /// <summary>Put before the culture name; the caller names the parameter (PCN).</summary>
        public const string P0102_CultureUi = "";
    }
}
