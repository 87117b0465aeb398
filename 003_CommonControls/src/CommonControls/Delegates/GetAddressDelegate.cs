namespace CommonControls.Delegates
{
    /// <summary>
    ///     Supplies the web address a control opens, in place of the one its settings hold (null keeps that one).
    /// </summary>
    public delegate string GetAddressDelegate();
}
