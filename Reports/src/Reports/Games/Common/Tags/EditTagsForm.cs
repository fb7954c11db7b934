/*
 * Dialog for editing a comma-delimited tag string held in a TagsBean. The constructor hooks the
 * form's handlers into the bean's callbacks. OnUsedTagsLoaded seeds token suggestions and the
 * current text. Ok copies the text into the bean and runs Save. OnSavingCompleted then either
 * closes the form or re-enables Ok.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags
{
    partial class EditTagsForm : BaseForm
    {
        private readonly TagsBean bean;

        /// <summary>
        /// The private constructor only builds and configures the controls; the public one chains
        /// to it before wiring the bean.
        /// </summary>
        private EditTagsForm()
        {
            InitializeComponent();
            DevExpressControlHelper.InitTokenEdit(tagTokenEdit);
        }

        public EditTagsForm(TagsBean bean) : this()
        {
            this.bean = bean;
            bean.OnUsedTagsLoaded = OnUsedTagsLoaded;
            bean.OnSavingCompleted = OnSavingCompleted;
        }

        private string Tags
        {
            get => tagTokenEdit.EditText;
            set => tagTokenEdit.EditValue = value;
        }

        private void OnUsedTagsLoaded(bool isLoaded)
        {
            // Invoke runs the update on the form's UI thread, so the callback can be raised from
            // another thread.
            Invoke(new MethodInvoker(() =>
            {
                if (isLoaded)
                {
                    DevExpressControlHelper.AddTokens(bean.UsedTags, tagTokenEdit);
                }
                // The current tags are shown even when loading failed; only the suggestions are
                // skipped.
                Tags = bean.Tags;
            }));
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            bean.Tags = Tags;
            // Disabling Ok blocks a second save while one is pending; a failed save re-enables it
            // in OnSavingCompleted.
            saveButton.Enabled = false;
            bean.Save?.Invoke();
        }

        private void OnSavingCompleted(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (isLoaded)
                {
                    Close();
                }
                else
                {
                    saveButton.Enabled = true;
                }
            }));
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
