/*
 * Loads a tab-separated file of two-column records (region code, region name) once, checks every
 * line, and then answers lookups of a name by its code. ReadFile runs the base read, then
 * CheckData, then LoadData, and sets the read flag only after all three succeed. A later ReadFile
 * call returns success without touching the file again. CheckData fills the code and name lists
 * that it uses for duplicate detection, while LoadData fills the record list that both getters
 * read. Both getters throw until a read has succeeded.
 */
using System;
using System.Collections.Generic;

using TelroVia;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// 国地域情報：取得パラメータ用クラス
    /// </summary>
    public class ClsCountryRegionInfoParam
    {
        /// <summary>
        /// 国地域コード
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 国地域名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="code">国地域コード</param>
        /// <param name="name">国地域名</param>
        public ClsCountryRegionInfoParam(string code, string name)
        {
            Code = code;
            Name = name;
        }
    }

    /// <summary>
    /// 国地域情報モデルクラス
    /// </summary>
    public class ClsCountryRegionInfoModel : ClsTextFileBase
    {
        /// <summary>
        /// 横列の列数
        /// </summary>
        const int C_COLUMN_NUM = 2;

        /// <summary>
        /// 列番号定義：国地域コード
        /// </summary>
        const int C_COLNUM_COUNTRY_CODE = 0;

        /// <summary>
        /// 列番号定義：国地域名
        /// </summary>
        const int C_COLNUM_COUNTRY_NAME = 1;

        #region "メンバ変数"
        /// <summary>
        /// ファイル読込済みフラグ
        /// </summary>
        private bool mIsReaded;

        /// <summary>
        /// 国地域情報のリスト
        /// </summary>
        private List<ClsCountryRegionInfoParam> mCountryRegionInfoList;

        /// <summary>
        /// 国地域コードリスト
        /// </summary>
        private List<string> mCountryCodeList;

        /// <summary>
        /// 国地域名リスト
        /// </summary>
        private List<string> mCountryNameList;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filePath">入力ファイルパス</param>
        public ClsCountryRegionInfoModel(string filePath) : base(filePath)
        {
            // The flag starts false so that GetCountryRegionInfoList and GetCountryRegionName
            // throw until ReadFile has completed every step.
            mIsReaded = false;
            mCountryRegionInfoList = new List<ClsCountryRegionInfoParam>();
            mCountryCodeList = new List<string>();
            mCountryNameList = new List<string>();
        }

        /// <summary>
        /// ファイル読み込み
        /// </summary>
        /// <returns>成否</returns>
        public override ClsDataModelResult ReadFile()
        {
            ClsDataModelResult ret = new ClsDataModelResult();

            // After one successful read, repeated calls return a fresh success result and do not
            // re-add rows to the lists.
            if (mIsReaded)
            {
                //読込済み場合は何もしない
                return ret;
            }

            // Each step returns on its first non-success result, so the read flag stays false and
            // a later call runs the whole sequence again.
            ret = base.ReadFile();

            if (ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS != ret.Result)
            {
                return ret;
            }

            // Validation runs before loading, so a malformed line stops the read before any record
            // reaches mCountryRegionInfoList.
            ret = CheckData();

            if (ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS != ret.Result)
            {
                return ret;
            }

            ret = LoadData();

            if (ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS != ret.Result)
            {
                return ret;
            }

            //ファイル読込
            mIsReaded = true;

            // Reaching here means all three steps reported E_RESULT_SUCCESS, so this is the
            // LoadData result.
            return ret;
        }

        /// <summary>
        /// 国地域情報格納リスト取得
        /// </summary>
        /// <returns>国地域情報リスト</returns>
        /// <remarks>
        /// 処理の流れ：
        /// １．リスト取得
        /// </remarks>
        public List<ClsCountryRegionInfoParam> GetCountryRegionInfoList()
        {
            //事前条件：ファイル読込済みチェック
            if (!mIsReaded)
            {
                // Calling this before a successful ReadFile is a precondition failure and throws
                // rather than returning an empty list.
                throw new ClsMelException("GetCountryRegionInfoList");
            }

            // Returns the internal list itself, so changes a caller makes to it also change what
            // GetCountryRegionName finds.
            return this.mCountryRegionInfoList;
        }

        /// <summary>
        /// 国地域名取得処理
        /// </summary>
        /// <param name="countryRegionCode">国地域コード</param>
        /// <returns>国地域名</returns>
        /// <remarks>
        /// 処理の流れ:
        /// １．リストを取得する
        /// ２．引数の国地域コードに適合する国地域コード情報を選定
        /// ３．選定した国地域コード情報に紐付いた国地域名を返却する
        /// </remarks>
        public string GetCountryRegionName(string countryRegionCode)
        {
            // An unknown code yields an empty string rather than null or an exception.
            string countryRegionName = string.Empty;

            //ファイル読込済みチェック
            if (!mIsReaded)
            {
                throw new ClsMelException("GetCountryRegionName");
            }

            //国地域コードに紐付いた国地域名を検索
            int findingIndex = mCountryRegionInfoList.FindIndex
                (record => record.Code == countryRegionCode);
            // FindIndex returns the first match or -1. CheckData rejects duplicate codes, so at
            // most one record can match. The == comparison is ordinal and case-sensitive, so "AB"
            // does not match "ab".
            if (-1 != findingIndex)
            {
                countryRegionName = mCountryRegionInfoList[findingIndex].Name;
            }

            return countryRegionName;
        }

        /// <summary>
        /// 読み込んだファイルの内容をチェック
        /// </summary>
        /// <returns>対象ファイルが正しい場合：E_RESULT_SUCCESS</returns>
        protected override ClsDataModelResult CheckData()
        {
            ClsDataModelResult ret = new ClsDataModelResult();
            bool dataCheckResult = true;

            string[] arr = null;

            ret = base.CheckData();
            if (ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS != ret.Result)
            {
                // A failure from the base check is returned unchanged, before any line is
                // examined.
                return ret;
            }

            //ファイルの内容をチェック
            foreach (string fileData in this.FileDataList)
            {
                // Blank lines and lines starting with '#' are not skipped; either one makes the
                // whole file invalid.
                if (String.Empty == fileData)
                {
                    //空行チェック
                    dataCheckResult = false;
                    break;
                }
                else if (fileData.Substring(0, 1).Equals("#"))
                {
                    //コメント行チェック
                    dataCheckResult = false;
                    break;
                }
                else
                {
                    //取得データ分割
                    arr = fileData.Split(ClsConstParam.TAB_DELIM);
                }

                //取得データ数チェック
                if (C_COLUMN_NUM != arr.Length)
                {
                    // Each line must split into exactly two tab fields. For example, "AB\tName"
                    // gives 2 fields and passes, while "AB\tName\tX" gives 3 and fails.
                    dataCheckResult = false;
                    break;
                }
                //国地域コード
                if (String.IsNullOrEmpty(arr[C_COLNUM_COUNTRY_CODE]))
                {
                    // An empty code field, as in "\tName", fails the file.
                    dataCheckResult = false;
                    break;
                }
                //国地域コード重複チェック
                if (!CheckCodeExists(this.mCountryCodeList, arr[C_COLNUM_COUNTRY_CODE]))
                {
                    // CheckCodeExists returns false when the code is already in the list, so a
                    // repeated code fails the file.
                    dataCheckResult = false;
                    break;
                }
                // The code is recorded only after it passes, so that the next line's duplicate
                // check can see it.
                this.mCountryCodeList.Add(arr[C_COLNUM_COUNTRY_CODE]);

                //国地域名
                if (String.IsNullOrEmpty(arr[C_COLNUM_COUNTRY_NAME]))
                {
                    // The name must be non-empty; a line such as "AB\t" splits into two fields and
                    // is rejected here.
                    dataCheckResult = false;
                    break;
                }
                //国地域名重複チェック
                if (!CheckCodeExists(mCountryNameList, arr[C_COLNUM_COUNTRY_NAME]))
                {
                    // Names must be unique too, so two codes cannot share one name.
                    dataCheckResult = false;
                    break;
                }
                this.mCountryNameList.Add(arr[C_COLNUM_COUNTRY_NAME]);

            }

            if (!dataCheckResult)
            {
                // Any break marks the whole file INVALID_FORMAT; no message is set.
                ret.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
            }

            return ret;
        }

        /// <summary>
        /// ファイルの内容を読み込む
        /// </summary>
        /// <returns>動作結果</returns>
        protected override ClsDataModelResult LoadData()
        {
            ClsDataModelResult ret = new ClsDataModelResult();
            string[] arr = null;

            //ファイルの内容をリストに保持する
            foreach (string fileData in this.FileDataList)
            {
                // Each line is split again instead of reusing CheckData's arrays. The column count
                // is checked a second time as a guard.
                arr = fileData.Split(ClsConstParam.TAB_DELIM);
                if (C_COLUMN_NUM == arr.Length)
                {
                    this.mCountryRegionInfoList.Add(new ClsCountryRegionInfoParam(arr[C_COLNUM_COUNTRY_CODE], arr[C_COLNUM_COUNTRY_NAME]));
                }
                else
                {
                    // A mismatch stops loading, and records already added stay in the list.
                    ret.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 読み込んだファイルの内容が指定された国地域コード・国地域名内に重複があるかどうかチェック
        /// </summary>
        /// <param name="checkList">国地域コードまたは国地域名のリスト</param>
        /// <param name="checkData">読み込んだ国地域国地域コードまたは国地域名</param>
        /// <returns>国地域コードまたは国地域名が重複していない場合：true　重複している場合:false</returns>
        private bool CheckCodeExists(List<string> checkList, string checkData)
        {
            // Returns true when checkData is absent (unique) and false when it is already present.
            // An empty list always yields true.
            if (0 != checkList.Count)
            {
                if (checkList.Exists(record => record == checkData))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
