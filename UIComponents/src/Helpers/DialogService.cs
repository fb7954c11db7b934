using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Helpers
{
    /// <summary>
    /// Questions asked by the WPF view models, so they can be answered in their place in tests.
    /// </summary>
    public class DialogService
    {
        public virtual bool ShowQuestionMessage(string question)
        {
            return MessageHelper.ShowQuestionMessage(question) == DialogResult.Yes;
        }
    }
}
