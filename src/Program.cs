/*
 * Starts the application. It applies DevExpress skins, refuses to run a second instance, settles
 * the display language (asking the user if none is stored), loads the system information, display
 * strings and parts parameters, and then runs the project sheet form as the main window. Each step
 * can end start-up early by returning from Main. Exceptions are shown to the user and logged, and
 * the finally block disposes the main form if it was created.
 */
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using DevExpress.Skins;
using System;
using System.Windows.Forms;

namespace TelroVia
{
    /// <summary>
    /// メイン処理クラス
    /// </summary>
    /// <remarks>
    /// ・このクラスはメイン処理を行うクラスです。<br />
    /// </remarks>
    static class Program
    {
        /// <summary>データコントローラ</summary>
        private static Source.Controller.ClsDataController mDataController = null;

        /// <summary>
        /// メイン処理
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Declared outside the try so the finally block can dispose the form whether Main
            // returns early, finishes normally or catches an exception.
            FrmProjects baseProjectsForm = null;
            try
            {
                //インスタンスを取得
                mDataController = Source.Controller.ClsDataController.GetInstance();

                //画面表示の設定
                SettingVisualStyle();

                //多重起動チェック
                if (!ClsDeviceUtils.CheckDuplicatin(Application.ProductName))
                {
                    //フォームの表示
                    ClsMessageBox.ShowCritical("Multiple start-up can not be !", "TELROVIA");
                    return;
                }

                //言語設定
                if (!SettingLanguage())
                {
                    return;
                }

                //プロジェクトシートを起動
                baseProjectsForm = new FrmProjects();

                //各ファイル読み込み
                if (!LoadSettingFiles())
                {
                    return;
                }

                //プロジェクトシート起動
                Application.Run(baseProjectsForm);
            }
            catch (Exception ex)
            {
                // Only the message is shown to the user; the whole exception goes to the log.
                ClsMessageBox.ShowExclamation(ex.Message);
                ClsLogger.Error(ex);
            }
            finally
            {
                if (null != baseProjectsForm)
                {
                    baseProjectsForm.Dispose();
                }
            }
        }

        /// <summary>
        /// 画面表示に関する初期設定を行う。
        /// </summary>
        /// <returns>処理結果</returns>
        static bool SettingVisualStyle()
        {
            //異常系初期化
            bool ret = false;

            try
            {
                //画面表示関係を調整
                Application.EnableVisualStyles();
                // SetCompatibleTextRenderingDefault must be called before the first window is
                // created, so this setup has to stay ahead of the language dialog and FrmProjects
                // in Main.
                Application.SetCompatibleTextRenderingDefault(false);
                BonusSkins.Register();
                SkinManager.EnableFormSkins();

                //スキン変更
                DefaultLookAndFeel defaultLookAndFeel = new DefaultLookAndFeel();
                defaultLookAndFeel.LookAndFeel.SetSkinStyle("Office 2010 Blue");
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }

            return ret;
        }

        /// <summary>
        /// アプリケーションの言語設定を行う。
        /// </summary>
        /// <returns>処理結果</returns>
        static bool SettingLanguage()
        {
            string mLcid = string.Empty;

            //言語IDを取得
            mLcid = mDataController.GetLanguageLCID();
            // A non-empty LCID is used directly. Otherwise the language dialog is shown, and
            // closing it with anything but OK returns false, which ends Main before the main form
            // is created.
            if (!string.IsNullOrEmpty(mLcid))
            {
                //入力された言語コードを使用
                ClsCommon.Lcid = mLcid;
            }
            else
            {
                //言語選択ダイアログ起動
                using (FrmLanguage langForm = new FrmLanguage())
                {
                    DialogResult dr = langForm.ShowDialog();
                    if (dr != DialogResult.OK)
                    {
                        return false;
                    }
                }

                //選択した言語コードを取得
                mLcid = mDataController.GetLanguageLCID();
                // The LCID is read again after the dialog, so the choice made there must be
                // visible through GetLanguageLCID.
                ClsCommon.Lcid = mLcid;
            }

            return true;
        }


        /// <summary>
        /// 各設定ファイルの読込を行う
        /// </summary>
        /// <returns>処理結果</returns>
        static bool LoadSettingFiles()
        {
            //システム情報取得
            mDataController.LoadSystemInfo().Wait();

            //文字列定義ファイルの読込
            if (ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS != mDataController.LoadDisplayString().Result)
            {
                //メッセージ出力
                ClsMessageBox.ShowCritical("String-definition file can not be found." + "\n" +
                                           "Cannot start-up.", "TELROVIA");

                // These messages are literal English text rather than looked-up strings, since
                // loading the string definitions is what failed.
                return false;
            }

            //部品パラメータファイルの読込
            ClsResult.E_RESULT_CODE loadPartsParameter = mDataController.LoadPartsParameter().Result;
            // Each load blocks on Wait or Result, so start-up waits on the UI thread, and a
            // faulted task surfaces as an AggregateException caught in Main. Only
            // E_RESULT_INVALID_FORMAT_OF_PARAMETER_FILE gets the invalid-value message; any other
            // non-success code is reported as a missing file.
            if (ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS != loadPartsParameter)
            {
                if (ClsResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT_OF_PARAMETER_FILE == loadPartsParameter)
                {
                    //メッセージ出力
                    ClsMessageBox.ShowCritical("Part parameter file setting value is invalid." + "\n" +
                                               "Cannot start-up.", "TELROVIA");
                }
                else
                {
                    //メッセージ出力
                    ClsMessageBox.ShowCritical("Part parameter file can not be found." + "\n" +
                                               "Cannot start-up.", "TELROVIA");
                }

                return false;
            }

            return true;
        }
    }
}
