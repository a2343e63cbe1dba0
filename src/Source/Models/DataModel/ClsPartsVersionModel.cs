/*
 * Reads a version file that must hold exactly one line with no tab and no leading comment marker,
 * and exposes that whole line as the version string. ReadFile runs the base read, CheckData and
 * LoadData in order and sets mIsReaded only when all succeed; GetVersion throws ClsMelException
 * before then.
 */
using System;

//*****************************************************************************
// 機能:機器・設備ファイルのバージョン情報ファイル管理クラス
//*****************************************************************************

namespace TelroVia.Source.Models.DataModel
{
    public class ClsPartsVersionModel : ClsTextFileBase
    {
        public ClsPartsVersionModel(string filePath) : base(filePath)
        {
            mIsReaded = false;
            mPartVersion = string.Empty;
        }

        //*****************************************************************************
        //機　　能：ファイルの読み込みを行う
        //*****************************************************************************
        public override ClsDataModelResult ReadFile()
        {
            //結果格納用
            ClsDataModelResult result = new ClsDataModelResult();
            // Once read, later calls return a new result object without reading the file again.
            if (mIsReaded)
            {
                return result;
            }

            //ファイル読み込み
            result = base.ReadFile();
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                //エラーだった場合は、戻り値を返して終了
                return result;
            }

            //データチェック
            result = CheckData();
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                //エラーだった場合は、戻り値を返して終了
                return result;
            }

            //読み込み
            result = LoadData();
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                //エラーだった場合は、戻り値を返して終了
                return result;
            }

            // Only from here on may GetVersion return the stored line.
            mIsReaded = true;
            return result;
        }

        //*****************************************************************************
        //機　　能：機器・設備バージョン情報を取得する
        //*****************************************************************************
        //機器・設備バージョン情報を返す
        public string GetVersion()
        {
            // Keeps the empty initial value from being returned before a successful read.
            if (!mIsReaded)
            {
                throw new ClsMelException("GetVersion");
            }

            return mPartVersion;
        }

        //*****************************************************************************
        //機　　能：定義データのチェック
        //*****************************************************************************
        protected override ClsDataModelResult CheckData()
        {
            ClsDataModelResult result = new ClsDataModelResult();

            //データチェック
            result = base.CheckData();
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                //エラーだった場合は、戻り値を返して終了
                return result;
            }

            // Exactly one line is required; zero lines or two or more lines fail.
            if (C_ROW_NUM == FileDataList.Count)
            {
                string[] colList;
                string data;

                data = FileDataList[0];

                //空
                if (string.IsNullOrEmpty(data))
                {
                    // An empty line fails here, which also keeps Substring(0, 1) below from
                    // running on an empty string.
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                    return result;
                }
                //コメント行
                if (data.Substring(0, 1).Equals(ClsPartsParamDefInfo.C_START_COMMENT))
                {
                    // The single line may not start with the comment marker shared with the
                    // parameter definition file, since the file would then have no version line.
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                    return result;
                }

                //1行分春
                colList = data.Split('\t');

                //要素数チェック
                if (C_COLUMN_NUM != colList.Length)
                {
                    // Splitting on tab must give one field, so any tab fails: "2.1" passes, while
                    // "2.1\tx" gives two fields and fails.
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                    return result;
                }
            }
            else
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                return result;
            }

            return result;
        }

        //*****************************************************************************
        //機　　能：定義データから１行ずつ読み込んでいく
        //*****************************************************************************
        protected override ClsDataModelResult LoadData()
        {
            ClsDataModelResult result = new ClsDataModelResult();

            // Repeats the line count check made in CheckData before indexing FileDataList[0].
            if (C_ROW_NUM == FileDataList.Count)
            {
                string[] colList;

                colList = FileDataList[0].Split('\t');

                //要素数チェック
                if (C_COLUMN_NUM == colList.Length)
                {
                    // The version is the entire line text, taken as column 0 with no further
                    // parsing.
                    mPartVersion = colList[C_COLNUM_VERSION];
                }
                else
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                }
            }
            else
            {
                //念のため
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
            }

            return result;
        }


        /// <summary>
        /// One row, one column, version in column 0; CheckData and LoadData both depend on these
        /// values agreeing.
        /// </summary>
        private const int C_ROW_NUM = 1;
        private const int C_COLUMN_NUM = 1;
        private const int C_COLNUM_VERSION = 0;

        private bool mIsReaded;
        private string mPartVersion;

    }//ClsPartsVersionModel

}//namespace TelroVia.Source.Models.DataModel
