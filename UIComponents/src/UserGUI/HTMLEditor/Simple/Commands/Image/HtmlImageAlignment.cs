namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Image
{
    /// <summary>
    /// Side of the text an image floats to.
    /// </summary>
    public enum HtmlImageAlignment
    {
        Left,
        Right
    }
}
