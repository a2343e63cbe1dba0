/*
 * Translates the caption of a form and of every nested control: each non-empty Tag is treated as a
 * text ID, passed to ConvertStringFromID, and a non-null result replaces Text. TranslationForm
 * handles the form and then walks its control tree depth-first, and LockWindowSize pins the window
 * to its current size.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;

namespace TelroVia.Source.View
{
    /// <summary>
    /// ベースフォームクラス
    /// </summary>
    public class FrmBase : XtraForm
    {
        #region Method

        #region Public

        /// <summary>
        /// 文言ファイルのコードからテキストを返す
        /// </summary>
        public virtual string ConvertStringFromID(string id)
        {
            // Base lookup returns the ID unchanged, so without an override a tagged control shows
            // its Tag; a null result leaves the text as it was.
            return id;
        }

        /// <summary>
        /// 文言反映
        /// </summary>
        public void TranslationForm()
        {
			try
			{
				// フォームの文言反映
				if (CheckTag(this.Tag))
				{
					var sText = ConvertStringFromID((string)this.Tag);
					if (sText != null)
					{
						this.Text = sText;
					}
				}

				// コントロールの文言反映
				this.SetTranslationControl(this.Controls);
			}
			catch (Exception ex)
			{
				ClsLogger.Error(ex);
			}
        }

        #endregion

        #region Protected

        /// <summary>
        /// ウィンドウのサイズを変更不可にします。
        /// </summary>
        protected void LockWindowSize()
        {
            // Minimum and maximum get the same current size, e.g. 800x600 for both, so the window
            // cannot be resized from that point on.
            System.Drawing.Size newSize = new Size(this.Width, this.Height);
            this.MinimumSize = newSize;
            this.MaximumSize = newSize;
        }
        #endregion

        #region Private
        /// <summary>
        /// 文言反映
        /// </summary>
        private void SetTranslationControl(Control.ControlCollection controls)
		{
			try
			{
				foreach (Control control in controls)
				{
					// Controlの文言反映
					if (CheckTag(control.Tag))
					{
						var sText = ConvertStringFromID((string) control.Tag);
						if (sText != null)
						{
							control.Text = sText;
						}
					}

					// Recursion runs even for untagged controls, so tagged children inside plain
					// containers are still reached; each call catches its own errors, so a failing
					// subtree does not stop its siblings.
					this.SetTranslationControl(control.Controls);
				}
			}
			catch (Exception ex)
			{
				ClsLogger.Error(ex);
			}
		}

		/// <summary>
		/// タグ情報
		/// </summary>
		private static bool CheckTag(object tag)
		{
			var bResult = false;

			if (tag != null && !string.IsNullOrEmpty(tag.ToString()))
			{
				bResult = true;
			}

			return bResult;
		}
		#endregion

		#endregion
	}
}
