/*
 * Runs the project list window. On load it translates the captions, asks the controller to load
 * the database version, parameter version and country list, binds the grid to the view model's
 * project collection and then has the controller fill that list. The project buttons share one
 * pattern: take the selected row name or check the project count, call one controller operation,
 * show any failed ClsResult through ShowResultMessage, and reload the list with LoadProjectList so
 * the grid matches what is stored. The grid and ClsProjectViewModel share one collection, and the
 * view model's ViewProgressEvent redraws the grid. Sorting saves a reordered list of names through
 * the controller and reloads, instead of sorting the grid view.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TelroVia.Source.Controller;
using TelroVia.Source.Models.ViewModel;
using TelroVia.Source.View;

namespace TelroVia
{
    /// <summary>
    /// 案件一覧画面クラス（メイン画面）
    /// </summary>
    /// <remarks>
    /// ・このクラスは、案件一覧の表示と案件操作（新規・編集・複製・削除・インポート・エクスポート・
    /// 　図面を開く・バージョン情報）を行うクラスです。<br />
    /// </remarks>
    public partial class FrmProjects : FrmBase
    {
        #region メンバ定義
        /// <summary>コントローラインスタンス</summary>
        private ClsProjectController mController = null;

        /// <summary>案件一覧のビューモデル</summary>
        private ClsProjectViewModel mProjectViewModel = null;
        #endregion

        #region IMESSAGE
        /// <summary>
        /// 表示文字列定義ファイルから項目IDに紐付く文字列を取得する。
        /// </summary>
        /// <param name="id">項目ID</param>
        /// <returns>表示文字列</returns>
        public override string ConvertStringFromID(string id)
        {
            // Delegates to the controller, so every caption follows the loaded string file. The
            // column loop in FrmProjects_Load passes each grid column's Tag ID through here.
            return mController.GetStrings(id);
        }
        #endregion

        #region FrmProjects()
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmProjects()
        {
            //デザイナーで作られているコードです。
            InitializeComponent();

            //コントローラインスタンスを取得
            mController = ClsProjectController.GetInstance();
            // Both objects come from GetInstance instead of being constructed, so the form keeps
            // no list of its own. The grid later binds to whatever collection the view model
            // returns.
            mProjectViewModel = ClsProjectViewModel.GetInstance();
        }
        #endregion

        #region FrmProjects_Load(object sender, EventArgs e)
        /// <summary>
        /// フォームを読み込んだ時のイベント
        /// 文言・バージョン・国／地域情報を読み込み、案件一覧を表示する。
        /// </summary>
        private void FrmProjects_Load(object sender, EventArgs e)
        {
            // The splash form appears before any loading starts and is closed in the finally
            // block, so an exception thrown by any load step still removes it.
            ClsViewCommon.ShowSplashForm(this);
            try
            {
                TranslationForm();
                // Grid columns are translated separately from the form's controls. Each column's
                // Tag holds a string ID set in the designer, and the caption is replaced with the
                // text that ID resolves to.
                foreach (DevExpress.XtraGrid.Columns.GridColumn column in grdViewProjects.Columns)
                {
                    column.Caption = ConvertStringFromID((string)column.Tag);
                }

                // The three loads run one after another and each failure is shown on its own. The
                // return value of ShowResultMessage is ignored here, so a failed load does not
                // stop the later loads or the list display.
                ShowResultMessage(mController.LoadDatabaseVersion());
                ShowResultMessage(mController.LoadPartsParameterVersion());
                ShowResultMessage(mController.LoadCountryRegion());

                // The grid is bound and the progress handler is attached before LoadProjectList
                // runs, so any progress raised during that load already redraws the grid from the
                // bound collection without rebinding.
                grdProjects.DataSource = mProjectViewModel.GetAllProjects();
                mProjectViewModel.ViewProgressEvent += () => grdProjects.RefreshDataSource();
                ShowResultMessage(mController.LoadProjectList());
            }
            finally
            {
                ClsViewCommon.CloseSplashForm();
            }
        }
        #endregion

        #region 並び替え
        /// <summary>
        /// 列見出しのクリックで案件一覧を並び替え、並び順を保存する。
        /// </summary>
        private void grdViewProjects_ColumnHeaderClick(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
        {
            E_SORT_ITEM item = GetSortItem(e.Column.FieldName);
            // With no saved option yet, a new ClsSortOption takes its place so that the comparison
            // below can read SortItem and SortOrder.
            ClsSortOption current = mProjectViewModel.ProjectListSortOption ?? new ClsSortOption();
            ClsSortOption option = new ClsSortOption();
            option.SortItem = item;
            // Clicking the column that is currently sorted ascending switches it to descending,
            // and any other click starts ascending. Example: with Name ascending, a click on Name
            // gives Name descending, another click gives Name ascending, and a click on Comment
            // gives Comment ascending.
            option.SortOrder = (current.SortItem == item && current.SortOrder == E_SORT_ORDER.ASCENDING) ? E_SORT_ORDER.DESCENDING : E_SORT_ORDER.ASCENDING;

            // OrderBy and OrderByDescending are stable, so rows with equal keys keep the order in
            // which GetAllProjects returns them.
            Func<ClsProjectViewRecord, IComparable> key = GetSortKey(item);
            List<ClsProjectViewRecord> sorted = (option.SortOrder == E_SORT_ORDER.ASCENDING)
                ? mProjectViewModel.GetAllProjects().OrderBy(key).ToList()
                : mProjectViewModel.GetAllProjects().OrderByDescending(key).ToList();

            // Only the names, in their new order, are sent along with the option. On success the
            // list is reloaded, so the grid shows the stored order rather than the local sorted
            // copy.
            ClsResult ret = mController.SetSortOption(option, sorted.Select(r => r.Name).ToList());
            if (ShowResultMessage(ret))
            {
                ShowResultMessage(mController.LoadProjectList());
            }
        }

        /// <summary>
        /// 列のフィールド名から並び替え項目を取得する
        /// </summary>
        private static E_SORT_ITEM GetSortItem(string fieldName)
        {
            // Maps the FieldName values set in the designer to sort items. The default branch
            // covers the Name column and any column not listed.
            switch (fieldName)
            {
                case "Comment": return E_SORT_ITEM.E_COMMENT;
                case "Country": return E_SORT_ITEM.E_COUNTRY;
                case "ModifiedDateString": return E_SORT_ITEM.E_MODIFIED;
                default: return E_SORT_ITEM.E_NAME;
            }
        }

        /// <summary>
        /// 並び替え項目の比較キーを取得する
        /// </summary>
        private static Func<ClsProjectViewRecord, IComparable> GetSortKey(E_SORT_ITEM item)
        {
            switch (item)
            {
                // Null comments and countries become empty strings so every key can be compared.
                // ModifiedDate sorts by the date value itself, not by the ModifiedDateString text
                // shown in the column.
                case E_SORT_ITEM.E_COMMENT: return r => r.Comment ?? string.Empty;
                case E_SORT_ITEM.E_COUNTRY: return r => r.Country ?? string.Empty;
                case E_SORT_ITEM.E_MODIFIED: return r => r.ModifiedDate;
                default: return r => r.Name ?? string.Empty;
            }
        }
        #endregion

        #region 案件操作
        /// <summary>
        /// 新規作成
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // New is refused before the edit dialog opens when the list is already at the limit.
            if (!CheckProjectCount())
            {
                return;
            }
            // An empty name opens the edit dialog for a new project. The list is reloaded after
            // the dialog closes, whatever its result, so anything it stored shows up.
            using (FrmProjectEdit form = new FrmProjectEdit(string.Empty))
            {
                form.ShowDialog(this);
            }
            ShowResultMessage(mController.LoadProjectList());
        }

        /// <summary>
        /// 編集
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            string name = GetSelectedProjectName();
            if (name == null)
            {
                return;
            }
            using (FrmProjectEdit form = new FrmProjectEdit(name))
            {
                form.ShowDialog(this);
            }
            ShowResultMessage(mController.LoadProjectList());
        }

        /// <summary>
        /// 複製
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            string name = GetSelectedProjectName();
            // Copy needs both a selected row and room for one more project. The || stops at a
            // missing selection, so that case shows only the selection message and not the count
            // message.
            if (name == null || !CheckProjectCount())
            {
                return;
            }
            // The source name is the initial text. Cancel gives null, and an entry of only spaces
            // becomes empty after Trim; both end the copy at the next check.
            string newName = InputName(mController.GetStrings("ID0901018"), name);
            if (string.IsNullOrEmpty(newName))
            {
                return;
            }
            // The list is reloaded only when the copy succeeds.
            if (ShowResultMessage(mController.CopyProject(name, newName)))
            {
                ShowResultMessage(mController.LoadProjectList());
            }
        }

        /// <summary>
        /// 削除
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            string name = GetSelectedProjectName();
            if (name == null)
            {
                return;
            }
            // The confirmation text is formatted with the project name, and any answer other than
            // Yes stops the removal.
            if (ClsMessageBox.ShowExclamation(string.Format(mController.GetStrings("ID0901016"), name), this.Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // The list is reloaded after a failed removal as well, so the grid matches the stored
            // list after either outcome.
            ShowResultMessage(mController.RemoveProject(name));
            ShowResultMessage(mController.LoadProjectList());
        }

        /// <summary>
        /// インポート
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (!CheckProjectCount())
            {
                return;
            }
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = mController.GetStrings("ID0901020");
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The chosen file's name without its extension becomes the new project name. For
                // example, Plant.mel is imported as Plant.
                string projectName = Path.GetFileNameWithoutExtension(dialog.FileName);
                if (ShowResultMessage(mController.ImportProject(projectName, dialog.FileName)))
                {
                    ShowResultMessage(mController.LoadProjectList());
                }
            }
        }

        /// <summary>
        /// エクスポート
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            string name = GetSelectedProjectName();
            if (name == null)
            {
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // The suggested path is split into a directory and a file name for the dialog.
                // GetFullPath first makes a relative suggestion absolute, so GetDirectoryName
                // returns a usable folder.
                string path = ClsDeviceUtils.GetDefaultExportFilePath(name);
                dialog.Filter = mController.GetStrings("ID0901020");
                dialog.InitialDirectory = Path.GetDirectoryName(Path.GetFullPath(path));
                dialog.FileName = Path.GetFileName(path);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ShowResultMessage(mController.ExportProject(name, dialog.FileName));
                }
            }
        }

        /// <summary>
        /// 図面を開く
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            string name = GetSelectedProjectName();
            if (name == null)
            {
                return;
            }
            // The list window is hidden while the designer runs modally. The finally block shows
            // it again and reloads the list, even when the designer throws.
            this.Hide();
            try
            {
                using (FrmDiagramDesigner form = new FrmDiagramDesigner(name))
                {
                    form.ShowDialog();
                }
            }
            finally
            {
                this.Show();
                ShowResultMessage(mController.LoadProjectList());
            }
        }

        /// <summary>
        /// 案件一覧のダブルクリックで図面を開く
        /// </summary>
        private void grdProjects_DoubleClick(object sender, EventArgs e)
        {
            // A double-click reuses Open, including the message shown when no row is selected.
            btnOpen_Click(sender, e);
        }

        /// <summary>
        /// バージョン情報
        /// </summary>
        private void btnVersion_Click(object sender, EventArgs e)
        {
            using (FrmVersion form = new FrmVersion())
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 共通処理
        /// <summary>
        /// 選択中の案件名を取得する（未選択ならメッセージを表示してnull）
        /// </summary>
        private string GetSelectedProjectName()
        {
            // With an empty grid the focused handle points to no data row. The as-cast then gives
            // null, so the message is shown and the callers stop.
            ClsProjectViewRecord record = grdViewProjects.GetRow(grdViewProjects.FocusedRowHandle) as ClsProjectViewRecord;
            if (record == null)
            {
                ClsMessageBox.ShowExclamation(mController.GetStrings("ID0901015"), this.Text, MessageBoxButtons.OK);
                return null;
            }
            return record.Name;
        }

        /// <summary>
        /// 案件の登録件数が上限に達していないか確認する
        /// </summary>
        private bool CheckProjectCount()
        {
            // The limit is compared with the rows the view model currently holds, so it reflects
            // the last loaded list. Example: with a maximum of 100, 100 rows refuse and 99 rows
            // allow one more project.
            int max = mController.GetProjectMaxCount();
            if (mProjectViewModel.GetAllProjects().Count >= max)
            {
                ClsMessageBox.ShowExclamation(string.Format(mController.GetStrings("ID0901017"), max), this.Text, MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 処理結果が失敗ならメッセージを表示する
        /// </summary>
        /// <returns>成功ならtrue</returns>
        private bool ShowResultMessage(ClsResult result)
        {
            // A null result counts as success, so a caller receives true and carries on as after a
            // successful operation.
            if (result == null || result.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return true;
            }
            // A message from the result is put on its own line and filled into the chosen text's
            // placeholder, and an empty message adds nothing.
            string detail = string.IsNullOrEmpty(result.Message) ? string.Empty : Environment.NewLine + result.Message;
            string id;
            // Duplicate names get their own text, the four import-related failures share one text,
            // and every other code uses a general text. The caption comes from a fixed string ID.
            switch (result.Result)
            {
                case ClsResult.E_RESULT_CODE.E_RESULT_DUPLICATE_PROJECT_NAME:
                    id = "ID1002003";
                    break;
                case ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_IMPORT_FILE:
                case ClsResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT_OF_PROJECT:
                case ClsResult.E_RESULT_CODE.E_RESULT_INVALID_VERSION_OF_PROJECT:
                case ClsResult.E_RESULT_CODE.E_RESULT_FAILED_DECOMPRESS_FILE:
                    id = "ID0901022";
                    break;
                default:
                    id = "ID0901019";
                    break;
            }
            ClsMessageBox.ShowCritical(string.Format(mController.GetStrings(id), detail), mController.GetStrings("ID0000001"));
            return false;
        }

        /// <summary>
        /// 名前を入力する簡易ダイアログ
        /// </summary>
        /// <param name="prompt">入力の説明</param>
        /// <param name="initialText">初期値</param>
        /// <returns>入力された名前（キャンセル時はnull）</returns>
        private string InputName(string prompt, string initialText)
        {
            using (XtraForm form = new XtraForm())
            using (LabelControl label = new LabelControl())
            using (TextEdit text = new TextEdit())
            using (SimpleButton ok = new SimpleButton())
            using (SimpleButton cancel = new SimpleButton())
            {
                form.Text = this.Text;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ClientSize = new System.Drawing.Size(360, 100);
                label.Text = prompt;
                label.SetBounds(12, 12, 336, 16);
                text.Text = initialText;
                text.SetBounds(12, 34, 336, 22);
                // 案件名はフォルダ名になるため、パスに使えない文字を含む入力は取り消す（FrmProjectEdit と同じ）
                text.EditValueChanging += (s, e) =>
                {
                    // A null new value, such as a cleared editor, is always accepted. Otherwise
                    // the edit is cancelled as soon as any character fails
                    // ClsCommonUtils.CheckInvalidCharForPath.
                    e.Cancel = e.NewValue != null && !e.NewValue.ToString().All(ClsCommonUtils.CheckInvalidCharForPath);
                };
                ok.Text = mController.GetStrings("ID1701003");
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(184, 66, 80, 24);
                cancel.Text = mController.GetStrings("ID1000005");
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(268, 66, 80, 24);
                form.Controls.AddRange(new Control[] { label, text, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // OK returns the trimmed text, while Cancel, Escape through CancelButton, or
                // closing the window returns null. The using block releases the dialog and its
                // controls once ShowDialog returns.
                return form.ShowDialog(this) == DialogResult.OK ? text.Text.Trim() : null;
            }
        }
        #endregion
    }
}
