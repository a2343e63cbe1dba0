// Stand-in for the DevExpress wait-form manager (DevExpress.XtraSplashScreen), which no package registry here
// serves. Only the members TelroVia calls (ClsViewCommon's progress dialog). ShowForm creates the given form
// type and shows it non-modal over the parent on the calling thread; Default is the manager of that form until
// CloseForm closes it. Caption and description are forwarded to the form's SetCaption/SetDescription methods.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DevExpress.XtraSplashScreen
{
    /// <summary>待機画面の設定。</summary>
    public class SplashScreenManagerProperties
    {
        /// <summary>閉じるまでの遅延(ミリ秒)。</summary>
        public int ClosingDelay { get; set; }
    }

    /// <summary>
    /// 待機画面の管理。ShowForm で表示した画面を Default が指し、CloseForm で閉じる。
    /// </summary>
    public class SplashScreenManager : Component
    {
        private readonly SplashScreenManagerProperties mProperties = new SplashScreenManagerProperties();
        private readonly Form mForm;

        private SplashScreenManager(Form form)
        {
            mForm = form;
        }

        /// <summary>表示中の待機画面の管理者(表示していなければ null)。</summary>
        public static SplashScreenManager Default { get; private set; }

        /// <summary>設定。</summary>
        public SplashScreenManagerProperties Properties { get { return mProperties; } }

        /// <summary>
        /// formType の画面を作って parent の上に非モーダルで表示する。
        /// 既に表示中なら throwExceptionIfAlreadyOpened に従い例外を出すか何もしない。
        /// </summary>
        public static void ShowForm(Form parent, Type formType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            if (Default != null)
            {
                if (throwExceptionIfAlreadyOpened)
                {
                    throw new InvalidOperationException("The wait form is already shown.");
                }
                return;
            }
            Form form = (Form)Activator.CreateInstance(formType);
            Default = new SplashScreenManager(form);

            if (parent != null && !parent.IsDisposed && parent.Visible)
            {
                // 親フォームの中央に置く(非モーダル表示では CenterParent が効かないため)。
                form.StartPosition = FormStartPosition.Manual;
                Rectangle bounds = parent.Bounds;
                form.Location = new Point(bounds.Left + (bounds.Width - form.Width) / 2,
                                          bounds.Top + (bounds.Height - form.Height) / 2);
                form.Show(parent);
            }
            else
            {
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Show();
            }
            form.Refresh();
        }

        /// <summary>表示中の待機画面を閉じる(Properties.ClosingDelay ミリ秒後)。</summary>
        public static void CloseForm()
        {
            SplashScreenManager manager = Default;
            Default = null;
            if (manager == null)
            {
                return;
            }
            Form form = manager.mForm;
            int delay = manager.mProperties.ClosingDelay;
            if (delay <= 0)
            {
                CloseNow(form);
                return;
            }
            Timer timer = new Timer { Interval = delay };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                timer.Dispose();
                CloseNow(form);
            };
            timer.Start();
        }

        /// <summary>待機画面のキャプションを設定する(画面の SetCaption(string) を呼ぶ)。</summary>
        public void SetWaitFormCaption(string caption)
        {
            Forward("SetCaption", caption);
        }

        /// <summary>待機画面の説明を設定する(画面の SetDescription(string) を呼ぶ)。</summary>
        public void SetWaitFormDescription(string description)
        {
            Forward("SetDescription", description);
        }

        private void Forward(string methodName, string text)
        {
            if (mForm == null || mForm.IsDisposed)
            {
                return;
            }
            MethodInfo method = mForm.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                                                          null, new[] { typeof(string) }, null);
            if (method != null)
            {
                method.Invoke(mForm, new object[] { text });
                // 呼び出し側は UI スレッドで処理を続けるので、ここで描画しておく。
                mForm.Refresh();
            }
        }

        private static void CloseNow(Form form)
        {
            if (form != null && !form.IsDisposed)
            {
                form.Close();
                form.Dispose();
            }
        }
    }
}
