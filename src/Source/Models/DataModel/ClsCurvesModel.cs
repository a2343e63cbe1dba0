/*
 * Reads a comma-separated file in which each line holds four values (current, minimum time,
 * maximum time, centre time), checks them, and exposes them as a list of ClsSeries. ReadFile
 * chains the base read, CheckData and LoadData, and stops at the first non-success result. This
 * model has no read-once flag, so each successful ReadFile call adds the file's rows to the same
 * list again. Every value is passed through ClsCalculation.ToDecimalStringInCulture, both for the
 * float parse during checking and before it is stored as a string.
 */
using System;
using System.Collections.Generic;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// 要素特性値
    /// </summary>
    public class ClsSeries
    {
        /// <summary>
        /// 電流
        /// </summary>
        public string Current { get; set; }

        /// <summary>
        /// 動作時間（最小値）
        /// </summary>
        public string MinTime { get; set; }

        /// <summary>
        /// 動作時間（最大値）
        /// </summary>
        public string MaxTime { get; set; }

        /// <summary>
        /// 動作時間（代表値）
        /// </summary>
        public string CenterTime { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="current">電流</param>
        /// <param name="minTime">動作時間（最小値）</param>
        /// <param name="maxTime">動作時間（最大値）</param>
        /// <param name="centerTime">動作時間（代表値）</param>
        public ClsSeries(string current, string minTime, string maxTime, string centerTime)
        {
            this.Current = current;
            this.MinTime = minTime;
            this.MaxTime = maxTime;
            this.CenterTime = centerTime;
        }
    }

    /// <summary>
    /// 特性値モデル
    /// </summary>
    public class ClsCurvesModel : ClsTextFileBase
    {
        /// <summary>
        /// カンマ区切り用
        /// </summary>
        const char C_COMMA = ',';

        /// <summary>
        /// アイテム数
        /// </summary>
        const int C_COLUMN_NUM = 4;

        /// <summary>
        /// アイテム番号
        /// </summary>
        const int C_COLNUM_CURRENT = 0;
        const int C_COLNUM_MIN_TIME = 1;
        const int C_COLNUM_MAX_TIME = 2;
        const int C_COLNUM_CENTER_TIME = 3;



        /// <summary>
        /// 曲線群データリスト
        /// </summary>
        private List<ClsSeries> mCurvesDataList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filePath">入力ファイルパス</param>
        public ClsCurvesModel(string filePath) : base(filePath)
        {
            // The list is created once here and only grows, through LoadData.
            this.mCurvesDataList = new List<ClsSeries>();
        }

        #region "メソッド"

        /// <summary>
        /// ファイル読み込み
        /// </summary>
        public override ClsDataModelResult ReadFile()
        {
            // This initial result is replaced by the base read result on the next line.
            ClsDataModelResult ret = new ClsDataModelResult();

            //ファイルの存在をチェック
            ret = base.ReadFile();
            if (ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS
                != ret.Result)
            {
                // A base read failure is returned as is, and no line is checked or loaded.
                return ret;
            }

            //データチェック
            ret = CheckData();
            if (ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS
                != ret.Result)
            {
                // Returning before LoadData means a file with any invalid line adds nothing to the
                // list.
                return ret;
            }

            //データ格納
            ret = LoadData();

            //ファイル読込
            if (ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS
                != ret.Result)
            {
                return ret;
            }

            // This is the LoadData result; both returns above and here hand back the same object.
            return ret;
        }

        /// <summary>
        /// 曲線群データリスト取得
        /// </summary>
        public List<ClsSeries> GetCurvesDataList()
        {
            // Has no read check, so the list is simply empty until a ReadFile succeeds.
            return mCurvesDataList;
        }
        #endregion // メソッド

        #region "内部メソッド"
        /// <summary>
        /// 読み込んだファイルの内容をチェック
        /// </summary>
        /// <returns>対象ファイルが正しい場合：true</returns>
        protected override ClsDataModelResult CheckData()
        {
            ClsDataModelResult ret = new ClsDataModelResult();
            bool checkdata = true;
            string[] arr = null;

            // ファイルが空の場合は動作しない
            ret = base.CheckData();
            if (ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS != ret.Result)
            {
                return ret;
            }

            foreach (var fileOneData in this.FileDataList)
            {
                // Empty lines and '#' lines are not skipped; either one makes the whole file
                // invalid.
                if (String.IsNullOrEmpty(fileOneData))
                {
                    checkdata = false;
                    break;
                }
                else if (fileOneData.Substring(0, 1).Equals("#"))
                {
                    checkdata = false;
                    break;
                }
                else
                {
                    arr = fileOneData.Split(C_COMMA);
                }

                // 特性値のアイテム数チェック
                if (C_COLUMN_NUM != arr.Length)
                {
                    // Exactly four comma fields are required. "10,0.1,0.5,0.3" passes, while a
                    // trailing comma ("10,0.1,0.5,0.3,") gives five fields and fails. "10,,,"
                    // gives four fields and passes, because empty times are allowed.
                    checkdata = false;
                    break;
                }

                // 電流
                if (!CheckCurrentData(arr[C_COLNUM_CURRENT]))
                {
                    // The current value is mandatory and must parse as a number, unlike the three
                    // time fields.
                    checkdata = false;
                    break;
                }
                // 動作時間（最小値）
                if (!CheckTimeData(arr[C_COLNUM_MIN_TIME]))
                {
                    checkdata = false;
                    break;
                }
                // 動作時間（最大値）
                if (!CheckTimeData(arr[C_COLNUM_MAX_TIME]))
                {
                    checkdata = false;
                    break;
                }
                // 動作時間（代表値）
                if (!CheckTimeData(arr[C_COLNUM_CENTER_TIME]))
                {
                    checkdata = false;
                    break;
                }

            }// foreach

            if (!checkdata)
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
                // Each line is split again here; the field count was already checked by CheckData.
                arr = line.Split(C_COMMA);

                if (C_COLUMN_NUM == arr.Length)
                {
                    // Each stored string is the culture-converted form of the field, the same form
                    // that CheckData parsed.
                    this.mCurvesDataList.Add
                        (new ClsSeries(                       
                            ClsCalculation.ToDecimalStringInCulture(arr[C_COLNUM_CURRENT]),
                            ClsCalculation.ToDecimalStringInCulture(arr[C_COLNUM_MIN_TIME]),
                            ClsCalculation.ToDecimalStringInCulture(arr[C_COLNUM_MAX_TIME]),
                            ClsCalculation.ToDecimalStringInCulture(arr[C_COLNUM_CENTER_TIME])
                    ));
                }
                else
                {
                    // A wrong field count stops loading, and rows already added stay in the list.
                    ret.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// 読み込んだ現在値内に形式に不正があるかを確認する
        /// </summary>
        /// <param name="current">確認したい電流値</param>
        /// <returns>確認結果</returns>
        private bool CheckCurrentData(string current)
        {
            // An empty current fails the row, for example "",0.1,0.5,0.3.
            if (String.IsNullOrEmpty(current))
            {
                return false;
            }

            float result;
            // float.TryParse without a format provider uses the current culture, which is why the
            // text is converted first.
            if (!float.TryParse(ClsCalculation.ToDecimalStringInCulture(current), out result))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///  フォーマットデータの時間チェック処理
        /// </summary>
        /// <param name="curvesData">チェックする時間データ</param>
        /// <returns>チェック結果</returns>
        private bool CheckTimeData(string curvesData)
        {
            // 空データならtrueで戻る
            if (String.IsNullOrEmpty(curvesData))
            {
                // Empty time fields pass, so any of the minimum, maximum or centre times may be
                // blank in a stored ClsSeries.
                return true;
            }

            // 数値チェック
            float result;
            // A non-empty time must parse as a float after conversion; text such as "abc" fails
            // the row.
            if (!float.TryParse(ClsCalculation.ToDecimalStringInCulture(curvesData), out result))
            {
                return false;
            }

            return true;
        }

        #endregion // 内部メソッド
    }

}
