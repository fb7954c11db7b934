/*
 * Font size command that sets the text to the big size and treats the small size as its opposite,
 * which resets to normal.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Font
{
    public class BigFontSizeCommand : FontSizeCommand
    {
        public BigFontSizeCommand(HtmlRichEditControl richEditControl) : base(richEditControl)
        {
        }

        protected override float FontSize => Big;

        protected override float OppositeFontSize => Small;
    }
}
