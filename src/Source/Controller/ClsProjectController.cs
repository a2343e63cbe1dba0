/*
 * Gives the project-list screens one entry point to project data by forwarding calls to the data
 * controller and keeping the project-list view model in step. Save, new save, copy, remove and
 * import change stored projects. For these, the whole list is reloaded into the view model only
 * when the data call succeeds, and the reload's result is returned instead of the data call's.
 * Read-only calls such as version loads, master tables, string lookup and export return the data
 * controller's result unchanged. An instance is created when the type is first used and is handed
 * out by GetInstance.
 */
namespace TelroVia.Source.Controller
{
    using DevExpress.XtraEditors;
    using Models.DataModel;
    using Models.ViewModel;
    using System.Collections.Generic;

    /// <summary>
    /// 案件操作コントローラ
    /// </summary>
    public class ClsProjectController
    {
        /// <summary>
        /// 案件操作コントローラのインスタンスの取得
        /// </summary>
        /// <returns>案件操作コントローラのインスタンス</returns>
        public static ClsProjectController GetInstance()
        {
            // Returns the instance created by the static field initializer; the constructor is
            // public, so other instances can still be made.
            return _singleInstance;
        }

        /// <summary>案件操作コントローラのインスタンス</summary>
        private static ClsProjectController _singleInstance = new ClsProjectController();

        /// <summary>データコントローラ</summary>
        private ClsDataController mDataController;

        /// <summary>案件一覧のビューモデル</summary>
        private ClsProjectViewModel mProjectViewModel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsProjectController()
        {
            // Both collaborators are fetched once through their GetInstance methods and kept for
            // the life of this instance, so every method works on the same view model.
            this.mDataController = ClsDataController.GetInstance();
            this.mProjectViewModel = ClsProjectViewModel.GetInstance();
        }

        /// <summary>
        /// 案件の最大数
        /// </summary>
        /// <returns>案件の最大数</returns>
        public int GetProjectMaxCount()
        {
            // The value is read through SystemSettings at call time rather than being cached in
            // this controller.
            return this.mDataController.SystemSettings.ProjectMaxCount;
        }

        /// <summary>
        /// データベースバージョン情報の取得
        /// </summary>
        /// <returns>処理結果</returns>
        public ClsResult LoadDatabaseVersion()
        {
            // データベースバージョン情報をロード
            return this.mDataController.LoadDatabaseVersion();
        }

        /// <summary>
        /// 部材パラメタバージョン情報の取得
        /// </summary>
        /// <returns>処理結果</returns>
        public ClsResult LoadPartsParameterVersion()
        {
            // 部材パラメタバージョン情報をロード
            return this.mDataController.LoadPartsParameterVersion();
        }

        /// <summary>
        /// 国/地域マスタをロード
        /// </summary>
        /// <returns>処理結果</returns>
        public ClsResult LoadCountryRegion()
        {
            return this.mDataController.LoadCountryRegion();    // 国/地域マスタファイルロード
        }

        /// <summary>
        /// 案件一覧の取得
        /// </summary>
        /// <returns>結果情報</returns>
        public ClsResult LoadProjectList()
        {
            // This initial result is replaced by the GetProjects result below.
            ClsResult retVal = new ClsResult();
            List<ClsProjectRecord> projectList = null;

            // projectList is an out value and may stay null; a null list is treated like a failure
            // for the view model.
            retVal = this.mDataController.GetProjects(out projectList);

            // On failure or a null list the view model keeps its previous rows, so the screen
            // shows the old list rather than an empty one.
            if (retVal.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS
                && null != projectList)
            {
                // 取得処理に成功した場合
                // 一覧のクリア
                this.mProjectViewModel.ClearProject();

                // 案件情報を展開
                foreach (ClsProjectRecord projectInfo in projectList)
                {
                    // Each record adds only its name, comment, country and modified date to a view
                    // row, in the order GetProjects returned them.
                    this.mProjectViewModel.AddProject(new ClsProjectViewRecord(projectInfo.Name,
                                                                              projectInfo.Comment,
                                                                              projectInfo.Country,
                                                                              projectInfo.ModifiedDate));
                }

                // 案件リストのビューの表示部分の即時更新
                mProjectViewModel.UpdateProgress();
            }
            // Returns the GetProjects result; the view model update itself reports no status.
            return retVal;
        }

        #region プロジェクト操作

        /// <summary>
        /// 案件を開く。
        /// </summary>
        /// <returns>取得結果</returns>
        public ClsResult OpenProject(string projectName, out ClsProject projectInfo)
        {
            // 選択されている案件を取得
            return this.mDataController.OpenProject(projectName, out projectInfo);
        }

        /// <summary>
        /// プロジェクトの保存
        /// </summary>
        /// <param name="info">プロジェクト情報（保存前のバックアップ）</param> 
        /// <returns>取得結果</returns>
        public ClsResult SaveNewProject(ClsProject info)
        {
            // Unlike SaveProject, no modified date is stamped here, so the value already on info
            // is saved as is.
            ClsResult retVal = new ClsResult();

            // データベースに保存
            retVal = this.mDataController.SaveNewProject(info);
            // A failed save skips the reload; a successful save followed by a failed reload is
            // reported as the reload's failure.
            if (retVal.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                // 案件一覧を取得する
                retVal = this.LoadProjectList();
            }
            return retVal;
        }

