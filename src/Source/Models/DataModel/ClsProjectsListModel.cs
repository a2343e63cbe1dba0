/*
 * Keeps a list of projects in a tab-separated text file, where each data line holds a name, a
 * comment, a country/region code and an optional modified time, stored as UTC in the form
 * yyyyMMddHHmmss. ReadFile runs the base read, CheckData and LoadData in that order and only once
 * per instance; callers then change the in-memory list through AddProject, UpdateProject,
 * DeleteProject and Clear, and WriteFile rebuilds FileDataList from that list before handing it to
 * the base write. Times are turned into local time on load and back into UTC on save, and an unset
 * time is written as an empty fourth column.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// プロジェクトリストのレコードクラス
    /// </summary>
    public class ClsProjectListRecord
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsProjectListRecord()
        {
            // Empty strings keep a blank record free of nulls when it is written;
            // DateTime.MinValue marks "no modified time" and becomes an empty column on save.
            ProjectName = string.Empty;
            Comment = string.Empty;
            CountryRegionCode = string.Empty;
            ModifiedDate = DateTime.MinValue;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name">プロジェクト名</param>
        /// <param name="comment">コメント</param>
        /// <param name="country">国/地域コード</param>
        /// <param name="modifiedDate">最終更新日</param>
        public ClsProjectListRecord(string name, string comment, string country, DateTime modifiedDate)
        {
            ProjectName = name;
            Comment = comment;
            CountryRegionCode = country;
            ModifiedDate = modifiedDate;
        }
        /// <summary>
        /// プロジェクト名
        /// </summary>
        public string ProjectName { get; set; }
        /// <summary>
        /// コメント
        /// </summary>
        public string Comment { get; set; }
        /// <summary>
        /// 国/地域コード
        /// </summary>
        public string CountryRegionCode { get; set; }
        /// <summary>
        /// 最終更新日
        /// </summary>
        public DateTime ModifiedDate { get; set; }
    }

    /// <summary>
    /// プロジェクトリスト解析クラス
    /// </summary>
    public class ClsProjectsListModel : ClsTextFileBase
    {
        /// <summary>
        /// 列数(最小と最大)
        /// </summary>
        private const int C_COLUMN_NUM_MIN = 3;
        /// <summary>
        /// A data line needs three or four tab-separated columns, because the modified time column
        /// may be missing.
        /// </summary>
        private const int C_COLUMN_NUM_MAX = 4;

        /// <summary>
        /// プロジェクト名列インデックス
        /// </summary>
        private const int C_COLNUM_NAME = 0;
        /// <summary>
        /// コメント列インデックス
        /// </summary>
        private const int C_COLNUM_COMMENT = 1;
        /// <summary>
        /// 国/地域コード列インデックス
        /// </summary>
        private const int C_COLNUM_COUNTRY = 2;
        /// <summary>
        /// 最終更新日コード列インデックス
        /// </summary>
        private const int C_COLNUM_MODIFIEDDATE = 3;

        /// <summary>
        /// プロジェクトリストファイル説明
        /// </summary>
        private const string C_STR_PROJECT_LIST_COMMENT = "# Project list";
        /// <summary>
        /// プロジェクトリストファイルヘッダ情報
        /// </summary>
        private const string C_STR_PROJECT_LIST_HEAD = "# Name{0}Comment{1}Code{2}Modified";

        /// <summary>
        /// プロジェクトリストファイルのフォーマット
        /// </summary>
        private const string C_STR_PROJECT_LIST_FORMAT = "{0}{1}{2}{3}{4}{5}{6}";
        /// <summary>
        /// DateTime形式文字列
        /// </summary>
        private const string C_STRING_FORMAT_UTD_MODIFIED_DATE = "yyyyMMddHHmmss";

        /// <summary>
        /// データ読込済みフラグ
        /// </summary>
        private bool mIsReaded;

        /// <summary>
        /// プロジェクトリスト
        /// </summary>
        private List<ClsProjectListRecord> mProjectDataList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filePath">ファイル文字列</param>
        public ClsProjectsListModel(string filePath)
            : base(filePath)
        {
            // The list stays empty until a read or AddProject fills it.
            mIsReaded = false;
            mProjectDataList = new List<ClsProjectListRecord>();
        }

        /// <summary>
        /// 指定したファイルを読み込む
        /// </summary>
        /// <returns>Result</returns>
        /// <remarks>
        /// ・指定したパスのファイルを読み込み、ファイルの内容をリストに保管する。
        /// ・ファイルの入出力処理を行う場合の文字コードは"Shift-JIS"を使用して行う。
        /// ・ファイルの内容をチェックし、適合していない場合、
        /// 　処理を中断し、結果にNGを設定して返す。
        /// </remarks>
        public override ClsDataModelResult ReadFile()
        {
            ClsDataModelResult result = new ClsDataModelResult();

            // After one successful read, later calls return success without rereading, so edits
            // made in memory are not overwritten by the file.
            if (mIsReaded == true)
            {
                return result;
            }

            // Each stage runs only if the one before it succeeded; LoadData depends on CheckData
            // having already rejected empty lines.
            result = base.ReadFile();

            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return result;
            }

            result = CheckData();

            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return result;
            }

            result = LoadData();

            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return result;
            }

            // The flag is set only after all three stages succeed, so a failed read can be
            // retried.
            mIsReaded = true;

            return result;
        }

        /// <summary>
        /// 指定したファイルを書き込む
        /// </summary>
        /// <returns>Result</returns>
        /// <remarks>
        /// 指定したパスのファイルに対して、上書きを行う。
        /// ファイルの入出力処理を行う場合の文字コードは"Shift-JIS"を使用して行う。
        /// 書込みを行う文字列はリストに格納されているものを使用する。
        /// </remarks>
        public override ClsDataModelResult WriteFile()
        {
            ClsDataModelResult result = new ClsDataModelResult();

            // The whole file image is rebuilt from the list on every write, so the two "#" header
            // lines always come first; each of the three placeholders in the header gets a tab,
            // giving "# Name", "Comment", "Code" and "Modified" as four tab-separated columns.
            FileDataList.Clear();
            FileDataList.Add(C_STR_PROJECT_LIST_COMMENT);
            FileDataList.Add(string.Format(C_STR_PROJECT_LIST_HEAD, '\t', '\t', '\t'));

            if (mProjectDataList == null)
            {
                // This returns before the base write, so the file on disk is left as it was even
                // though FileDataList now holds only the headers.
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                return result;
            }

            foreach (var temp in mProjectDataList)
            {
                // An unset time (MinValue) becomes an empty string, so the record still has four
                // columns, with the last one empty.
                string strModifiedDate = ConvertFromCurrentDateToUtcDate(temp.ModifiedDate);

                // Tabs and line breaks in a comment become spaces, so each record stays one line
                // of four columns. A tab inside a name adds columns, which CheckData rejects, and
                // an empty name or a name starting with "#" makes the line be read as blank or as
                // a comment.
                FileDataList.Add(string.Format(
                    C_STR_PROJECT_LIST_FORMAT,
                    temp.ProjectName,
                    '\t',
                    ClsCommonUtils.ToFieldText(temp.Comment),
                    '\t',
                    temp.CountryRegionCode,
                    '\t',
                    strModifiedDate));
            }

            // Whatever the base write reports becomes the result of WriteFile.
            result = base.WriteFile();
            return result;
        }

        /// <summary>
        /// プロジェクトリストを取得する
        /// </summary>
        /// <returns>プロジェクトリスト</returns>
        public List<ClsProjectListRecord> GetProjectsList()
        {
            // The live list is returned, not a copy, so changes the caller makes to it show up in
            // the next WriteFile.
            return mProjectDataList;
        }

        /// <summary>
        /// プロジェクトを追加する
        /// </summary>
        /// <param name="projectRecord">プロジェクト名</param>
        /// <returns>追加結果</returns>
        /// <remarks>プロジェクトリストに存在していなければ追加する。
        /// </remarks>
        public ClsDataModelResult AddProject(ClsProjectListRecord projectRecord)
        {
            // The duplicate check compares names exactly and case-sensitively, while ExistsProject
            // ignores case.
            ClsDataModelResult result = new ClsDataModelResult();

            //プロジェクトの重複チェック
            if (mProjectDataList.Exists(record => record.ProjectName == projectRecord.ProjectName) == true)
            {
                // Nothing is added when the name is already in the list.
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FILE_DUPLICATION;
                return result;
            }

            //プロジェクトリストに追加
            mProjectDataList.Add(new ClsProjectListRecord(projectRecord.ProjectName, projectRecord.Comment, projectRecord.CountryRegionCode, projectRecord.ModifiedDate));

            // The list holds a new record built from projectRecord's values, so later changes to
            // the caller's object do not reach the list.
            return result;
        }

        /// <summary>
        /// プロジェクトを削除する
        /// </summary>
        /// <param name="projectName">プロジェクト名</param>
        /// <returns>削除結果</returns>
        public bool DeleteProject(string projectName)
        {
            bool result = false;

            // Every record with exactly this name is removed, not only the first one.
            mProjectDataList.RemoveAll(record => record.ProjectName == projectName);

            // After RemoveAll no match can remain, so this is true whether zero, one or several
            // records were removed.
            if (mProjectDataList.Count(record => record.ProjectName == projectName) == 0)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// プロジェクトを更新する
        /// </summary>
        /// <param name="projectName">プロジェクト名</param>
        /// <param name="modifyList">更新対象のプロジェクトリスト</param>
        /// <returns>更新結果</returns>
        public bool UpdateProject(string projectName, ClsProjectListRecord modifyList)
        {
            bool result = false;

            //ProjectName存在チェック
            int index = mProjectDataList.FindIndex(record => record.ProjectName == projectName);

            //データを更新
            if (index >= 0)
            {
                // Only the first record with the old name is changed, and its name is replaced
                // too, so this can rename a project.
                mProjectDataList[index].ProjectName = modifyList.ProjectName;
                mProjectDataList[index].Comment = modifyList.Comment;
                mProjectDataList[index].CountryRegionCode = modifyList.CountryRegionCode;
                mProjectDataList[index].ModifiedDate = modifyList.ModifiedDate;

                result = true;
            }

            // false means no record had the given name and nothing was changed.
            return result;
        }

        /// <summary>
        /// プロジェクトが存在しているかどうかをチェックする
        /// </summary>
        /// <param name="projectName">存在チェック対象のプロジェクト名</param>
        /// <returns>存在チェック結果</returns>
        public bool ExistsProject(string projectName)
        {
            // The comparison ignores case, so "Alpha" in the list matches a query for "ALPHA".
            return mProjectDataList.Exists(record => string.Compare(record.ProjectName, projectName, true) == 0);
        }

        /// <summary>
        /// リストをクリアする
        /// </summary>
        /// <remarks>
        /// 本クラスの使用しているリストの中身をクリアする。
        /// </remarks>
        public void Clear()
        {
            // Only the in-memory list is emptied; the file changes only when WriteFile runs.
            mProjectDataList.Clear();
        }

        /// <summary>
        /// ファイルの内容をチェックする
        /// </summary>
        /// <returns>Result</returns>
        /// <remarks>
        /// ・ファイルの内容が適合しているかをチェックする。
        /// ・内容が適合していない場合、結果に不正フォーマットを設定して返す。
        /// </remarks>
        protected override ClsDataModelResult CheckData()
        {
            ClsDataModelResult result = new ClsDataModelResult();

            // ------------------------------
            // ファイル読込み処理
            // ------------------------------
            result = base.CheckData();

            // The base checks run first, and their failure is returned before any line is
            // examined.
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return result;
            }

            // ----------------------------------------
            // フォーマット適合性チェック
            // ----------------------------------------
            bool checkResult = true;

            // データ配列を回す
            foreach (string item in FileDataList)
            {
                // nullは許可しない
                if (string.IsNullOrEmpty(item) == true)
                {
                    // One empty line makes the whole file invalid; it also keeps Substring(0, 1)
                    // below from throwing.
                    checkResult = false;
                    break;
                }

                // コメント処理
                if (item.Substring(0, 1).Equals("#") == true)
                {
                    // コメントはフォーマットに影響を及ぼしません
                    continue;
                }
                else
                {
                    // タブ区切りされた要素数を取得する
                    string[] record = item.Split('\t');

                    // "Alpha", tab, "note", tab, "JP" splits into 3 parts and passes; five parts,
                    // from a tab inside a comment for example, fail.
                    if ((record.Length < C_COLUMN_NUM_MIN) ||
                        (record.Length > C_COLUMN_NUM_MAX))
                    {
                        checkResult = false;
                        break;
                    }
                }
            }

            if (checkResult == false)
            {
                // The first bad line ends the loop and the whole file is reported as invalid
                // format.
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
            }

            return result;
        }

        /// <summary>
        /// ファイルの内容をメンバ変数に格納する
        /// </summary>
        /// <returns>Result</returns>
        /// <remarks>
        /// 指定ファイルの内容をメンバ変数に格納する。
        /// </remarks>
        protected override ClsDataModelResult LoadData()
        {
            // The list is cleared before filling, so a load replaces the list rather than adding
            // to it.
            ClsDataModelResult result = new ClsDataModelResult();

            // メンバ変数クリア
            mProjectDataList.Clear();

            // This runs only after CheckData has accepted every line, so no line here is empty and
            // Substring cannot throw.
            foreach (string item in FileDataList)
            {
                // コメント処理
                if (item.Substring(0, 1).Equals("#") == true)
                {
                    // Both header lines start with "#" and are skipped, so they never become
                    // records.
                    continue;
                }

                string[] record = item.Split('\t');

                // Defaults cover any column that is missing from the line.
                string projectName = string.Empty;
                string comment = string.Empty;
                string country = string.Empty;
                DateTime modifiedDate = DateTime.MinValue;

                // After CheckData the first three columns are always present; only the
                // modified-time check can fail, when a line has three columns.
                if (record.Length > C_COLNUM_NAME)
                {
                    projectName = record[C_COLNUM_NAME];
                }

                if (record.Length > C_COLNUM_COMMENT)
                {
                    comment = record[C_COLNUM_COMMENT];
                }

                if (record.Length > C_COLNUM_COUNTRY)
                {
                    country = record[C_COLNUM_COUNTRY];
                }

                if (record.Length > C_COLNUM_MODIFIEDDATE)
                {
                    // An empty or malformed time column gives MinValue rather than an error.
                    modifiedDate = ConvertFromUtcDateToCurrentDate(record[C_COLNUM_MODIFIEDDATE]);
                }

                // Records keep file order, which is the order WriteFile writes them back.
                mProjectDataList.Add(new ClsProjectListRecord(projectName, comment, country, modifiedDate));
            }

            return result;
        }
        /// <summary>
        /// UTC文字列をDateTimeに変換する
        /// </summary>
        /// <param name="strTime">変換元UTC文字列</param>
        /// <returns>変換したDateTime オブジェクト</returns>
        private static DateTime ConvertFromUtcDateToCurrentDate(string strTime)
        {
            DateTime dateTime = DateTime.MinValue;
            DateTime result;

            // The text must match all 14 digits of the format exactly. AssumeUniversal without
            // AdjustToUniversal gives a local time, so at UTC+9 a stored 00:30 loads as 09:30.
            if (DateTime.TryParseExact(strTime,
                                       C_STRING_FORMAT_UTD_MODIFIED_DATE,
                                       System.Globalization.CultureInfo.CurrentCulture,
                                       System.Globalization.DateTimeStyles.AssumeUniversal,
                                       out result) == true)
            {
                // The parsed time is kept only on success; otherwise MinValue stands, which means
                // "no time" in the rest of this class.
                dateTime = result;
            }

            return dateTime;
        }

        /// <summary>
        /// DateTimeをUTC文字列に変換する
        /// </summary>
        /// <param name="dateTime">変換対象 </param>
        /// <returns>UTC文字列</returns>
        private static string ConvertFromCurrentDateToUtcDate(DateTime dateTime)
        {
            string strModifiedDate = string.Empty;

            // MinValue is written as an empty string, and that empty column parses back to
            // MinValue on the next load, so an unset time survives a save and load cycle.
            if (dateTime != DateTime.MinValue)
            {
                // ToUniversalTime treats Local and Unspecified kinds as local time, so a 09:30 at
                // UTC+9 is written as 00:30.
                strModifiedDate = dateTime.ToUniversalTime().ToString(C_STRING_FORMAT_UTD_MODIFIED_DATE);
            }

            return strModifiedDate;
        }
    }
}
