/*
 * Static helpers shared by the screens. They show and close a DevExpress wait form for long
 * operations, show and close a start-up splash screen kept in a static field, and map a cable
 * installation code to its image resource.
 */
using DevExpress.XtraSplashScreen;
using TelroVia.Properties;
using System.Windows.Forms;
using System.Drawing;

namespace TelroVia.Source.View
{
    /// <summary>
    /// 画面内共通クラス
    /// </summary>
    public static class ClsViewCommon
    {

        #region メンバ定義
        /// <summary>処理中ダイアログ</summary>
        private static FrmSplashScreen splash;
        #endregion

        #region 処理中ダイアログ表示
        /// <summary>
        /// 処理中ダイアログを表示する
        /// </summary>
        /// <param name="form">親フォーム</param>
        /// <param name="message">メッセージ</param>
        /// <param name="caption">説明</param>
        public static void ShowProgressDialog(Form form, string message, string caption)
        {
            // The arguments after the form type turn fade-in on and fade-out off, and suppress the
            // exception when a wait form is already open. Caption and description go through
            // SplashScreenManager.Default, which ShowForm sets up, so they must follow it.
            SplashScreenManager.ShowForm(form, typeof(FrmWaiting), true, false, false);
            SplashScreenManager.Default.SetWaitFormCaption(caption);
            SplashScreenManager.Default.SetWaitFormDescription(message);
        }
        #endregion

        #region 処理中ダイアログ終了
        /// <summary>
        /// 処理中ダイアログを終了する
        /// </summary>
        /// <param name="closingDelay">閉じる時の遅延表示</param>
        public static void CloseProgressDialog(int closingDelay = 0)
        {
            // Checking Default first makes the call do nothing when no wait form has been shown.
            // closingDelay is in milliseconds; the default 0 closes without waiting.
            if (null != SplashScreenManager.Default)
            {
                if (null != SplashScreenManager.Default.Properties)
                {
                    SplashScreenManager.Default.Properties.ClosingDelay = closingDelay;
                }

                SplashScreenManager.CloseForm();
            }
        }
        #endregion

        #region 起動画面の開始/終了
        /// <summary>
        /// 起動画面の開始
        /// </summary>
        public static void ShowSplashForm(Form form)
        {
            // The form is kept in the static field so CloseSplashForm can reach it later. Refresh
            // paints it at once, before the caller's message loop gets to run.
            splash = new FrmSplashScreen();
            splash.Show(form);
            splash.Refresh();
        }

        /// <summary>
        /// 起動画面の終了
        /// </summary>
        public static void CloseSplashForm()
        {
            // Calling this before ShowSplashForm does nothing, because the field is still null.
            if (null != splash)
            {
                splash.Close();
                splash.Dispose();
            }
        }
        #endregion

        #region 工法画像取得
        /// <summary>
        /// 工法選択ボタンの画像取得処理
        /// </summary>
        /// <param name="imageName">ファイル名</param>
        public static Image GetCableInstallationImage(string imageName)
        {
            Image image = null;

            // Codes must match exactly, case included. For example, "31E" returns
            // CABLE_INSTALLATION_31E, while "31e", an unknown code or null all fall to default, so
            // an unmatched code gets the NOIMAGE picture instead of no image.
            switch (imageName)
            {
                case "20C":
                    image = Resources.CABLE_INSTALLATION_20C;
                    break;
                case "21C":
                    image = Resources.CABLE_INSTALLATION_21C;
                    break;
                case "30C":
                    image = Resources.CABLE_INSTALLATION_30C;
                    break;
                case "31E":
                    image = Resources.CABLE_INSTALLATION_31E;
                    break;
                case "31F":
                    image = Resources.CABLE_INSTALLATION_31F;
                    break;
                case "32E":
                    image = Resources.CABLE_INSTALLATION_32E;
                    break;
                case "32F":
                    image = Resources.CABLE_INSTALLATION_32F;
                    break;
                case "33E":
                    image = Resources.CABLE_INSTALLATION_33E;
                    break;
                case "33F":
                    image = Resources.CABLE_INSTALLATION_33F;
                    break;
                case "33G":
                    image = Resources.CABLE_INSTALLATION_33G;
                    break;
                case "34E":
                    image = Resources.CABLE_INSTALLATION_34E;
                    break;
                case "34F":
                    image = Resources.CABLE_INSTALLATION_34F;
                    break;
                case "35E":
                    image = Resources.CABLE_INSTALLATION_35E;
                    break;
                case "35F":
                    image = Resources.CABLE_INSTALLATION_35F;
                    break;
                case "4B1":
                    image = Resources.CABLE_INSTALLATION_4B1;
                    break;
                case "5B2":
                    image = Resources.CABLE_INSTALLATION_5B2;
                    break;
                case "6B1":
                    image = Resources.CABLE_INSTALLATION_6B1;
                    break;
                case "7B1":
                    image = Resources.CABLE_INSTALLATION_7B1;
                    break;
                default:
                    image = Resources.NOIMAGE;
                    break;
            }

            return image;
        }
        #endregion
    }
}
