namespace CommunicationComponents
{
    /// <summary>
    /// A named field of a page that ServerBrowser shows; a ContentProvider handler reads its value, or gives it one
    /// (Handled and Valid) that the browser writes back into the page.
    /// </summary>
    public class ProviderContent
    {
        public ProviderContent(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public string Value { get; set; }
        public bool Valid { get; set; }
        public bool Handled { get; set; }
    }
}
