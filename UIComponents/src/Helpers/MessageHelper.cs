using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Logging;

namespace Com.Torsatra.ServiceManager.Helpers
{
    /// <summary>
    /// Message boxes of the client, and the last stop for errors nobody else handled.
    /// </summary>
    public static class MessageHelper
    {
        public const string CAPTION = "Service Manager";
        private const string ERROR_CAPTION = "Error";
        private const string WARNING_CAPTION = "Warning";
        private const string QUESTION_CAPTION = "Confirmation";

        public static void ShowErrorMessage(string message)
        {
            MessageBox.Show(GetOwner(), message, ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowWarningMessage(string message)
        {
            MessageBox.Show(GetOwner(), message, WARNING_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowInformationMessage(string message)
        {
            MessageBox.Show(GetOwner(), message, CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Yes/No question with Yes as the default button.
        /// </summary>
        public static DialogResult ShowQuestionMessage(string question, string caption = QUESTION_CAPTION)
        {
            return MessageBox.Show(GetOwner(), question, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Yes/No question with No as the default button, so Enter does not confirm by mistake.
        /// </summary>
        public static DialogResult ShowQuestionMessageYesNo(string question)
        {
            return MessageBox.Show(GetOwner(), question, QUESTION_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2);
        }

        public static DialogResult ShowWarningMessageYesNo(string question)
        {
            return MessageBox.Show(GetOwner(), question, WARNING_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// Writes an error that reached the top of a call to the main log and shows its message.
        /// </summary>
        public static void ProcessError(Exception error)
        {
            if (error == null)
            {
                return;
            }

            var shown = GetShownError(error);
            Logger.Instance.GetLog(AppConstants.LogName_Main).error(shown.Message, error);
            ShowErrorMessage(GetErrorMessage(shown));
        }

        /// <summary>
        /// Error raised by a control's handler: shown without stopping the form.
        /// </summary>
        public static void ProcessGUIError(Exception error)
        {
            ProcessError(error);
        }

        /// <summary>
        /// The text shown for an error: its own message, or its type when it has none.
        /// </summary>
        public static string GetErrorMessage(Exception error)
        {
            var message = GetShownError(error).Message;
            return string.IsNullOrWhiteSpace(message) ? error.GetType().Name : message;
        }

        /// <summary>
        /// Wrappers (aggregate, invocation) are unwrapped down to the error that carries the cause.
        /// </summary>
        private static Exception GetShownError(Exception error)
        {
            while (true)
            {
                if (error is AggregateException aggregate && aggregate.InnerExceptions.Count == 1)
                {
                    error = aggregate.InnerExceptions[0];
                }
                else if (error is System.Reflection.TargetInvocationException && error.InnerException != null)
                {
                    error = error.InnerException;
                }
                else
                {
                    return error;
                }
            }
        }

        private static IWin32Window GetOwner()
        {
            return Form.ActiveForm;
        }
    }
}
