/*
 * Reads and writes a one-line, tab-separated text file with five fields: project name, comment,
 * country/region code, parameter version and database version. ReadFile chains the base line read,
 * CheckData's shape checks and LoadData's copy of the fields into the held ClsExportInfoParam, and
 * stops at the first failure. WriteFile runs the other way: it formats the held parameters into a
 * single line and passes it to the base writer. GetExportInfo and SetExportInfo exchange the held
 * parameter object by reference.
 */
using System;
using System.Xml.Serialization;
using TelroVia.Source.Common;

namespace TelroVia.Source.Models.DataModel.ProjectModel
{
    /// <summary>
    /// tskファイルパラメータクラス
    /// </summary>
    public class ClsExportInfoParam
    {
        /// <summary>
        /// 仕様確認プロジェクト名
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// 補足情報
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// 国情報
        /// </summary>
        public string CountryRegionCode { get; set; }
        
        /// <summary>
        /// 保護パラメータバージョン
        /// </summary>
        public string ParamaterVersion { get; set; }

        /// <summary>
        /// 保護データベースバージョン
        /// </summary>
        public string DatabaseVersion { get; set; }
    }

    public class ClsExportInfoModel : ClsTextFileBase
    {
        /// <summary>
        /// 行数の上限
        /// </summary>
        private const int C_ROW_MAXNUM = 1;
        /// <summary>
        /// 行数番号（バージョン）
        /// </summary>
        private const int C_ROW_VERSION = 0;

        /// <summary>
        /// 列数
        /// </summary>
        private const int C_COLUMN_NUM = 5;
        /// <summary>
        /// 列数番号（仕様確認プロジェクト名）
        /// </summary>
        private const int C_COLNUM_PROJECT_NAME = 0;
        /// <summary>
        /// 列数番号（補足）
        /// </summary>
        private const int C_COLNUM_COMMENT = 1;
        /// <summary>
        /// 列数番号（国とリージョン）
        /// </summary>
        private const int C_COLNUM_COUNTRY = 2;
        /// <summary>
        /// 列数番号（保護パラメータバージョン）
        /// </summary>
        private const int C_COLNUM_PARAM_VERSION = 3;
        /// <summary>
        /// 列数番号（保護データベースバージョン）
        /// </summary>
        private const int C_COLNUM_DATA_VERSION = 4;

        #region 出力
        /// <summary>
        /// 出力：実データ列
        /// </summary>
        private const string C_STR_EXPORT_FORMAT = "{0}{1}{2}{3}{4}{5}{6}{7}{8}";
        #endregion

        /// <summary>
        /// 読み込みフラグ
        /// </summary>
        private Boolean mIsReaded;

        /// <summary>
        /// パラメータファイルの内容
        /// </summary>
        private ClsExportInfoParam mExportInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filePath">データファイルパス</param>
        public ClsExportInfoModel(string filePath) : base(filePath)
        {
            mIsReaded = false;

            // All fields start null, so a WriteFile before a read or SetExportInfo fails the
            // ProjectName check.
            mExportInfo = new ClsExportInfoParam();
        }

        /// <summary>
        /// ファイルの読み込み
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        public override ClsDataModelResult ReadFile()
        {
            ClsDataModelResult result = new ClsDataModelResult();

            // After one full success, later calls return success without touching the disk, even
            // if the file has changed since.
            if (mIsReaded)
            {
                return result;
            }

            //ファイルからの読み込み
            result = base.ReadFile();

            //ファイル読み込み成功か
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return result;
            }

            //ファイルの整合性チェック
            result = CheckData();

            // If the base read succeeded but a later step fails, FileDataList already holds the
            // new lines while mExportInfo keeps its old values.
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return result;
            }

            //ファイルからモデルへの読み込み
            result = LoadData();

