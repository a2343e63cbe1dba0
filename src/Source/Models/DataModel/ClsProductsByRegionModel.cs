/*
 * Loads a plain list of product model names, one per line, into ClsProductsInfo objects, once per
 * instance. ReadFile chains the base read, CheckData and LoadData, stopping at the first result
 * that is not success and marking the data as read only when all three pass. CheckData turns down
 * the whole file on the first line that is empty, starts with "#", or repeats an earlier name,
 * using mModelNameList as its record of names seen so far. GetProductsInfoList then hands out the
 * loaded list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// Holds one model name, taken unchanged from one line of the file.
    /// </summary>
    public class ClsProductsInfo
    {
        public ClsProductsInfo(string modelName)
        {
            ModelName = modelName;
        }

        public string ModelName { get; set; }
    }

    public class ClsProductsByRegionModel : ClsTextFileBase
    {
        /// <summary>
        /// 読込済みフラグ
        /// </summary>
        private bool mIsReaded;

        /// <summary>
        /// 製品情報(リージョン)
        /// </summary>
        private List<ClsProductsInfo> mProductsInfoList;

        /// <summary>
        /// 型名リスト
        /// </summary>
        private List<string> mModelNameList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        public ClsProductsByRegionModel(string filePath) : base(filePath)
        {
            // Until ReadFile succeeds both lists stay empty, and GetProductsInfoList returns the
            // empty product list.
            mIsReaded = false;
            mProductsInfoList = new List<ClsProductsInfo>();
            mModelNameList = new List<string>();
        }

        /// <summary>
        /// ファイル読込み
        /// </summary>
        /// <returns>Result</returns>
        public override ClsDataModelResult ReadFile()
        {
            ClsDataModelResult result = new ClsDataModelResult();

            // Once a read has succeeded, later calls return a new success result without reading
            // again, so the product list is not filled twice.
            if (mIsReaded == true)
            {
                return result;
            }

            // Each stage runs only if the one before it succeeded, so LoadData never sees lines
            // that CheckData rejected; the first failing result is returned as it is.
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

            // The flag is set only here, so after any failed stage a later ReadFile runs the whole
            // chain again.
            mIsReaded = true;

            return result;
        }

        /// <summary>
        /// 製品情報(リージョン)リストを取得する
        /// </summary>
        /// <returns>製品情報リスト</returns>
        public List<ClsProductsInfo> GetProductsInfoList()
        {
            // The list is still returned when nothing has been read; the caller then gets the
            // empty list from the constructor.
            if (mIsReaded == false)
            {
                // 基本的に読込後しか取ることはないので、読込していなければログにだす。
                ClsLogger.Error("[ClsProductsByRegion][GetProductsInfoList] Not Read.");
            }

            return mProductsInfoList;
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
            bool checkResult = true;

            result = base.CheckData();
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return result;
            }

            // The name list only feeds the duplicate check, so it is emptied before every check
            // run.
            mModelNameList.Clear();

            foreach (string item in FileDataList)
            {
                // Testing for an empty line first keeps the Substring(0, 1) call below from
                // throwing on a zero-length string.
                if (string.IsNullOrEmpty(item))
                {
                    checkResult = false;
                    break;
                }

                //コメント行は許可しない
                if (item.Substring(0, 1).Equals("#"))
                {
                    // Unlike the project list, a "#" line is not skipped here; it makes the whole
                    // file invalid.
                    checkResult = false;
                    break;
                }

                //重複チェック
                checkResult = CheckModelNameExists(item);
                // For lines "A", "B", "A" the third line fails, because "A" is already in the name
                // list.
                if (checkResult == false)
                {
                    break;
                }

                //型名リストに追加
                mModelNameList.Add(item);
            }

            if (checkResult == false)
            {
                // The loop stops at the first bad line and the whole file is reported as invalid
                // format, so no partial product list is built.
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
            }

            return result;
        }

        /// <summary>
        /// ファイルの内容をメンバ変数に格納する
        /// </summary>
        /// <returns>Result</returns>
        protected override ClsDataModelResult LoadData()
        {
            ClsDataModelResult result = new ClsDataModelResult();

            foreach (string item in FileDataList)
            {
                // Every line becomes one entry, in file order; the list is not cleared here, so
                // the read flag is what stops it from being appended twice.
                mProductsInfoList.Add(new ClsProductsInfo(item));
            }

            return result;
        }

        /// <summary>
        /// 型名の重複チェック
        /// </summary>
        /// <param name="checkData">モデル名</param>
        /// <returns>True：OK False：NG</returns>
        private bool CheckModelNameExists(string checkData)
        {
            // With no names collected yet, the first line is always accepted.
            if (mModelNameList.Count <= 0)
            {
                return true;
            }

            // Names are compared exactly and case-sensitively, so "ABC" and "abc" both pass.
            bool result = mModelNameList.Exists(record => record == checkData);
            if (result == true)
            {
                // A match means a duplicate, so the result is inverted: true means the name is
                // new.
                return false;
            }

            return true;
        }
    }
}
