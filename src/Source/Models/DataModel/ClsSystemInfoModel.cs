/*
 * Builds the calculation settings (project count limit, reference capacity, two rated safety
 * factors, load safety factor, power factor, efficiency and demand rate) from the application
 * configuration sections "Project" and "Calculation" instead of from a data file. ReadFile first
 * sets each setting to a default string, replaces it with any configured value, and then calls
 * CheckData, which parses each string, checks it against an inclusive range and stores either the
 * value or a default in mSystemInfo. A bad or missing value never makes the read fail; it only
 * falls back. GetSystemInfo throws until a read has finished, LoadData does nothing, and WriteFile
 * always reports an internal error.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// メタ情報クラス
    /// </summary>
    public class ClsSystemInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsSystemInfo()
        {
        }

        /// <summary>
        /// 条件リストの最大数
        /// </summary>
        public int MaxCount { get; set; }

        /// <summary>
        /// 基準容量
        /// </summary>
        public decimal ReferenceCapacity { get; set; }

        /// <summary>
        /// 定格容量で使用するTRとELCB(GR)の安全率
        /// </summary>
        public decimal RatedSaftyFactorTR { get; set; }

        /// <summary>
        /// 負荷電流安全率
        /// </summary>
        public decimal LoadSaftyFactor { get; set; }

        /// <summary>
        /// 定格容量で使用するMCCBとMCB、ELB(NF)の安全率
        /// </summary>
        public decimal RatedSaftyFactorCB { get; set; }

        /// <summary>
        /// 力率
        /// </summary>
        public decimal PowerFactor { get; set; }

        /// <summary>
        /// 効率
        /// </summary>
        public decimal Efficiency { get; set; }

        /// <summary>
        /// 需要率
        /// </summary>
        public decimal DemandRate { get; set; }
    }

    /// <summary>
    /// プロジェクトメタ情報解析クラス
    /// </summary>
    public class ClsSystemInfoModel : ClsFileBase
    {
        /// <summary>
        /// プロジェクトセクション名
        /// </summary>
        private const string C_PROJECT = "Project";

        /// <summary>
        /// プロジェクト最大件数
        /// </summary>
        private const string C_MAX_COUNT = "MaxCount";

        /// <summary>
        /// 計算条件セクション名
        /// </summary>
        private const string C_CALCULATION = "Calculation";

        /// <summary>
        /// 参照キャパシティ
        /// </summary>
        private const string C_REFERENCE_CAPACITY = "ReferenceCapacity";

        /// <summary>
        /// 定格安全率TR
        /// </summary>
        private const string C_RATED_SAFTY_FACTOR_TR = "RatedSaftyFactorTR";

        /// <summary>
        /// 負荷電流安全率
        /// </summary>
        private const string C_LOAD_SAFTY_FACTOR = "LoadSaftyFactor";

        /// <summary>
        /// 定格安全率CB
        /// </summary>
        private const string C_RATED_SAFTY_FACTOR_CB = "RatedSaftyFactorCB";

        /// <summary>
        /// 力率
        /// </summary>
        private const string C_POWER_FACTOR = "PowerFactor";

        /// <summary>
        /// 効率
        /// </summary>
        private const string C_EFFICIENCY = "Efficiency";

        /// <summary>
        /// 需要率
        /// </summary>
        private const string C_DEMAND_RATE = "DemandRate";

        /// <summary>
        /// 参照キャパシティの最小値
        /// </summary>
        private static readonly decimal C_REF_CAPACITY_MIN = 1;

        /// <summary>
        /// 参照キャパシティの最大値
        /// </summary>
        private static readonly decimal C_REF_CAPACITY_MAX = 10000;

        /// <summary>
        /// 安全率TRの最小値
        /// </summary>
        private static readonly decimal C_SAFE_FACTOR_TR_MIN = 0.1m;

        /// <summary>
        /// 安全率TRの最大値
        /// </summary>
        private static readonly decimal C_SAFE_FACTOR_TR_MAX = 2.0m;

        /// <summary>
        /// 安全率Loadの最小値
        /// </summary>
        private static readonly decimal C_SAFE_FACTOR_LOAD_MIN = 0.1m;

        /// <summary>
        /// 安全率Loadの最大値
        /// </summary>
        private static readonly decimal C_SAFE_FACTOR_LOAD_MAX = 2.0m;

        /// <summary>
        /// 安全率CBの最小値
        /// </summary>
        private static readonly decimal C_SAFE_FACTOR_CB_MIN = 0.1m;

        /// <summary>
        /// 安全率CBの最大値
        /// </summary>
        private static readonly decimal C_SAFE_FACTOR_CB_MAX = 2.0m;

        /// <summary>
        /// 力率の最小値
        /// </summary>
        private static readonly decimal C_POWER_FACTOR_MIN = 0.1m;

        /// <summary>
        /// 力率の最大値
        /// </summary>
        private static readonly decimal C_POWER_FACTOR_MAX = 1.0m;

        /// <summary>
        /// 効率の最小値
        /// </summary>
        private static readonly decimal C_EFFICIENCY_MIN = 0.1m;

        /// <summary>
        /// 効率の最大値
        /// </summary>
        private static readonly decimal C_EFFICIENCY_MAX = 1.0m;

        /// <summary>
        /// 需要率の最小値
        /// </summary>
        private static readonly decimal C_DEMAND_RATE_MIN = 0.1m;

        /// <summary>
        /// 需要率の最大値
        /// </summary>
        private static readonly decimal C_DEMAND_RATE_MAX = 1.0m;

        /// <summary>
        /// 件数上限（ユニーク判別に使用）
        /// </summary>
        private const int C_UNIQUE_COUNT = 1;

        /// <summary>
        /// MaxCountの最小値
        /// </summary>
        private const int C_MAX_COUNT_MIN = 1;

        /// <summary>
        /// MaxCountの最大値
        /// </summary>
        private const int C_MAX_COUNT_MAX = 1000;

        /// <summary>
        /// 参照キャパシティのデフォルト値
        /// </summary>
        private static readonly decimal C_REF_CAPACITY_DEFAULT = 1000;

        /// <summary>
        /// 安全率TRのデフォルト値
        /// </summary>
        private static readonly decimal C_RATED_SAFE_TR_COEF_DEFAULT = 0.75m;

        /// <summary>
        /// 安全率Loadのデフォルト値
        /// </summary>
        private static readonly decimal C_LOAD_SAFE_COEF_DEFAULT = 1.2m;

        /// <summary>
        /// 安全率CBのデフォルト値
        /// </summary>
        private static readonly decimal C_RATED_SAFE_CB_COEF_DEFAULT = 1.25m;

        /// <summary>
        /// 力率のデフォルト値
        /// </summary>
        private static readonly decimal C_POWER_FACTOR_DEFAULT = 0.8m;

        /// <summary>
        /// 効率のデフォルト値
        /// </summary>
        private static readonly decimal C_EFFICIENCY_DEFAULT = 0.93m;

        /// <summary>
        /// 需要率のデフォルト値
        /// </summary>
        private static readonly decimal C_DEMAND_RATE_DEFAULT = 0.8m;

        /// <summary>
        /// MaxCountのデフォルト値
        /// </summary>
        private const int C_MAX_COUNT_DEFAULT = 500;

        /// <summary>
        /// 設定項目の列数
        /// </summary>
        private const int C_COLUMN_NUM = 6;

        /// <summary>
        /// データ読込済みフラグ
        /// </summary>
        private bool mIsReaded;

        /// <summary>
        /// MaxCount文字列
        /// </summary>
        private string mMaxCount;

        /// <summary>
        /// 参照キャパシティ文字列
        /// </summary>
        private string mReferenceCapacity;

        /// <summary>
        /// 定格容量で使用するTRとELCB(GR)の安全率文字列
        /// </summary>
        private string mRatedSaftyFactorTR;

        /// <summary>
        /// 負荷電流安全率
        /// </summary>
        private string mLoadSaftyFactor;

        /// <summary>
        /// 定格容量で使用するMCCBとMCB、ELB(NF)の安全率
        /// </summary>
        private string mRatedSaftyFactorCB;

        /// <summary>
        /// 力率
        /// </summary>
        private string mPowerFactor;

        /// <summary>
        /// 効率
        /// </summary>
        private string mEfficiency;

        /// <summary>
        /// 需要率
        /// </summary>
        private string mDemandRate;

        /// <summary>
        /// メタ情報
        /// </summary>
        private ClsSystemInfo mSystemInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsSystemInfoModel()
        {
            // mSystemInfo is created once here and never replaced, so every GetSystemInfo call
            // returns this same object.
            mIsReaded = false;
            mSystemInfo = new ClsSystemInfo();
        }

        /// <summary>
        /// 指定したファイルを読み込む
        /// </summary>
        /// <returns>Result</returns>
        /// <remarks>
        /// メタ情報はコンフィグファイルから取得しなければならないないため、
        /// ファイルパスを取得する必要がない(むしろ、取得できない)。よって、親クラスの
        /// ファイル読込処理をオーバーライドすることで、ファイルパスチェックを回避する。
        /// </remarks>
        public override ClsDataModelResult ReadFile()
        {
            ClsDataModelResult result = new ClsDataModelResult();

            // After one completed read the configuration is not read again; changes made to the
            // configuration later are not picked up by this instance.
            if (mIsReaded == true)
            {
                return result;
            }

            // Any exception while reading configuration is only logged; the settings keep whatever
            // strings were set before the failure, and CheckData still runs on them.
            try
            {
                // Defaults are stored as strings so that CheckData handles them exactly like
                // configured text; ToString and decimal.TryParse both use the current culture, so
                // a default such as 0.75 parses back to the same value.
                mMaxCount = C_MAX_COUNT_DEFAULT.ToString();
                mReferenceCapacity = C_MAX_COUNT_MAX.ToString();
                mRatedSaftyFactorTR = C_RATED_SAFE_TR_COEF_DEFAULT.ToString();
                mLoadSaftyFactor = C_LOAD_SAFE_COEF_DEFAULT.ToString();
                mRatedSaftyFactorCB = C_RATED_SAFE_CB_COEF_DEFAULT.ToString();
                mPowerFactor = C_POWER_FACTOR_DEFAULT.ToString();
                mEfficiency = C_EFFICIENCY_DEFAULT.ToString();
                mDemandRate = C_DEMAND_RATE_DEFAULT.ToString();

                // GetSection returns null when the section is missing, and the as cast gives null
                // when the section is not a NameValueCollection; in both cases every project
                // default stays.
                NameValueCollection valuesPtoject =
                    ConfigurationManager.GetSection(C_PROJECT) as NameValueCollection;

                if (valuesPtoject != null)
                {
                    // GetValues returns null only when the key is absent. A key present with an
                    // empty value still replaces the default, and then fails the check in
                    // CheckData, which falls back to the default value.
                    if (valuesPtoject.GetValues(C_MAX_COUNT) != null)
                    {
                        // MaxCount is kept as written and is later parsed as an integer, so a
                        // value such as "12.5" falls back to 500.
                        mMaxCount = valuesPtoject[C_MAX_COUNT];
                    }
                }

                NameValueCollection valuesCalculation =
                    ConfigurationManager.GetSection(C_CALCULATION) as NameValueCollection;

                // Without a usable "Calculation" section, all seven calculation settings keep
                // their defaults.
                if (valuesCalculation != null)
                {
                    if (valuesCalculation.GetValues(C_REFERENCE_CAPACITY) != null)
                    {
                        // Reference capacity is taken as written; only the factor settings below
                        // are passed through ClsCalculation.ToDecimalStringInCulture.
                        mReferenceCapacity = valuesCalculation[C_REFERENCE_CAPACITY];
                    }

                    if (valuesCalculation.GetValues(C_RATED_SAFTY_FACTOR_TR) != null)
                    {
                        mRatedSaftyFactorTR = valuesCalculation[C_RATED_SAFTY_FACTOR_TR];
                        // The configured text is first stored and then replaced by the output of
                        // ClsCalculation.ToDecimalStringInCulture, and that string is what
                        // CheckData parses.
                        mRatedSaftyFactorTR = ClsCalculation.ToDecimalStringInCulture(mRatedSaftyFactorTR);
                    }

                    if (valuesCalculation.GetValues(C_LOAD_SAFTY_FACTOR) != null)
                    {
                        mLoadSaftyFactor = valuesCalculation[C_LOAD_SAFTY_FACTOR];
                        mLoadSaftyFactor = ClsCalculation.ToDecimalStringInCulture(mLoadSaftyFactor);
                    }

                    if (valuesCalculation.GetValues(C_RATED_SAFTY_FACTOR_CB) != null)
                    {
                        mRatedSaftyFactorCB = valuesCalculation[C_RATED_SAFTY_FACTOR_CB];
                        mRatedSaftyFactorCB = ClsCalculation.ToDecimalStringInCulture(mRatedSaftyFactorCB);
                    }

                    if (valuesCalculation.GetValues(C_POWER_FACTOR) != null)
                    {
                        mPowerFactor = valuesCalculation[C_POWER_FACTOR];
                        mPowerFactor = ClsCalculation.ToDecimalStringInCulture(mPowerFactor);
                    }

                    if (valuesCalculation.GetValues(C_EFFICIENCY) != null)
                    {
                        mEfficiency = valuesCalculation[C_EFFICIENCY];
                        mEfficiency = ClsCalculation.ToDecimalStringInCulture(mEfficiency);
                    }

                    if (valuesCalculation.GetValues(C_DEMAND_RATE) != null)
                    {
                        mDemandRate = valuesCalculation[C_DEMAND_RATE];
                        mDemandRate = ClsCalculation.ToDecimalStringInCulture(mDemandRate);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so a failure in configuration access never stops
                // the read.
                ClsLogger.Error(ex);
            }

            // CheckData as written always returns success, so values that are out of range turn
            // into defaults instead of failing the read.
            result = CheckData();
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return result;
            }

            // Only from here on does GetSystemInfo return the settings instead of throwing.
            mIsReaded = true;
            return result;
        }

        /// <summary>
        /// 指定したファイルを書き込む
        /// </summary>
        /// <returns>Result</returns>
        /// <remarks>
        /// 本クラスはファイルの読込・解析のみを担当するため、何も処理を行わない。
        /// </remarks>
        public override ClsDataModelResult WriteFile()
        {
            // 処理を行わないこととする
            ClsDataModelResult result = new ClsDataModelResult();
            // Nothing is written; callers always get an internal error result.
            result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
            return result;
        }

        /// <summary>
        /// メタ情報を取得する
        /// </summary>
        /// <returns>メタ情報</returns>
        public ClsSystemInfo GetSystemInfo()
        {
            if (mIsReaded == false)
            {
                // Asking for the settings before ReadFile has completed is treated as a program
                // error and throws.
                throw new ClsTeldebexException("GetSystemInfo");
            }

            // The same shared instance is returned each time, so changes a caller makes to it are
            // seen by every other holder.
            return mSystemInfo;
        }

        /// <summary>
        /// ファイルの内容をチェックする
        /// </summary>
        /// <returns>Result</returns>
        /// <remarks>
        /// ・各設定値が適合しているかをチェックする。
        /// ・内容が適合していない項目には初期値を設定する。
        /// </remarks>
        protected override ClsDataModelResult CheckData()
        {
            // The result is never changed below, so this method always reports success.
            ClsDataModelResult result = new ClsDataModelResult();

            // プロジェクトの整合性チェック
            if (CheckProjectData(mMaxCount,
                C_MAX_COUNT_MIN,
                C_MAX_COUNT_MAX) == true)
            {
                // 整合性チェックを通過したので、値を格納
                int resultValue;
                // The parse repeats the one in CheckProjectData on the same string, so it succeeds
                // and gives the value that was checked.
                int.TryParse(mMaxCount, out resultValue);

                // A configured "250" is stored as 250; "0" or "abc" leads to the else branch and
                // 500.
                mSystemInfo.MaxCount = resultValue;
            }
            else
            {
                // 初期値を設定
                mSystemInfo.MaxCount = C_MAX_COUNT_DEFAULT;
            }

            // 計算条件の整合性チェック
            if (CheckCalculationData(mReferenceCapacity,
                C_REF_CAPACITY_MIN,
                C_REF_CAPACITY_MAX) == true)
            {
                // 整合性チェックを通過したので、値を格納
                decimal resultValue;
                // decimal.TryParse uses the current culture here, the same as
                // CheckCalculationData, so both read the string the same way.
                decimal.TryParse(mReferenceCapacity, out resultValue);

                mSystemInfo.ReferenceCapacity = resultValue;
            }
            else
            {
                // 初期値を設定
                mSystemInfo.ReferenceCapacity = C_MAX_COUNT_MAX;
            }

            // 計算条件の整合性チェック
            if (CheckCalculationData(mRatedSaftyFactorTR,
                C_SAFE_FACTOR_TR_MIN,
                C_SAFE_FACTOR_TR_MAX) == true)
            {
                // 整合性チェックを通過したので、値を格納
                decimal resultValue;
                // A configured "2.5" is above the 2.0 limit, so the stored value becomes 0.75.
                decimal.TryParse(mRatedSaftyFactorTR, out resultValue);

                mSystemInfo.RatedSaftyFactorTR = resultValue;
            }
            else
            {
                // 初期値を設定
                mSystemInfo.RatedSaftyFactorTR = C_RATED_SAFE_TR_COEF_DEFAULT;
            }

            // 計算条件の整合性チェック
            if (CheckCalculationData(mLoadSaftyFactor,
                C_SAFE_FACTOR_LOAD_MIN,
                C_SAFE_FACTOR_LOAD_MAX) == true)
            {
                // 整合性チェックを通過したので、値を格納
                decimal resultValue;
                // The accepted range is 0.1 to 2.0 inclusive; "2.0" is kept, while "0.05" falls
                // back to 1.2.
                decimal.TryParse(mLoadSaftyFactor, out resultValue);

                mSystemInfo.LoadSaftyFactor = resultValue;
            }
            else
            {
                // 初期値を設定
                mSystemInfo.LoadSaftyFactor = C_LOAD_SAFE_COEF_DEFAULT;
            }

            // 計算条件の整合性チェック
            if (CheckCalculationData(mRatedSaftyFactorCB,
                C_SAFE_FACTOR_CB_MIN,
                C_SAFE_FACTOR_CB_MAX) == true)
            {
                // 整合性チェックを通過したので、値を格納
                decimal resultValue;
                // The range is 0.1 to 2.0 inclusive, with 1.25 used when the text does not parse
                // or lies outside it.
                decimal.TryParse(mRatedSaftyFactorCB, out resultValue);

                mSystemInfo.RatedSaftyFactorCB = resultValue;
            }
            else
            {
                // 初期値を設定
                mSystemInfo.RatedSaftyFactorCB = C_RATED_SAFE_CB_COEF_DEFAULT;
            }

            // 計算条件の整合性チェック
            if (CheckCalculationData(mPowerFactor,
                C_POWER_FACTOR_MIN,
                C_POWER_FACTOR_MAX) == true)
            {
                // 整合性チェックを通過したので、値を格納
                decimal resultValue;
                // A configured "1.05" exceeds 1.0, so the power factor becomes 0.8.
                decimal.TryParse(mPowerFactor, out resultValue);

                mSystemInfo.PowerFactor = resultValue;
            }
            else
            {
                // 初期値を設定
                mSystemInfo.PowerFactor = C_POWER_FACTOR_DEFAULT;
            }

            // 計算条件の整合性チェック
            if (CheckCalculationData(mEfficiency,
                C_EFFICIENCY_MIN,
                C_EFFICIENCY_MAX) == true)
            {
                // 整合性チェックを通過したので、値を格納
                decimal resultValue;
                // "0" is below 0.1, so the efficiency falls back to 0.93; "1" is kept, because the
                // bounds are inclusive.
                decimal.TryParse(mEfficiency, out resultValue);

                mSystemInfo.Efficiency = resultValue;
            }
            else
            {
                // 初期値を設定
                mSystemInfo.Efficiency = C_EFFICIENCY_DEFAULT;
            }

            // 計算条件の整合性チェック
            if (CheckCalculationData(mDemandRate,
                C_DEMAND_RATE_MIN,
                C_DEMAND_RATE_MAX) == true)
            {
                // 整合性チェックを通過したので、値を格納
                decimal resultValue;
                decimal.TryParse(mDemandRate, out resultValue);

                // The range is 0.1 to 1.0 inclusive, with 0.8 used otherwise.
                mSystemInfo.DemandRate = resultValue;
            }
            else
            {
                // 初期値を設定
                mSystemInfo.DemandRate = C_DEMAND_RATE_DEFAULT;
            }

            // Every setting now holds either a value that passed its check or its fallback, so
            // mSystemInfo never keeps the zero it started with.
            return result;
        }

        /// <summary>
        /// ファイルの内容をメンバ変数に格納する
        /// </summary>
        /// <returns>Result</returns>
        protected override ClsDataModelResult LoadData()
        {
            // 本処理では処理を行わない
            return new ClsDataModelResult();
        }

        /// <summary>
        /// プロジェクトの適合性チェックを行う
        /// </summary>
        /// <param name="checkData">チェック対象の値</param>
        /// <param name="checkDataMinVal">チェック対象の値の最小値</param>
        /// <param name="checkDataMaxVal">チェック対象の値の最大値</param>
        ///  <returns>
        /// 適合性チェック結果
        /// true  →　内容が適合している
        /// false →　内容が適合していない
        /// </returns>
        private bool CheckProjectData(
            string checkData,
            int checkDataMinVal,
            int checkDataMaxVal)
        {
            // The string must parse as an integer before the range is checked.
            int intResult = 0;

            // 項目が定義された型になっているかをチェック
            if (int.TryParse(checkData, out intResult) == false)
            {
                // Text such as "", "12.5" or "abc" fails here, and the caller uses the default.
                return false;
            }

            // 各項目の上下限値をチェック
            int min = checkDataMinVal.CompareTo(intResult);
            // CompareTo is greater than zero when the minimum exceeds the value; with minimum 1,
            // "0" gives 1 and fails, while "1" gives 0 and passes.
            if (min > 0)
            {
                return false;
            }

            int max = checkDataMaxVal.CompareTo(intResult);
            // CompareTo is below zero when the maximum is smaller than the value; with maximum
            // 1000, "1001" gives -1 and fails, while "1000" passes.
            if (max < 0)
            {
                return false;
            }

            // Both bounds are inclusive, so only values from min to max get through.
            return true;
        }

        /// <summary>
        /// 計算条件の適合性チェックを行う
        /// </summary>
        /// <param name="checkData">チェック対象の値</param>
        /// <param name="checkDataMinVal">チェック対象の値の最小値</param>
        /// <param name="checkDataMaxVal">チェック対象の値の最大値</param>
        ///  <returns>
        /// 適合性チェック結果
        /// true  →　内容が適合している
        /// false →　内容が適合していない
        /// </returns>
        private bool CheckCalculationData(
            string checkData,
            decimal checkDataMinVal,
            decimal checkDataMaxVal)
        {
            // Decimal parsing accepts fractional text, so "0.75" passes this stage while "" or "x"
            // does not.
            decimal checkValue = 0;

            // 項目が定義された型になっているかをチェック
            if (decimal.TryParse(checkData, out checkValue) == false)
            {
                // A value that does not parse counts as unsuitable, and the caller falls back to
                // the default.
                return false;
            }

            // 各項目の上下限値をチェック
            int min = checkDataMinVal.CompareTo(checkValue);
            // With minimum 0.1, a value of 0.05 makes 0.1.CompareTo(0.05) return 1, so the check
            // fails.
            if (min > 0)
            {
                return false;
            }

            int max = checkDataMaxVal.CompareTo(checkValue);
            // With maximum 1.0, a value of 1.05 makes 1.0.CompareTo(1.05) return -1, so the check
            // fails; 1.0 itself passes.
            if (max < 0)
            {
                return false;
            }

            // Only values inside the inclusive range reach this line.
            return true;
        }
    }
}
