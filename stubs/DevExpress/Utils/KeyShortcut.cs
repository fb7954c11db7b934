// Stands in for DevExpress (Utils): written from the callers in this project, not the vendor's code.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>A key combination that triggers an action.</summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }

        public bool IsMatch(Keys keyData) => Key != Keys.None && keyData == Key;
    }
}
