/*
 * Base of the HTML editor's toolbar commands. Each command holds the HtmlRichEditControl it acts
 * on and exposes that control's Document and selection to subclasses. By default a command is
 * disabled while the editor is read-only.
 */
using System;
using System.Linq;
using System.Windows.Input;
using DevExpress.XtraRichEdit.API.Native;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands
{
    /// <summary>
    /// Toolbar command of the HTML editor, working on its document and selection.
    /// </summary>
    public abstract class HtmlEditorCommand : ICommand
    {
        protected HtmlEditorCommand(HtmlRichEditControl richEditControl)
        {
            RichEditControl = richEditControl;
        }

        /// <summary>
        /// Handlers are attached to WPF's CommandManager.RequerySuggested, so bound buttons recheck
        /// CanExecute whenever WPF requeries, for example after focus or input changes, without an
        /// explicit raise.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        protected HtmlRichEditControl RichEditControl { get; }

        protected Document Document => RichEditControl.Document;

        protected DocumentRange Selection
        {
            get => Document.Selection;
            set => Document.Selection = value;
        }

        public virtual bool CanExecute(object parameter)
        {
            return !RichEditControl.IsReadOnly;
        }

        public abstract void Execute(object parameter);

        protected DocumentRange GetRange()
        {
            return Selection;
        }

        /// <summary>
        /// The link under the selection, or null.
        /// </summary>
        protected DevExpress.XtraRichEdit.API.Native.Hyperlink GetLink()
        {
            // Takes the first link that Hyperlinks.Get reports for the selection. When several
            // links are selected, the rest are ignored.
            return Document.Hyperlinks.Get(GetRange()).FirstOrDefault();
        }
    }
}
