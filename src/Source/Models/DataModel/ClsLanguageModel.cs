/*
 * Holds a single language identifier that is read from, and written to, a one-line file. ReadFile
 * validates and stores the line once and caches it afterwards; the line must be exactly four
 * hexadecimal characters. GetLanguageLCID calls ReadFile and hands back the stored value together
 * with the read result. SetLanguageLCID stores a new value and calls WriteFile, which replaces
 * FileDataList with that one line before the base class writes it.
 */
using System;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// 言語切換モデル
    /// </summary>
    public class ClsLanguageModel : ClsTextFileBase
    {
        /// <summary>
        /// 設定ファイルの行数
        /// </summary>
        const int C_ROW_NUM = 1;

        /// <summary>
        /// 列番号定義：言語ID
        /// </summary>
        const int C_COLNUM_LANGUAGE_ID = 0;

        /// <summary>
        /// 言語情報IDの長さ
        /// </summary>
        const int C_ID_LEN = 4;

        #region "メンバ変数"
        /// <summary>
        /// ファイル読込済みフラグ
        /// </summary>
        private bool mIsReaded;

        /// <summary>
        /// LCID(Handlerの文字コード）
        /// </summary>
        private String mLCID;
        #endregion

        #region "メソッド"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filePath">入力ファイルパス</param>
        public ClsLanguageModel(string filePath) : base(filePath)
        {
            this.mIsReaded = false;
            // Stays empty until a successful read or a call to SetLanguageLCID.
            this.mLCID = string.Empty;
        }

        /// <summary>
        /// ファイル読込
        /// </summary>
        public override ClsDataModelResult ReadFile()
        {
            ClsDataModelResult ret = new ClsDataModelResult();

            // Once read, the cached value is kept. A value set through SetLanguageLCID is not
            // replaced by rereading the file here.
            if (this.mIsReaded)
            {
                // 読込済みの場合は何もしない
                return ret;
            }

            // ファイル存在チェック
            ret = base.ReadFile();
            if (ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS
                != ret.Result)
            {
                return ret;
            }

            // データチェック
            ret = CheckData();
            if (ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS
                != ret.Result)
            {
                return ret;
            }

            // データ格納
            ret = LoadData();
            if (ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS
                != ret.Result)
            {
                return ret;
            }

            // The flag is set only after checking and loading both succeed. SetLanguageLCID does
            // not set it.
            this.mIsReaded = true;
            return ret;
        }

        /// <summary>
        /// ファイル書込み
        /// </summary>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// 処理の流れ：
        /// １．既存データの削除
        /// ２．クラス格納値をリストに設定
        /// ３．書き込み処理呼出し
        /// </remarks>
        public override ClsDataModelResult WriteFile()
        {
            ClsDataModelResult ret = new ClsDataModelResult();
            // Clearing first leaves exactly one line in the file, which is the row count CheckData
            // demands on the next read.
            this.FileDataList.Clear();
            // The value is written as given; only a later ReadFile applies the four-hex-digit
            // check.
            this.FileDataList.Add(mLCID);
            return base.WriteFile();
        }

        /// <summary>
        /// 言語LCID取得
        /// </summary>
        /// <param name="lcid">LCID(Out)</param>
        /// <return>処理結果</return>
        public ClsDataModelResult GetLanguageLCID(out String lcid)
        {
            // If the read fails, lcid still receives the current field value, which is empty
            // before any successful read or set, so callers must check the returned result.
            lcid = String.Empty;

            // ファイル読込
            ClsDataModelResult result = ReadFile();

            // 言語ID返却
            lcid = this.mLCID;

            return result;
        }
        /// <summary>
        /// 言語IDを設定する。
        /// </summary>
        /// <param name="lcid">LCID</param>
        /// <returns>処理結果</returns>
        public ClsDataModelResult SetLanguageLCID(String lcid)
        {
            ClsDataModelResult result = new ClsDataModelResult();

            // 言語ID格納
            this.mLCID = lcid;


            // The field is updated before writing, so it holds the new value even if the write
            // fails.
            return WriteFile();
        }



        #endregion // メソッド

        #region "内部メソッド"
        /// <summary>
        /// ファイルの内容をチェック
        /// </summary>
        /// <returns>チェック結果</returns>
        protected override ClsDataModelResult CheckData()
        {
            ClsDataModelResult ret = new ClsDataModelResult();

            ret = base.CheckData();
            if (ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS != ret.Result)
            {
                return ret;
            }

            // 取得行数のチェック
            if (C_ROW_NUM == this.FileDataList.Count)
            {
                // With exactly one line, that line must be a valid identifier.
                if (false == CheckLcidData(this.FileDataList[0]))
                {
                    ret.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                }
            }
            else
            {
                // Zero lines or more than one line are rejected.
                ret.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
            }

            return ret;
        }

        /// <summary>
        /// ファイルの内容をデータ領域に格納
        /// </summary>
        /// <returns>動作結果</returns>
        protected override ClsDataModelResult LoadData()
        {
            ClsDataModelResult ret = new ClsDataModelResult();

            // 取得行数のチェック
            if (C_ROW_NUM == this.FileDataList.Count)
            {

                // Runs only after CheckData passed, so this line is four hex characters.
                this.mLCID = this.FileDataList[0];

            }
            else
            {
                // Mirrors the row check in CheckData as a guard.
                ret.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
            }

            return ret;
        }

        /// <summary>
        /// LCID　ファイルデータチェック
        /// </summary>
        /// <param name="lcid">LCID</param>
        /// <returns>チェック結果</returns>
        private Boolean CheckLcidData(String lcid)
        {
            // LCIDの文字列長のチェック
            if (C_ID_LEN == lcid.Length)
            {
                //  16進数値かどうかチェック
                foreach (Char c in lcid)
                {
                    // Uri.IsHexDigit accepts 0–9, a–f and A–F. For example, "1A2b" passes and
                    // "1G2b" fails.
                    if (Uri.IsHexDigit(c) == false)
                    {
                        return false;
                    }
                }
            }
            else
            {
                // Any length other than four fails, including an empty line.
                return false;
            }
            return true;
        }


        #endregion // 内部メソッド
    }
}
