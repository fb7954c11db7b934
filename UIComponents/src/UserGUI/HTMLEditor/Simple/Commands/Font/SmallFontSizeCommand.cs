/*
 * Font size command that sets the text to the small size and treats the big size as its opposite,
 * which resets to normal.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Font
{
    public class SmallFontSizeCommand : FontSizeCommand
    {
        public SmallFontSizeCommand(HtmlRichEditControl richEditControl) : base(richEditControl)
        {
        }

        protected override float FontSize => Small;

        protected override float OppositeFontSize => Big;
    }
}
