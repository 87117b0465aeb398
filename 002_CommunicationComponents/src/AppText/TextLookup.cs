namespace CommunicationComponents.AppText
{
    /// <summary>
    /// The obfuscator's string pool. Nothing is decoded: every id gives an empty string.
    /// </summary>
    internal static class TextLookup
    {
        internal static string GetString(int id)
        {
            return "";
        }
    }
}