        /// <summary>
        /// プロジェクトの保存
        /// </summary>
        /// <param name="info">プロジェクト情報（保存前のバックアップ）</param> 
        /// <returns>取得結果</returns>
        public ClsResult SaveProject(ClsProject info)
        {
            ClsResult retVal = new ClsResult();

            // 変更日時の取得
            info.ModifiedDate = System.DateTime.Now;

            // データベースに保存
            retVal = this.mDataController.SaveProject(info);
            // Same rule as SaveNewProject: once the save succeeds, the returned status comes from
            // the reload.
            if (retVal.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                // 案件一覧を取得する
                retVal = this.LoadProjectList();
            }
            return retVal;
        }

        /// <summary>
        /// プロジェクトのコピー
        /// </summary>
        /// <param name="baseProjectName">コピー元の案件名</param> 
        /// <param name="newProjectName">コピー先の案件名</param>
        /// <returns>取得結果</returns>
        public ClsResult CopyProject(string baseProjectName, string newProjectName)
        {
            ClsResult retVal = new ClsResult();

            // データベースに保存
            retVal = this.mDataController.CopyProject(baseProjectName, newProjectName);
            // Name handling is left to the data controller; this method passes both names through
            // unchecked and only refreshes the list on success.
            if (retVal.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                // 案件一覧を取得する
                retVal = this.LoadProjectList();
            }
            return retVal;
        }

        /// <summary>
        /// 案件を削除する。
        /// </summary>
        /// <param name="targetProjectName">削除対象の案件名</param>
        /// <returns>取得結果</returns>
        public ClsResult RemoveProject(string targetProjectName)
        {
            ClsResult retVal = new ClsResult();

            // データベースから削除
            retVal = this.mDataController.RemoveProject(targetProjectName);
            // After a successful delete the list is rebuilt from storage, so the removed project
            // drops out of the view model.
            if (retVal.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                // 案件一覧を取得する
                retVal = this.LoadProjectList();
            }
            return retVal;
        }

        /// <summary>
        /// 案件を取り込む。
        /// </summary>
        /// <param name="projectName">案件名</param>
        /// <param name="filePath">フルパスのファイル名</param>
        /// <returns>取得結果</returns>
        public ClsResult ImportProject(string projectName, string filePath)
        {
            ClsResult retVal = new ClsResult();

            // データベースに取り込み
            retVal = this.mDataController.ImportProject(projectName, filePath);
            // The imported project reaches the view model only through this reload; on failure the
            // list stays as it was.
            if (retVal.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                // 案件一覧を取得する
                retVal = this.LoadProjectList();
            }
            return retVal;
        }

        /// <summary>
        /// エクスポート
        /// </summary>
        /// <param name="projectName">案件名</param>
        /// <param name="filePath">フルパスのファイル名</param>
        /// <returns>取得結果</returns>
        public ClsResult ExportProject(string projectName, string filePath)
        {
            // ファイルに出力
            return this.mDataController.ExportProject(projectName, filePath);
        }
        #endregion

        /// <summary>
        /// 指定された文言を取得する
        /// </summary>
        /// <param name="id">文言のキー</param>
        /// <returns>文言</returns>
        public string GetStrings(string id)
        {
            // Forwarded to the same data controller whose language ID SetLanguageLCID changes.
            return mDataController.GetStrings(id);
        }

        /// <summary>
        /// 現在の言語IDの変更
        /// </summary>
        /// <param name="lcid">言語ID</param> 
        public void SetLanguageLCID(string lcid)
        {
            this.mDataController.SetLanguageLCID(lcid);
        }

        /// <summary>
        /// 国/地域マスタテーブルを取得
        /// </summary>
        /// <returns>取得結果</returns>
        public Dictionary<string, string> GetCountryRegionList()
        {
            return this.mDataController.GetCountryRegionList();
        }

        /// <summary>
        /// 周囲温度マスタテーブルを取得
        /// </summary>
        /// <param name="retList">返す値が格納されるList型の変数</param>
        /// <returns>結果情報（ClsResult）</returns> 
        public ClsResult GetAmbientTemperatureList(out Dictionary<string, string> retList)
        {
            // Nothing is cached here, so each call of these master-table getters reaches the data
            // controller again and the out dictionary is whatever it fills in.
            return this.mDataController.GetAmbientTemperatureList(out retList);
        }

        /// <summary>
        /// バスバー温度マスタテーブルを取得
        /// </summary>
        /// <param name="retList">返す値が格納されるList型の変数</param>
        /// <returns>結果情報（ClsResult）</returns> 
        public ClsResult GetBusbarTtemperatureList(out Dictionary<string, string> retList)
        {
            return this.mDataController.GetBusbarTtemperatureList(out retList);
        }

        /// <summary>
        /// バスダクト温度上昇限度マスタテーブルを取得
        /// </summary>
        /// <param name="retList">返す値が格納されるList型の変数</param>
        /// <returns>結果情報（ClsResult）</returns> 
        public ClsResult GetBusductTemperatureList(out Dictionary<string, string> retList)
        {
            return this.mDataController.GetBusductTemperatureList(out retList);
        }

        /// <summary>
        /// 案件一覧の並び順の変更
        /// </summary>
        /// <param name="sortOption">並び替えオプション</param>
        /// <param name="sortedList">変更後の並び順が記録された一覧</param>
        /// <returns>処理結果</returns>
        public ClsResult SetSortOption(ClsSortOption sortOption, List<string> sortedList)
        {
            // The order is saved first, but the sort option and the refresh below run whatever
            // that save returned, so the view can change even when saving fails; the save result
            // is what gets returned.
            ClsResult retVal = new ClsResult();

            // 順序情報の変更を情報ファイルに保存
            retVal = this.mDataController.SaveProjectOrder(sortedList);

            // 並び順オプションを変更
            this.mProjectViewModel.ProjectListSortOption = sortOption;

            // 案件リストのビューの表示部分の即時更新
            mProjectViewModel.UpdateProgress();

            return (retVal);
        }
    }
}
