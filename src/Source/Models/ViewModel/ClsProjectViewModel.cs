/*
 * Holds the rows of a project list screen in a BindingList together with a sort option, and shares
 * one instance through GetInstance. Each row keeps a modification date and builds its display text
 * from it on every read. Adding or clearing rows acts on the BindingList directly, while
 * UpdateProgress raises ViewProgressEvent as a separate redraw request.
 */
using System;
using System.ComponentModel;

namespace TelroVia.Source.Models.ViewModel
{
    /// <summary>
    /// プロジェクトの情報レコード
    /// </summary>
    public class ClsProjectViewRecord
    {
        /// <summary>
        /// プロジェクト名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 日付
        /// </summary>
        public DateTime ModifiedDate { get; set; }

        /// <summary>
        /// 日付(表示用)
        /// </summary>
        public string ModifiedDateString { get { return ClsCommonUtils.ConvertToModifiedDateFromDate(ModifiedDate); } }

        /// <summary>
        /// 備考
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// 住所国名
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name">プロジェクト名称</param>
        /// <param name="comment">備考</param>
        public ClsProjectViewRecord( string name, string comment, string country, DateTime modifiedDate )
        {
            // The parameters come in the order name, comment, country, date, which differs from
            // the order set here. Callers must follow the parameter order.
            this.Name = name;
            this.ModifiedDate = modifiedDate;
            this.Comment = comment;
            this.Country = country;
        }
    }
    
    /// <summary>
    /// プロジェクトの一覧画面のビューモデル
    /// </summary>
    public class ClsProjectViewModel
    {
        private ClsSortOption mProjectListSortOption = new ClsSortOption();
        /// <summary>
        /// BindingList raises ListChanged on Add and Clear, so controls bound to it update without
        /// UpdateProgress.
        /// </summary>
        private BindingList<ClsProjectViewRecord> mProjectList = new BindingList<ClsProjectViewRecord>();
        /// <summary>
        /// This instance is created when the type is first used. The constructor stays public, so
        /// further instances can exist apart from the one GetInstance returns.
        /// </summary>
        private static ClsProjectViewModel mProjectViewModel = new ClsProjectViewModel();

        /// <summary>
        /// プロジェクト一覧の並び変え順
        /// </summary>
        public ClsSortOption ProjectListSortOption
        {
            get { return mProjectListSortOption; }
            set { mProjectListSortOption = value; }
        }

        /// <summary>
        /// 表示の手続き
        /// </summary>
        public delegate void ViewEventHandler();

        /// <summary>
        /// 描画要求イベント
        /// </summary>
        public event ViewEventHandler ViewProgressEvent = null;

        public ClsProjectViewModel()
        {
        }

        /// <summary>
        /// プロジェクトビューモデルを取得
        /// </summary>
        /// <returns></returns>
        static public ClsProjectViewModel GetInstance()
        {
            return mProjectViewModel;
        }

        /// <summary>
        /// 登録しているプロジェクトの情報リストを返す
        /// </summary>
        public BindingList<ClsProjectViewRecord> GetAllProjects()
        {
            // This is the live list, so bound controls and callers see the same rows.
            return mProjectList;
        }

        /// <summary>
        /// 登録しているプロジェクトの情報リストを全削除する
        /// </summary>
        public void ClearProject()
        {
            mProjectList.Clear();
        }

        /// <summary>
        /// プロジェクト情報を追加する
        /// </summary>
        /// <param name="record">プロジェクト情報</param>
        public void AddProject( ClsProjectViewRecord record )
        {
            mProjectList.Add( record );
        }

        /// <summary>
        /// ビューの描画要求
        /// </summary>
        public void UpdateProgress()
        {
            // The event is null until a view subscribes, so without subscribers the call does
            // nothing.
            if ( ViewProgressEvent != null )
            {
                ViewProgressEvent();
            }
        }
    }
}
