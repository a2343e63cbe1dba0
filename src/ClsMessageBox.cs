/*
 * Thin wrappers that show DevExpress XtraMessageBox dialogs with a fixed icon per kind: error for
 * critical, exclamation for warnings, and information and question icons for the remaining two.
 * Each public method picks the buttons, caption and default button, then calls one of two private
 * Show overloads. The DialogResult is returned unchanged, so callers branch on it.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace TelroVia
{
    /// <summary>
    ///     メッセージ表示伺うクラス
    /// </summary>
    public static class ClsMessageBox
    {
        /// <summary>
        ///     重大なエラーを知らせるメッセージ ボックスを表示（OKボタンのみ）
        /// </summary>
        /// <param name="message">表示する文章</param>
        /// <param name="caption">表示するキャプション</param>
        /// <returns></returns>
        public static DialogResult ShowCritical(string message, string caption)
        {
            return Show(message, caption, MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
        }

        /// <summary>
        ///     重大なエラーを知らせるメッセージ ボックスを表示
        /// </summary>
        /// <param name="message">表示する文章</param>
        /// <param name="caption">表示するキャプション</param>
        /// <param name="button">表示ボタン</param>
        /// <returns></returns>
        public static DialogResult ShowCritical(string message, string caption, MessageBoxButtons button)
        {
            // When the caller chooses the buttons, the second button is the default, so with YesNo
            // the focused choice is No and pressing Enter does not confirm.
            return Show(message, caption, button,
                                          MessageBoxIcon.Error,
                                          MessageBoxDefaultButton.Button2);
        }


        /// <summary>
        ///     警告メッセージを表示
        /// </summary>
        /// <param name="message">表示する文章</param>
        /// <returns></returns>
        public static DialogResult ShowExclamation(string message)
        {
            // This is the only overload with a fixed caption, "TELROVIA"; all the others take the
            // caption from the caller.
            return Show(message, "TELROVIA", MessageBoxButtons.OK,
                                              MessageBoxIcon.Exclamation);
        }

        /// <summary>
        ///     警告メッセージを表示
        /// </summary>
        /// <param name="message">表示する文章</param>
        /// <param name="caption">表示するキャプション</param>
        /// <param name="button">表示ボタン</param>
        /// <returns></returns>
        public static DialogResult ShowExclamation(string message, string caption, MessageBoxButtons button)
        {
            // Uses the same Button2 default as the critical overload, and the next overload lets
            // the caller pick the default instead.
            return Show(message, caption, button,
                                          MessageBoxIcon.Exclamation,
                                          MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        ///     警告メッセージを表示
        /// </summary>
        /// <param name="message">表示する文章</param>
        /// <param name="caption">表示するキャプション</param>
        /// <param name="button">表示ボタン</param>
        /// <param name="defalt">デフォルトボタン</param>
        /// <returns></returns>
        public static DialogResult ShowExclamation(string message, string caption, MessageBoxButtons button, MessageBoxDefaultButton defalt)
        {
            // The caller's default button is passed through unchanged.
            return Show(message, caption, button,
                                          MessageBoxIcon.Exclamation, defalt);
        }

        /// <summary>
        ///     情報メッセージを表示
        /// </summary>
        /// <param name="message">表示する文章</param>
        /// <param name="caption">表示するキャプション</param>
        /// <returns></returns>
        public static DialogResult ShowInformation(string message, string caption)
        {
            // Information dialogs offer only OK, like ShowCritical(message, caption).
            return Show(message, caption, MessageBoxButtons.OK,
                                          MessageBoxIcon.Information);
        }

        /// <summary>
        ///     問い合わせを知らせるメッセージを表示
        /// </summary>
        /// <param name="message">表示する文章</param>
        /// <param name="caption">表示するキャプション</param>
        /// <returns></returns>
        public static DialogResult ShowQuestion(string message, string caption)
        {
            // Passes MessageBoxButtons.OK with the question icon, so this dialog offers a single
            // button.
            return Show(message, caption, MessageBoxButtons.OK,
                                          MessageBoxIcon.Question);
        }

        private static DialogResult Show(string text, string caption, 
                                         MessageBoxButtons buttons, MessageBoxIcon icon )
        {
            // No default button is passed here, which leaves the choice of default button to
            // XtraMessageBox.
            return XtraMessageBox.Show(text, caption, buttons, icon);
        }

        private static DialogResult Show(string text, string caption,
                                         MessageBoxButtons buttons, MessageBoxIcon icon,  MessageBoxDefaultButton defalt)
        {
            // Used by the overloads that set a default button, and each argument maps one to one
            // onto XtraMessageBox.Show.
            return XtraMessageBox.Show(text, caption, buttons, icon, defalt);
        }
    }
}