            // The model is marked as read only after all three steps succeed, so a failed attempt
            // can be retried.
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return result;
            }

            //全ての読み込みが正常に終了した
            mIsReaded = true;

            return result;
        }

        /// <summary>
        /// ファイルの保存
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        public override ClsDataModelResult WriteFile()
        {
            // FileDataList is cleared before the ProjectName check, so a rejected write also
            // discards the lines from the last read.
            ClsDataModelResult result = new ClsDataModelResult();

            //結果格納メモリのクリア
            FileDataList.Clear();

            // Only ProjectName is checked for null. The format places the five values at even
            // positions with a tab after each of the first four, matching the split in CheckData;
            // the name and comment go through ClsCommonUtils.ToFieldText first.
            if(mExportInfo.ProjectName != null)
            {
                //データの編集
                FileDataList.Add(String.Format(C_STR_EXPORT_FORMAT, ClsCommonUtils.ToFieldText(mExportInfo.ProjectName), '\t',
                    ClsCommonUtils.ToFieldText(mExportInfo.Comment), '\t', mExportInfo.CountryRegionCode, '\t',
                    mExportInfo.ParamaterVersion,'\t',
                    mExportInfo.DatabaseVersion));

            }
            else
            {
                //no error解消
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                return result;
            }

            //ファイルへの書き込み
            result = base.WriteFile();

            // Passes on the base writer's result: success, not-found for an empty path, or a write
            // failure.
            return result;
        }

        /// <summary>
        /// Returns the held object itself, so the caller's changes are what the next WriteFile
        /// outputs, and a later LoadData overwrites its fields in place.
        /// </summary>
        public ClsExportInfoParam GetExportInfo()
        {
            return mExportInfo;
        }

        public void SetExportInfo(ClsExportInfoParam value)
        {
            // Replaces the held object by reference; mIsReaded is not reset, so a later ReadFile
            // still returns without reading.
            mExportInfo = value;
        }

        /// <summary>
        /// データの整合性チェック
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        protected override ClsDataModelResult CheckData()
        {
            ClsDataModelResult result = new ClsDataModelResult();

            //親クラスでチェック
            result = base.CheckData();

            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return result;
            }

            //行数チェック
            if (C_ROW_MAXNUM == FileDataList.Count)
            {
                //↓no error解消：nullでは無いと言う事前提でのチャックを追加。
                string str = FileDataList[C_ROW_VERSION];

                // Reached only when the file has exactly one line; zero lines or two or more go to
                // the else branch as invalid format. Refusing an empty line here also keeps the
                // Substring(0, 1) below from throwing.
                if (string.IsNullOrEmpty(str))
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                    return result;
                }

                //コメント行か
                if (str.Substring(0, 1).Equals("#"))
                {
                    // A line that starts with # counts as a comment, and since it is the only
                    // line, the file then has no data.
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                    return result;
                }

                //カラム数チェック
                string[] paramList = str.Split('\t');
                // Split keeps empty fields, so a line of four tabs alone counts as five empty
                // fields and passes, while four or six fields fail; a tab inside a value shifts
                // the count.
                if (C_COLUMN_NUM != paramList.Length)
                {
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

        /// <summary>
        /// ファイルからモデルへデータの読み込み
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        protected override ClsDataModelResult LoadData()
        {
            ClsDataModelResult result = new ClsDataModelResult();

            // The row and column counts are checked again here, so LoadData on its own returns
            // invalid format unless the list holds one five-field line.
            if (C_ROW_MAXNUM == FileDataList.Count)
            {
                //タブ区切りで分割して配列に格納する
                string[] paramList = FileDataList[C_ROW_VERSION].Split('\t');

                //配列数をチェック
                if (C_COLUMN_NUM == paramList.Length)
                {
                    //モデルに読み込んだデータを格納
                    mExportInfo.ProjectName = paramList[C_COLNUM_PROJECT_NAME];
                    // Values are copied exactly as split, with no trimming, into the existing
                    // mExportInfo object, so a reference obtained earlier from GetExportInfo sees
                    // the new values.
                    mExportInfo.Comment = paramList[C_COLNUM_COMMENT];
                    mExportInfo.CountryRegionCode = paramList[C_COLNUM_COUNTRY];
                    mExportInfo.ParamaterVersion = paramList[C_COLNUM_PARAM_VERSION];
                    mExportInfo.DatabaseVersion  = paramList[C_COLNUM_DATA_VERSION];

                }
                else
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                }
            }
            else
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
            }

            return result;
        }
    }
}
