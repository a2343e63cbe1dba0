/*
 * Loads a tab-separated table of display-string IDs and texts once, checks that every ID is well
 * formed and unique, and serves texts by ID. An unknown ID falls back to the ID itself. ReadFile
 * runs the base read, CheckData and LoadData, and sets the read flag only when all three succeed;
 * after that it returns without rereading. An ID is nine characters: "ID", a two-digit function
 * number 00–99, a two-digit category 00–02 and a three-digit branch 001–999. LoadData turns each
 * "[CRLF]" marker in a text into a newline.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// 表示用文字列モデル
    /// </summary>
    public class ClsDisplayStringModel : ClsTextFileBase
    {
        #region "横列定義"
        /// <summary>
        /// 横列の数
        /// </summary>
        const int C_COLUMN_NUM = 2;

        /// <summary>
        /// 列番号定義：ID
        /// </summary>
        const int C_COLNUM_ID = 0;

        /// <summary>
        /// 列番号定義：文字列
        /// </summary>
        const int C_COLNUM_STRING = 1;

        #endregion

        #region "ID列定義"
        /// <summary>
        /// IDの文字列開頭に使用する文字列
        /// </summary>
        const string C_ID = "ID";

        /// <summary>
        /// IDの長さ
        /// </summary>
        const int C_ID_LEN = 9;

        /// <summary>
        /// IDに含まれる機能ID定義の値の最小値
        /// </summary>
        const int C_ID_FUNC_MIN = 00;

        /// <summary>
        /// IDに含まれる機能ID定義の値の最大値
        /// </summary>
        const int C_ID_FUNC_MAX = 99;

        /// <summary>
        /// IDに含まれる区分ID定義の値の最小値
        /// </summary>
        const int C_ID_CATEGORY_MIN = 0;

        /// <summary>
        /// IDに含まれる区分ID定義の値の最大値
        /// </summary>
        const int C_ID_CATEGORY_MAX = 2;

        /// <summary>
        /// IDに含まれる枝番定義の値の最小値
        /// </summary>
        const int C_ID_BRANCH_MIN = 001;

        /// <summary>
        /// IDに含まれる枝番定義の値の最大値
        /// </summary>
        const int C_ID_BRANCH_MAX = 999;

        /// <summary>
        /// IDが伝える値が開始される位置
        /// </summary>
        const int C_ID_STRT_INDEX = 0;

        /// <summary>
        /// IDが伝える値の長さ
        /// </summary>
        const int C_ID_LENGTH = 2;

        /// <summary>
        /// IDの機能ID定義値が開始される位置
        /// </summary>
        const int C_ID_FUNC_STRT_INDEX = 2;

        /// <summary>
        /// IDの機能ID定義値の長さ
        /// </summary>
        const int C_ID_FUNC_LENGTH = 2;

        /// <summary>
        /// IDの区分ID定義値が開始される位置
        /// </summary>
        const int C_ID_CATEGORY_STRT_INDEX = 4;

        /// <summary>
        /// IDの区分ID定義値の長さ
        /// </summary>
        const int C_ID_CATEGORY_LENGTH = 2;

        /// <summary>
        /// IDの枝番定義値が開始される位置
        /// </summary>
        const int C_ID_BRANCH_STRT_INDEX = 6;

        /// <summary>
        /// IDの枝番定義値の長さ
        /// </summary>
        const int C_ID_BRANCH_LENGTH = 3;
        #endregion

        /// <summary>
        /// 設定ファイルの中でエスケープされた改行コードを示す文字列
        /// </summary>
        const string C_VIRTUAL_RETURN_CODE = "[CRLF]";

        /// <summary>
        /// C#で用いられる改行コード
        /// </summary>
        const string C_REAL_RETURN_CODE = "\n";

        #region "メンバ変数"
        /// <summary>
        /// ファイル読込済みフラグ
        /// </summary>
        private bool mIsReaded;

        /// <summary>
        /// 表示用文字列のリスト
        /// </summary>
        private Dictionary<string, string> mDispStringInfoList;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filePath">入力ファイルパス</param>
        public ClsDisplayStringModel(string filePath) : base(filePath)
        {
            this.mIsReaded = false;
            // The dictionary stays empty until LoadData runs, so GetDispString returns keys
            // unchanged before a successful read.
            this.mDispStringInfoList = new Dictionary<string, string>();
        }

        /// <summary>
        /// ファイル読込
        /// </summary>
        /// <returns>動作結果</returns>
        public override ClsDataModelResult ReadFile()
        {
            ClsDataModelResult ret = new ClsDataModelResult();

            // After one successful read, the file is not read again and the dictionary is not
            // filled twice.
            if (this.mIsReaded)
            {
                //読込済みの場合は何もしない
                return ret;
            }

            //ファイルの存在確認
            ret = base.ReadFile();

            if (ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS
                != ret.Result)
            {
                // On any failing step the flag stays false, so a later call repeats the whole
                // sequence.
                return ret;
            }

            //データチェック
            ret = CheckData();

            if (ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS
                != ret.Result)
            {
                return ret;
            }

            //データ格納
            ret = LoadData();

            if (ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS
                != ret.Result)
            {
                return ret;
            }

            //ファイル読込
            mIsReaded = true;

            return ret;
        }

        /// <summary>
        /// 読み込んだファイルの内容をチェック
        /// </summary>
        /// <returns>対象ファイルが正しい場合：true</returns>
        protected override ClsDataModelResult CheckData()
        {
            ClsDataModelResult ret = new ClsDataModelResult();
            bool checkData = true;
            string[] arr = null;
            // Holds the IDs already seen in this check pass, so a duplicate is found within one
            // file only.
            List<string> checkedIds = new List<string>();

            // ファイルが空の場合は動作しない
            ret = base.CheckData();
            if (ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS != ret.Result)
            {
                return ret;
            }

            foreach (var fileData in this.FileDataList)
            {
                // Empty lines and '#' lines are not skipped; either one makes the whole file
                // invalid.
                if (String.IsNullOrEmpty(fileData))
                {
                    checkData = false;
                    break;
                }
                else if (fileData.Substring(0, 1).Equals("#"))
                {
                    checkData = false;
                    break;
                }
                else
                {
                    arr = fileData.Split(ClsConstParam.TAB_DELIM);
                }
                // 設定値の数チェック
                if (C_COLUMN_NUM != arr.Length)
                {
                    // Exactly two tab fields are required; extra tabs inside the text field cause
                    // a failure.
                    checkData = false;
                    break;
                }

                string id = arr[C_COLNUM_ID];
                // The format is checked before the duplicate test, so a malformed ID is reported
                // as such.
                if (!CheckStringIdData(id))
                {
                    checkData = false;
                    break;
                }

                if (checkedIds.Contains(id))
                {
                    // Rejecting duplicates here matters because LoadData uses Dictionary.Add,
                    // which throws ArgumentException on a repeated key.
                    checkData = false;
                    break;
                }

                checkedIds.Add(id);
            }

            if (!checkData)
            {
                // Any break marks the whole file INVALID_FORMAT; no message is set.
                ret.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
            }

            return ret;
        }

        /// <summary>
        /// ファイルの内容を読み込む
        /// </summary>
        protected override ClsDataModelResult LoadData()
        {
            ClsDataModelResult ret = new ClsDataModelResult();
            string[] arr = null;

            foreach (var line in this.FileDataList)
            {
                arr = line.Split(ClsConstParam.TAB_DELIM);
                // 設定値の数チェック
                if (C_COLUMN_NUM == arr.Length)
                {
                    string id = arr[C_COLNUM_ID];
                    string value = arr[C_COLNUM_STRING];
                    // Only "\n" is inserted. For example, "Line1[CRLF]Line2" becomes
                    // "Line1\nLine2".
                    value = value.Replace(C_VIRTUAL_RETURN_CODE, C_REAL_RETURN_CODE);
                    // Cannot hit a duplicate key here, because CheckData already rejected repeated
                    // IDs in the same lines.
                    this.mDispStringInfoList.Add(id, value);
                }
                else
                {
                    // A wrong field count stops loading, and entries already added stay in the
                    // dictionary.
                    ret.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// ID値の形式チェック
        /// </summary>
        /// <param name="stringId">チェックする表示文字列ID</param>
        /// <returns>ID値が正しい場合:true,不正な場合:false</returns>
        private bool CheckStringIdData(string stringId)
        {
            //IDの長さを判定
            if (C_ID_LEN != stringId.Length)
            {
                // The length check comes first so that every Substring below stays in range.
                // Without it, a short ID such as "ID05" would throw when the branch digits are
                // read.
                return false;
            }

            //IDに使用する文字列のチェック
            if (C_ID != stringId.Substring(0, C_ID.Length))
            {
                // The prefix check is case-sensitive, so "id0501012" fails.
                return false;
            }

            //機能ID定義値のチェック
            if (!CheckIdData(stringId, C_ID_FUNC_STRT_INDEX, C_ID_FUNC_LENGTH, C_ID_FUNC_MIN, C_ID_FUNC_MAX))
            {
                // Function digits sit at positions 2–3. In "ID0501012" they are "05", which is
                // inside 0–99.
                return false;
            }

            //区分ID定義値のチェック
            if (!CheckIdData(stringId, C_ID_CATEGORY_STRT_INDEX, C_ID_CATEGORY_LENGTH, C_ID_CATEGORY_MIN, C_ID_CATEGORY_MAX))
            {
                // Category digits sit at positions 4–5 and must be 0–2, so "ID0503012" fails with
                // "03".
                return false;
            }

            //枝番定義値のチェック
            if (!CheckIdData(stringId, C_ID_BRANCH_STRT_INDEX, C_ID_BRANCH_LENGTH, C_ID_BRANCH_MIN, C_ID_BRANCH_MAX))
            {
                // Branch digits sit at positions 6–8 and must be 1–999, so "ID0501000" fails.
                return false;
            }

            return true;
        }

        /// <summary>
        /// ID値の形式チェック
        /// </summary>
        /// <param name="stringId">チェックする表示文字列IDの値</param>
        /// <param name="startIndex">表示文字列IDが伝える値が開始される位置</param>
        /// <param name="dataLength">表示文字列IDが伝える値の長さ</param>
        /// <param name="dataMinVal">定義値の最小値</param>
        /// <param name="dataMaxVal">定義値の最大値</param>
        /// <returns>ID値が正しい場合:true,不正な場合:false</returns>
        private bool CheckIdData(string stringId, int startIndex, int dataLength, int dataMinVal, int dataMaxVal)
        {
            int resultData;
            // Int32.TryParse with default styles also accepts a leading sign or surrounding
            // spaces. For example, "+5" in the function slot parses to 5 and passes, while "-1"
            // parses but fails the range test.
            if (!Int32.TryParse(stringId.Substring(startIndex, dataLength), out resultData))
            {
                return false;
            }

            // Both bounds are inclusive.
            if (resultData < dataMinVal
                || dataMaxVal < resultData)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 該当する表示文字列を表示用文字列情報リストから取得
        /// </summary>
        /// <param name="key">表示文字列ID</param>
        /// <returns>表示文字列(不存在の場合は表示文字列IDを返却)</returns>
        public string GetDispString(string key)
        {
            string value = string.Empty;
            // The lookup is case-sensitive under the default string comparer.
            if (null != this.mDispStringInfoList &&
                this.mDispStringInfoList.ContainsKey(key))
            {
                value = this.mDispStringInfoList[key];
            }
            else
            {
                // A missing key returns the key itself, so an unmapped ID appears as its own text
                // instead of an empty string.
                value = key;
            }

            return value;
        }
    }
}
