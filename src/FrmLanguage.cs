/*
 * Lets the user pick the display language from the language folders on disk and passes the choice
 * to the project controller as a four-digit hexadecimal LCID. On load it first builds a list
 * pairing each culture's LCID with its shortened display name. It then turns each hex-named folder
 * under the language root into a combo entry named from that list, so the list must exist before
 * the folders are read. A folder whose LCID has no name, or no usable folder at all, shows a
 * critical message and closes the form. The dialog result stays Abort unless OK is pressed with a
 * selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using DevExpress.XtraEditors;
using System.IO;

namespace TelroVia
{
    /// <summary>
    /// フォーム：言語選択画面
    /// </summary>
    public class FrmLanguage : TelroVia.Source.View.FrmBase
    {
        #region 定数
        /// <summary>
        /// Lcid文字列フォーマット
        /// </summary>
        private const string C_LCID_FORMAT      = "X4";

        /// <summary>
        /// 言語名称文言開始記号
        /// </summary>
        private const string C_BLAKET_OF_START  = "(";
        #endregion

        #region プロパティ
        /// <summary>
        /// コントローラインスタンス
        /// </summary>
        private Source.Controller.ClsProjectController  mController = null;

        /// <summary>
        /// 文字列を取得します
        /// </summary>
        /// <param name="id">識別子</param>
        /// <returns>リソースで定義された文字列</returns>
        public override string ConvertStringFromID(string id)
        {
            // コントローラのメソッドを呼び出す
            return mController.GetStrings(id);
        }
        #endregion

        #region メンバー変数
        /// <summary>
        /// 言語環境一覧
        /// </summary>
        private List<KeyValuePair<int, String>> mCultureList = new List<KeyValuePair<int, String>>();

        /// <summary>
        /// コンポーネントコンテナ
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// OKボタン
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnOK;

        /// <summary>
        /// 言語選択コンボボックス
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cmbLanguage;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmLanguage()
        {
            // Must run first, because the following lines resize cmbLanguage and would fail on a
            // control that does not exist yet.
            InitializeComponent();

            // ロード未完了設定
            this.DialogResult = System.Windows.Forms.DialogResult.Abort;

            // ウィンドウタイトル
            this.Text = "TELROVIA";

            // 言語選択区分サイズ再設定
            this.cmbLanguage.Width = this.Width - 35;
            // Shows up to seven entries in the open list before it scrolls.
            this.cmbLanguage.Properties.DropDownRows = 7;

            // 各種インスタンスの作成
            mController = Source.Controller.ClsProjectController.GetInstance();

            // ウィンドウサイズ変更不可
            LockWindowSize();
        }

        /// <summary>
        /// フォームロードイベント
        /// </summary>
        /// <param name="sender">センダーオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void frmLanguage_Load(object sender, EventArgs e)
        {
            try
            {
                // 言語環境を取得
                CreateCulturesList();

                // コンボボックス作成
                if ( ! CreateComboList() ) 
                {
                    // コンボボックスの作成の失敗の場合
                    this.Close();
                }
            }
            catch (Exception err)
            {
                // After the error is logged the form closes with DialogResult still Abort, so the
                // caller can tell that startup failed.
                ClsLogger.Error(err);

                // 初期化に失敗したので閉じます
                this.Close();
            }
        }

        /// <summary>
        /// OKボタンの押下イベント
        /// </summary>
        /// <param name="sender">センダーオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen; clicking OK then does nothing and the
            // dialog stays open.
            if (-1 < this.cmbLanguage.SelectedIndex)
            {
                // After CreateComboList the items are LcidInfo objects, so the cast holds. "X4"
                // gives upper-case hex padded to four digits, e.g. LCID 1041 becomes "0411", the
                // same form as the folder names parsed in CreateComboList.
                string lcid = ((LcidInfo)(this.cmbLanguage.Properties.Items[this.cmbLanguage.SelectedIndex])).LCID.ToString(C_LCID_FORMAT);

                // コントローラのメソッドを呼び出し、言語識別子を設定
                mController.SetLanguageLCID(lcid);

                // ダイアログの結果をOKにして閉じる
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// 言語環境一覧の作成
        /// </summary>
        private void CreateCulturesList()
        {
            List<CultureInfo> cultures = new List<CultureInfo>();
            String languageName        = null;

            // Clearing first means a repeated call rebuilds the list instead of appending
            // duplicates.
            mCultureList.Clear();

            // プログラムが認識できる言語環境を取得
            // Mono reports no InstalledWin32Cultures, so every culture is listed (a superset on Windows).
            cultures.AddRange(System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.AllCultures));

            // Cultures that share an LCID are all added; LcidToLanguageName later uses the first
            // one found.
            foreach (CultureInfo culture in cultures)
            {
                // 言語環境のDisplayNameプロパティより、言語名称を取得
                languageName = this.ToShorLanguageName(culture.DisplayName);

                // キー：cultureの識別子、値：languageName(言語名称)
                mCultureList.Add(new KeyValuePair<int, String>(culture.LCID, languageName));
            }
        }

        /// <summary>
        /// コンボボックスの作成
        /// </summary>
        /// <returns>操作結果</returns>
        private bool CreateComboList()
        {
            bool ret = false;
            String langname;
            List<LcidInfo>    infos = new List<LcidInfo>();

            try
            {
                // Removes the designer's placeholder strings, which are not LcidInfo and would
                // break the cast in btnOK_Click.
                this.cmbLanguage.Properties.Items.Clear();

                // 言語コードフォルダが存在するか
                foreach (string directory in Directory.GetDirectories(ClsDeviceUtils.GetLanguageRootPath(), "*", System.IO.SearchOption.TopDirectoryOnly))
                {
                    // Folder names are parsed as hexadecimal, e.g. "0409" gives 1033. A name that
                    // does not parse is skipped without any message.
                    int num = -1;

                    // ディレクトリを基にLCIDを取得する
                    if (Int32.TryParse(
                            Path.GetFileName(directory),
                            NumberStyles.HexNumber, 
                            CultureInfo.CurrentCulture,
                            out num))
                    {
                        // LCIDを基に、言語名称を取得する
                        langname = this.LcidToLanguageName(num);

                        // A parsed LCID with no culture name stops the whole build at once. The
                        // method returns false with the combo already cleared, and Load then
                        // closes the form.
                        if ( !String.IsNullOrEmpty(langname) )
                        {
                            // 言語識別子、言語名称を保存
                            infos.Add(new LcidInfo(num, langname));
                        }
                        else
                        {
                            // LCIDから名称が取得できなかったのでメッセージを入れる
                            ClsMessageBox.ShowCritical(
                                "Failed to acquire language information.\nCannot start-up.",
                                "TELROVIA");

                            return false;
                        }
                    }
                }

                // 表示順で言語名を並び替える
                infos.Sort(CompareLcidInfo);

                // プルダウン表示
                this.cmbLanguage.Properties.Items.AddRange(infos);
            }
            catch (Exception err)
            {
                // An exception raised before the entries are added, such as a missing language
                // root folder, is logged. Execution then falls through to the count check, which
                // reports that no language is selectable.
                ClsLogger.Error(err);
            }

            // Only the number of added entries decides the result, so folders that all fail to
            // parse also end in the "no selectable languages" message.
            if (0 < this.cmbLanguage.Properties.Items.Count)
            {
                // 言語選択コンボボックスの初期値を設定します
                this.SetDefultLanguage();
                ret = true;
            }
            else
            {
                // 言語情報の取得までオプションへ進める意味がないので
                // メッセージを表示し
                // 起動を中断する
                ClsMessageBox.ShowCritical(
                    "There are no selectable languages.\nCannot start - up.",
                    "TELROVIA");

                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 言語文字列の比較
        /// </summary>
        /// <param name="left">一つ目の言語文字列</param>
        /// <param name="right">二つ目の言語文字列</param>
        /// <returns>比較結果</returns>
        private static int CompareLcidInfo(LcidInfo left, LcidInfo right)
        {
            // Orders the entries by their display names using culture-sensitive comparison under
            // the current culture.
            return left.ToString().CompareTo(right.ToString());
        }

        /// <summary>
        /// 言語選択コンボボックスの初期値を設定
        /// </summary>
        private void SetDefultLanguage()
        {
            String name = null;

            // 選択肢が0以下の場合は操作を行わない
            if (0 >= this.cmbLanguage.Properties.Items.Count) return;

            // OSから現在設定されている言語を取得
            name = this.ToShorLanguageName(System.Threading.Thread.CurrentThread.CurrentCulture.DisplayName);

            // 動作実績のある言語環境に変更
            if (!SetLanguage(name))
            {
                // 現在設定されている言語がなければ英語を選択
                name = this.LcidToLanguageName(1033);
                // Runs only when the OS language has no matching entry. It also fails when no
                // folder for the English LCID was listed, leaving the first sorted entry as the
                // selection.
                if (!this.SetLanguage(name))
                {
                    // それでも無ければ登録されているリストから一番最初の言語を使用する
                    // cmbLanguage.Propertiesの言語は指定済みとして良い。
                    this.cmbLanguage.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 言語の設定
        /// </summary>
        /// <param name="name">言語名称</param>
        /// <returns>操作結果</returns>
        private bool SetLanguage(String name)
        {
            bool ret = false;

            // A null or empty name never matches, which covers LcidToLanguageName returning "" for
            // an unknown LCID.
            if (String.IsNullOrEmpty(name))
            {
                return ret;
            }

            for (int i = 0; i < this.cmbLanguage.Properties.Items.Count; i++)
            {
                // Compares the entry's display text using ordinal, case-sensitive equality; the
                // first matching entry wins.
                if (this.cmbLanguage.Properties.Items[i].ToString().Equals(name))
                {
                    this.cmbLanguage.SelectedIndex = i;
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// 言語識別子から言語名称を取得
        /// </summary>
        /// <param name="lcId">言語識別子</param>
        /// <returns>言語名文字列</returns>
        private String LcidToLanguageName(int lcId)
        {
            String ret = String.Empty;

            // Exists guards the Find, because Find on a list of KeyValuePair structs returns a
            // default pair rather than null when nothing matches.
            if (mCultureList.Exists(value => value.Key == lcId))
            {
                KeyValuePair<int, String> pair = mCultureList.Find(value => value.Key == lcId);
                // Returns String.Empty, never null, when the LCID is absent or its name is null.
                if (null != pair.Value)
                {
                    ret = pair.Value;
                }
            }

            return ret;
        }

        /// <summary>
        /// 言語名称を取得
        /// </summary>
        /// <param name="name">言語環境名称</param>
        /// <returns>言語名称</returns>
        private String ToShorLanguageName(String name)
        {
            String ret = String.Empty;

            // name must not be null, since IndexOf is called on it directly.
            int blakcet = name.IndexOf(C_BLAKET_OF_START);
            // A bracket at position 0, or no bracket (-1), keeps the whole name. For example,
            // "English (United States)" has "(" at 8, so Substring(0, 7) yields "English" and
            // drops the space before the bracket.
            if (0 < blakcet)
            {
                ret = name.Substring(0, blakcet - 1);
            }
            else
            {
                ret = name;
            }

            return ret;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only when disposing is true and the container
            // exists; the base Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード
        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLanguage));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.cmbLanguage = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLanguage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.Location = new System.Drawing.Point(110, 50);
            this.btnOK.MaximumSize = new System.Drawing.Size(103, 20);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(103, 20);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLanguage.EditValue = "";
            this.cmbLanguage.Location = new System.Drawing.Point(12, 18);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbLanguage.Properties.Appearance.Options.UseFont = true;
            this.cmbLanguage.Properties.AppearanceDisabled.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbLanguage.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cmbLanguage.Properties.AppearanceDropDown.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbLanguage.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbLanguage.Properties.AppearanceFocused.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbLanguage.Properties.AppearanceFocused.Options.UseFont = true;
            this.cmbLanguage.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbLanguage.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cmbLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLanguage.Properties.Items.AddRange(new object[] {
            "日本語",
            "英語"});
            this.cmbLanguage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbLanguage.Size = new System.Drawing.Size(300, 18);
            this.cmbLanguage.TabIndex = 0;
            // 
            // FrmLanguage
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(324, 82);
            this.Controls.Add(this.cmbLanguage);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "Black";
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(340, 120);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(340, 120);
            this.Name = "FrmLanguage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TELROVIA";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmLanguage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbLanguage.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
