/*
 * A DevExpress button-edit repository item for media-file cells. It shows a Load button and a
 * Delete button instead of a text box. Button presses are turned into the LoadMediaFile and
 * DeleteMediaFile events, which the owner subscribes to in order to do the actual file work.
 */
using System;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    internal class RepositoryItemMediaFileButtonEdit : RepositoryItemButtonEdit
    {
        private readonly EditorButton loadButton;
        private readonly EditorButton deleteButton;

        private static readonly string LOAD_BUTTON_CAPTION = "Load";
        private static readonly string DELETE_BUTTON_CAPTION = "Delete";

        public RepositoryItemMediaFileButtonEdit()
        {
            loadButton = new EditorButton(ButtonPredefines.Ellipsis);
            loadButton.Caption = LOAD_BUTTON_CAPTION;
            deleteButton = new EditorButton(ButtonPredefines.Delete);
            deleteButton.Caption = DELETE_BUTTON_CAPTION;
            Init();
            // The press handler is attached once, in the constructor, so every editor made from
            // this item routes its button presses through editor_ButtonClick.
            ButtonPressed += new ButtonPressedEventHandler(editor_ButtonClick);
        }

        private void Init()
        {
            // Clearing first drops any buttons already in the collection, so only the Load and
            // Delete buttons remain, in that order.
            Buttons.Clear();
            Buttons.Add(loadButton);
            Buttons.Add(deleteButton);
            // With the text editor disabled, the value cannot be typed, so it changes only through
            // the button events.
            TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        private void editor_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Buttons are told apart by their caption, not by reference. An event with no
            // subscribers is skipped. The sender passed on is the editor that raised the press.
            if (e.Button.Caption == LOAD_BUTTON_CAPTION && LoadMediaFile != null)
            {
                LoadMediaFile(sender, new EventArgs());
            }
            else
                if (e.Button.Caption == DELETE_BUTTON_CAPTION && DeleteMediaFile != null)
                {
                    DeleteMediaFile(sender, new EventArgs());
                }
        }

        public event EventHandler LoadMediaFile;

        public event EventHandler DeleteMediaFile;

        public EditorButton LoadButton
        {
            get { return loadButton; }
        }

        public EditorButton DeleteButton
        {
            get { return deleteButton; }
        }
    }
}
