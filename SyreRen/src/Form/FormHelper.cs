/*
 * Shows message boxes and validates input. Each check shows a warning and returns false on the
 * first failure. The TextBox overloads also move focus to the box on failure so the user lands on
 * the bad field. The single-string overloads take the caption packed after a final '-'.
 */
using System.Windows.Forms;
using SyreRen.Common;

namespace SyreRen.Form
{
    public static class FormHelper
    {
        public static void ShowWarning(string msg, string title)
        {
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// msgAndTitle is "内容-标题"; the last '-' separates the caption.
        /// </summary>
        public static void ShowWarning(string msgAndTitle)
        {
            string[] arr = SplitTitle(msgAndTitle);
            ShowWarning(arr[0], arr[1]);
        }

        public static void ShowSuccess(string msgAndTitle)
        {
            string[] arr = SplitTitle(msgAndTitle);
            MessageBox.Show(arr[0], arr[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static bool ShowConfirm(string msg, string title)
        {
            return MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static bool ValidateEmpty(string value, string name)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                // Whitespace-only input counts as empty, and the warning reads 请输入 followed by the
                // field name.
                ShowWarning("请输入" + name, "提示");
                return false;
            }
            return true;
        }

        public static bool ValidateEmpty(TextBox box, string name)
        {
            if (ValidateEmpty(box.Text, name))
            {
                return true;
            }
            box.Focus();
            return false;
        }

        public static bool ValidateValue(string value, ValidateHelper.enumValidateType type, string name)
        {
            // Empty input gets only the empty-field warning, never the format warning, so the user
            // sees one message.
            if (!ValidateEmpty(value, name))
            {
                return false;
            }
            if (!ValidateHelper.Validate(value, type))
            {
                ShowWarning(name + "格式不正确", "提示");
                return false;
            }
            return true;
        }

        public static bool ValidateValue(TextBox box, ValidateHelper.enumValidateType type, string name)
        {
            if (ValidateValue(box.Text, type, name))
            {
                return true;
            }
            box.Focus();
            return false;
        }

        private static string[] SplitTitle(string msgAndTitle)
        {
            string text = msgAndTitle ?? "";
            // Splitting at the last '-' keeps earlier dashes in the message, so "a-b-标题" gives
            // "a-b" and "标题". With no '-' the caption is 提示, and null becomes an empty message.
            int index = text.LastIndexOf('-');
            if (index < 0)
            {
                return new string[] { text, "提示" };
            }
            return new string[] { text.Substring(0, index), text.Substring(index + 1) };
        }
    }
}
