namespace EC4CS.Security
{
    /// <summary>
    /// The obfuscator's string pool. Its encoded pool is not part of the source, and it is not
    /// decoded here: every id gives an empty string.
    /// </summary>
    public static class StringTable
    {
        public static string Get(int id)
        {
            return string.Empty;
        }
    }
}
