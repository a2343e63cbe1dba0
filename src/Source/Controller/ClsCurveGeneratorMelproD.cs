/*
 * Turns MELPRO-D parameters into a step-shaped time–current point list. Generate first collects
 * current multiples of the OC4 pickup: a fixed OC4 grid, plus, for each enabled OC3/OC2/OC1
 * element, its threshold multiple and the multiple where the OC4 curve reaches that element's
 * time. It sorts these multiples and evaluates each one. GetOperatingTime fills one
 * ClsCalcPointData per multiple with the OC4 inverse-time value and the fixed time of every
 * element whose threshold is reached, and ClsCalcPointData.GetTime picks the fastest. SetCurveData
 * scales multiples to currents and inserts vertical start, step and drop points plus a horizontal
 * end point. Errors inside a formula are logged and give zero; any other exception is stored in
 * the base result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TelroVia.Source.Common;

namespace TelroVia.Source.Controller
{
/// <summary>
/// Produces points only for the MID curve type; every other type yields an empty list. Its own
/// fields are all constants, so the only state a call touches is the base class's mResult, which
/// Generate sets on failure.
/// </summary>
public class ClsCurveGeneratorMelproD : ClsCurveGenerator
    {
        // 最小の時間
        private const double C_MINIMUM_TIME = 0.0;
        // 最大の時間
        private const double C_MAXIMUM_TIME = 10000.0;
        // カーブ計算用の最大倍数
        private static readonly decimal C_RIGHT_END_CURRENT = 40000;
        // OC3最小動作時間
        private static readonly decimal C_OC3_MINIMUM_TIME = 0.04m;
        // OC2最小動作時間
        private static readonly decimal C_OC2_MINIMUM_TIME = 0.04m;
        // OC1最小動作時間
        private static readonly decimal C_OC1_MINIMUM_TIME = 0.03m;

        /// <summary>
        /// Operating times of all four elements at one current multiple I. A zero time means that
        /// element does not operate there: it is disabled, below its threshold, or its formula gave
        /// zero.
        /// </summary>
        internal class ClsCalcPointData
        {
            /// <summary>
            /// Names the element that supplies a point's time; NONE marks a point where nothing
            /// operates, and SetCurveData skips such points.
            /// </summary>
            public enum ProtectiveElement
            {
                NONE = 0,
                OC4,
                OC3,
                OC2,
                OC1
            }

            /// <summary>
            /// Current as a multiple of the OC4 pickup current, not an absolute current;
            /// SetCurveData scales it to a current for plotting.
            /// </summary>
            public decimal I { get; set; }

            /// <summary>
            /// OC4 inverse-time result, stored unrounded; it is zero when OC4 is disabled or when
            /// the formula guards or clamps to zero.
            /// </summary>
            public decimal Oc4Time { get; set; }

            public decimal Oc3Time { get; set; }

            public decimal Oc2Time { get; set; }

            public decimal Oc1Time { get; set; }

            public ClsCalcPointData(decimal i)
            {
                // All times start at zero, so an element never assigned below reads as not
                // operating.
                this.I = i;
                this.Oc4Time = decimal.Zero;
                this.Oc3Time = decimal.Zero;
                this.Oc2Time = decimal.Zero;
                this.Oc1Time = decimal.Zero;
            }

            /// <summary>
            /// 動作時間を取得
            /// </summary>
            /// <param name="element">保護要素</param>
            /// <returns>動作時間</returns>
            public decimal GetTime(out ProtectiveElement element)
            {
                // Returns the smallest non-zero time with its element, or 0 with NONE when all
                // four times are zero. OC4 is checked first and rounded to three places away from
                // zero, so 2.97063 becomes 2.971 before it is compared and plotted. OC3 and OC2
                // replace the current pick only when strictly faster, so OC4 wins a tie with
                // either of them.
                decimal time = decimal.Zero;
                element = ProtectiveElement.NONE;

                // OC4
                if (this.Oc4Time != decimal.Zero)
                {
                    time = decimal.Round(this.Oc4Time, 3, MidpointRounding.AwayFromZero);
                    element = ProtectiveElement.OC4;
                }

                // OC3
                if (this.Oc3Time != decimal.Zero)
                {
                    if (time == decimal.Zero || time > this.Oc3Time)
                    {
                        time = this.Oc3Time;
                        element = ProtectiveElement.OC3;
                    }
                }

                // OC2
                if (this.Oc2Time != decimal.Zero)
                {
                    if (time == decimal.Zero || time > this.Oc2Time)
                    {
                        time = this.Oc2Time;
                        element = ProtectiveElement.OC2;
                    }
                }

                // OC1
                if (this.Oc1Time != decimal.Zero)
                {
                    // OC1 compares with >= where the others use >, so on equal times OC1 is chosen
                    // over OC4, OC3 or OC2.
                    if (time == decimal.Zero || time >= this.Oc1Time)
                    {
                        time = this.Oc1Time;
                        element = ProtectiveElement.OC1;
                    }
                }
                return time;
            }

            /// <summary>
            /// 動作時間を取得
            /// </summary>
            /// <param name="element">保護要素</param>
            /// <returns>動作時間</returns>
            public decimal GetTime(ProtectiveElement element)
            {
                // Returns the raw time of one named element; SetCurveData uses it for the level
                // the previous element had at a step. Unlike the other overload, OC4 is not
                // rounded here, and NONE yields zero.
                decimal time = decimal.Zero;

                switch (element)
                {
                    case ProtectiveElement.OC4:
                        time = this.Oc4Time;
                        break;
                    case ProtectiveElement.OC3:
                        time = this.Oc3Time;
                        break;
                    case ProtectiveElement.OC2:
                        time = this.Oc2Time;
                        break;
                    case ProtectiveElement.OC1:
                        time = this.Oc1Time;
                        break;
                }
                return time;

            }

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="curveParam">MELPRO-D曲線作成パラメータ</param>
        public ClsCurveGeneratorMelproD(ClsCurveParams curveParam) : base(curveParam)
        {

        }

        /// <summary>
        /// 曲線を作成する
        /// </summary>
        /// <param name="curveParam">MELPRO-D曲線作成パラメータ</param>
        /// <param name="type">曲線タイプ</param>
        /// <returns>曲線情報</returns>
        protected override List<ClsPoint> Generate(ClsCurveParams curveParam, ClsCurveParams.CurveTypes type)
        {
            // Runs the pipeline of point collection, sort, time evaluation and plotting. This
            // empty list is what callers get for a non-MID type, a wrong parameter type or any
            // exception, because it is replaced only after SetCurveData returns.
            List<ClsPoint> curvePointList = new List<ClsPoint>();

            if (type != ClsCurveParams.CurveTypes.MID)
            {
                return curvePointList;
            }

            // The base passes the general ClsCurveParams; a parameter object of any other type
            // records E_RESULT_INVALID_PARAMETER and returns no points.
            ClsCurveParamMelproD curveParamMelproD = curveParam as ClsCurveParamMelproD;
            if (curveParamMelproD == null)
            {
                base.mResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
                return curvePointList;
            }

            try
            {
                // 曲線計算するポインをリストにセット
                List<decimal> calcPointList = SetOC4CalcPoint(curveParamMelproD);									// ①OC4曲線のポイント
                // Order matters: each OC3/OC2/OC1 call checks duplicates against the list as it
                // stands, so OC2 sees OC3's additions and OC1 sees both. The duplicate check
                // covers only the list passed in.
                calcPointList.AddRange(this.SetOC3CalcPoint(curveParamMelproD, calcPointList));					// ②OC3曲線のポイント
                calcPointList.AddRange(this.SetOC2CalcPoint(curveParamMelproD, calcPointList));					// ③OC2曲線のポイント
                calcPointList.AddRange(this.SetOC1CalcPoint(curveParamMelproD, calcPointList));					// ④OC1曲線のポイント
                // SetCurveData walks points by increasing current and builds steps from
                // consecutive elements, so the list must be sorted before evaluation.
                calcPointList.Sort();

                // 曲線に作成する各ポインの動作時間リストを取得
                List<ClsCalcPointData> operatingTimeList = GetOperatingTime(curveParamMelproD, calcPointList);		// ⑤動作時間を取得

                // 表示する曲線点列を作成
                curvePointList = SetCurveData(curveParamMelproD, operatingTimeList);
            }
            catch (Exception ex)
            {
                // Any exception lands here, including a zero divisor in the threshold or scaling
                // calculations. The empty list is returned and the failure code and message are
                // stored.
                base.mResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CURVE_CALC;
                base.mResult.Message = ex.Message;
            }
            return curvePointList;
        }

        /// <summary>
        /// 曲線データを作成する
        /// </summary>
        /// <param name="curveParamMelproD">曲線作成パラメータ</param>
        /// <param name="calcPointList">曲線計算ポイントリスト</param>
        /// <returns>曲線用点列</returns>
        private List<ClsPoint> SetCurveData(ClsCurveParamMelproD curveParamMelproD, List<ClsCalcPointData> calcPointList)
        {
            // Walks the sorted points, converts each multiple to a current and adds (current,
            // time) pairs. Extra points at the same X form vertical segments wherever the active
            // element changes, so the result is a staircase that descends as current rises.
            List<ClsPoint> clsPointList = new List<ClsPoint>();

            decimal curX = 0;
            decimal curY = 0;
            // curElement and curY keep their values from the final iteration, and the end point
            // after the loop relies on them.
            ClsCalcPointData.ProtectiveElement curElement = ClsCalcPointData.ProtectiveElement.NONE;
            // Element of the last plotted point; it stays NONE until a point is actually plotted.
            ClsCalcPointData.ProtectiveElement preElement = ClsCalcPointData.ProtectiveElement.NONE;
            decimal nextY = 0;

            foreach (ClsCalcPointData calcPointData in calcPointList)
            {
                // X = multiple × OC4 pickup × CT primary/secondary × GetVoltageRatio(). For
                // example, multiple 6 with pickup 5, CT 400/5 and ratio 1 gives 6 × 5 × 80 = 2400.
                curX = calcPointData.I * curveParamMelproD.OC4PicupCurrent * (curveParamMelproD.CTPrimaryCurrent / curveParamMelproD.CTSecondaryCurrent) * curveParamMelproD.GetVoltageRatio();
                curY = calcPointData.GetTime(out curElement);
                // Points where nothing operates are dropped entirely, for example multiple 1.0 on
                // curves whose formula guards against M = 1 when no instantaneous element is
                // active there.
                if (curElement == ClsCalcPointData.ProtectiveElement.NONE)
                {
                    continue;
                }

                if (preElement == ClsCalcPointData.ProtectiveElement.NONE)
                {
                    // When the curve begins on an instantaneous element, a point at C_MAXIMUM_TIME
                    // with the same X draws the vertical line down. A curve starting on OC4 begins
                    // directly at its own time.
                    if (curElement != ClsCalcPointData.ProtectiveElement.OC4)
                    {
                        // 始点
                        clsPointList.Add(new ClsPoint(decimal.ToDouble(curX), C_MAXIMUM_TIME));

                        // With OC1InstTime zero, a point at time 0 is added before the final 0.03
                        // point at line end, so the sequence is (x, 10000), (x, 0), (x, 0.03).
                        if (curElement == ClsCalcPointData.ProtectiveElement.OC1 && curveParamMelproD.OC1InstTime == decimal.Zero)
                        {
                            // 瞬時
                            clsPointList.Add(new ClsPoint(decimal.ToDouble(curX), C_MINIMUM_TIME));
                        }
                    }
                }
                else
                {
                    // 継電器が切り替わる場合の記述
                    if (preElement == ClsCalcPointData.ProtectiveElement.OC1 && curElement == ClsCalcPointData.ProtectiveElement.OC4)
                    {
                        // Once OC1 is plotted it stays plotted even where OC4 would be faster at
                        // higher current; the point keeps OC1's time and element.
                        curY = calcPointData.Oc1Time;
                        curElement = ClsCalcPointData.ProtectiveElement.OC1;
                    }

                    if (preElement != curElement)
                    {
                        // nextY is the previous element's time at this same X. Adding it before
                        // the new time draws the vertical step: for example, OC4 at 0.8 s
                        // switching to OC3 at 0.05 s gives (x, 0.8) and then (x, 0.05).
                        nextY = calcPointData.GetTime(preElement);

                        if (nextY > 0)
                        {
                            // No step point is added when the new element is OC4, so the line runs
                            // straight from the previous point to the OC4 time.
                            if (curElement != ClsCalcPointData.ProtectiveElement.OC4)
                            {
                                clsPointList.Add(new ClsPoint(decimal.ToDouble(curX), decimal.ToDouble(nextY)));
                            }
                        }

                        // Switching into an instantaneous OC1 gets the same drop to time 0 as a
                        // curve that starts on OC1.
                        if (curElement == ClsCalcPointData.ProtectiveElement.OC1 && curveParamMelproD.OC1InstTime == decimal.Zero)
                        {
                            clsPointList.Add(new ClsPoint(decimal.ToDouble(curX), C_MINIMUM_TIME));
                        }
                    }
                }

                // Every plotted point ends with its own time. preElement is updated only here, so
                // it ignores skipped NONE points.
                clsPointList.Add(new ClsPoint(decimal.ToDouble(curX), decimal.ToDouble(curY)));
                preElement = curElement;
            }

            // Extends the last time horizontally to the right edge. If the final evaluated point
            // was a NONE point, no end point is added.
            if (curElement != ClsCalcPointData.ProtectiveElement.NONE)
            {
                // 終点
                if (curX < C_RIGHT_END_CURRENT)
                {
                    curX = C_RIGHT_END_CURRENT;
                }
                else
                {
                    curX = 1000000;
                }
                clsPointList.Add(new ClsPoint(decimal.ToDouble(curX), decimal.ToDouble(curY)));
            }

            return clsPointList;
        }

        /// <summary>
        /// 曲線に用いる各ポインの動作時間リストを取得
        /// </summary>
        /// <param name="curveParamMelproD">曲線作成パラメータ</param>
        /// <param name="calcPointList">曲線計算ポイントリスト</param>
        /// <returns>動作時間リスト</returns>
        private List<ClsCalcPointData> GetOperatingTime(ClsCurveParamMelproD curveParamMelproD, List<decimal> calcPointList)
        {
            // Builds one ClsCalcPointData per multiple, keeping the sorted order. Each
            // instantaneous element applies from its threshold multiple upward, inclusive:
            // OC3InstCurrent 30 with pickup 5 gives threshold 6, so multiples 6 and above get
            // max(0.04, OC3InstTime). A zero OC4PicupCurrent with any instantaneous element
            // enabled throws DivideByZeroException, which Generate catches.
            List<ClsCalcPointData> calcPointDataList = new List<ClsCalcPointData>();

            decimal current = 0.0m;

            foreach (decimal i in calcPointList)
            {
                ClsCalcPointData clsCalcPointData = new ClsCalcPointData(i);

                // OC4 time is computed only when the pickup setting is on; otherwise OC4 stays
                // zero and never takes part in GetTime.
                if (curveParamMelproD.OC4PicupSetting == true)
                {
                    clsCalcPointData.Oc4Time = this.GetOC4OperatingTime(curveParamMelproD.TimeCurveType, curveParamMelproD.OperationTimeMultiplier, i);
                }
                if (curveParamMelproD.OC3InstSetting == true)
                {
                    current = curveParamMelproD.OC3InstCurrent / curveParamMelproD.OC4PicupCurrent;
                    if (i >= current)
                    {
                        clsCalcPointData.Oc3Time = Math.Max(C_OC3_MINIMUM_TIME, curveParamMelproD.OC3InstTime);
                    }
                }
                if (curveParamMelproD.OC2InstSetting == true)
                {
                    current = curveParamMelproD.OC2InstCurrent / curveParamMelproD.OC4PicupCurrent;
                    if (i >= current)
                    {
                        clsCalcPointData.Oc2Time = Math.Max(C_OC2_MINIMUM_TIME, curveParamMelproD.OC2InstTime);
                    }
                }
                if (curveParamMelproD.OC1InstSetting == true)
                {
                    current = curveParamMelproD.OC1InstCurrent / curveParamMelproD.OC4PicupCurrent;
                    if (i >= current)
                    {
                        clsCalcPointData.Oc1Time = Math.Max(C_OC1_MINIMUM_TIME, curveParamMelproD.OC1InstTime);
                    }
                }
                calcPointDataList.Add(clsCalcPointData);
            }
            return calcPointDataList;
        }

        /// <summary>
        /// OC4の動作時間を取得
        /// </summary>
        /// <param name="curveType">曲線特性</param>
        /// <param name="magnificationTime">倍数時間</param>
        /// <param name="magnificationCurrent">倍数電流</param>
        /// <returns>動作時間</returns>
        private decimal GetOC4OperatingTime(string curveType, decimal magnificationTime, decimal magnificationCurrent)
        {
            // Dispatches on the curve-type code; an unknown code gives 0, so OC4 operates at no
            // point. Below multiple 1, for example at an instantaneous threshold under the pickup,
            // the formulas can give negative values, and these are clamped to 0 so GetTime treats
            // them as not operating.
            decimal operatingTime = 0.0m;

            switch (curveType)
            {
                case "NI01":
                    operatingTime = this.CalcNI01(magnificationTime, magnificationCurrent);
                    break;
                case "VI01":
                    operatingTime = this.CalcVI01(magnificationTime, magnificationCurrent);
                    break;
                case "EI01":
                    operatingTime = this.CalcEI01(magnificationTime, magnificationCurrent);
                    break;
                case "LI01":
                    operatingTime = this.CalcLI01(magnificationTime, magnificationCurrent);
                    break;
                case "LI02":
                    operatingTime = this.CalcLI02(magnificationTime, magnificationCurrent);
                    break;
                case "DT01":
                    operatingTime = this.CalcDT01(magnificationTime, magnificationCurrent);
                    break;
                case "NI11":
                    operatingTime = this.CalcNI11(magnificationTime, magnificationCurrent);
                    break;
                case "EI11":
                    operatingTime = this.CalcEI11(magnificationTime, magnificationCurrent);
                    break;
                case "EI12":
                    operatingTime = this.CalcEI12(magnificationTime, magnificationCurrent);
                    break;
                case "NI21":
                    operatingTime = this.CalcNI21(magnificationTime, magnificationCurrent);
                    break;
                case "VI21":
                    operatingTime = this.CalcVI21(magnificationTime, magnificationCurrent);
                    break;
                case "LI21":
                    operatingTime = this.CalcLI21(magnificationTime, magnificationCurrent);
                    break;
                case "NI31":
                    operatingTime = this.CalcNI31(magnificationTime, magnificationCurrent);
                    break;
                case "VI31":
                    operatingTime = this.CalcVI31(magnificationTime, magnificationCurrent);
                    break;
                default:
                    break;
            }

            if (0 > operatingTime)
            {
                operatingTime = 0;
            }

            return operatingTime;
        }

        /// <summary>
        /// OC4のNI01計算
        /// </summary>
        /// <param name="magnificationTime">倍数時間</param>
        /// <param name="magnificationCurrent">倍数電流</param>
        /// <returns>動作時間</returns>
        private decimal CalcNI01(decimal magnificationTime, decimal magnificationCurrent)
        {
            // Time = 0.14 / (M^0.02 − 1) × TM/10. M = 1 would divide by zero, so it returns 0
            // instead. At M = 10, TM = 10: 10^0.02 ≈ 1.0471, so 0.14 / 0.0471 ≈ 2.97 s. Exceptions
            // are logged and give 0.
            decimal operatingTime = 0.0m;

            try
            {
                if (magnificationCurrent != decimal.One)
                {
                    operatingTime = ((0.14m / (ClsCalculation.Pow(magnificationCurrent, 0.02m) - 1)) * (magnificationTime / 10));
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingTime;
        }

        /// <summary>
        /// OC4のVI01計算
        /// </summary>
        /// <param name="magnificationTime">倍数時間</param>
        /// <param name="magnificationCurrent">倍数電流</param>
        /// <returns>動作時間</returns>
        private decimal CalcVI01(decimal magnificationTime, decimal magnificationCurrent)
        {
            // Time = 13.5 / (M − 1) × TM/10; at M = 10, TM = 10 this is 1.5 s.
            decimal operatingTime = 0.0m;

            try
            {
                if (magnificationCurrent != decimal.One)
                {
                    operatingTime = ((13.5m / (magnificationCurrent - 1)) * (magnificationTime / 10));
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingTime;

        }

        /// <summary>
        /// OC4のEI01計算
        /// </summary>
        /// <param name="magnificationTime">倍数時間</param>
        /// <param name="magnificationCurrent">倍数電流</param>
        /// <returns>動作時間</returns>
        private decimal CalcEI01(decimal magnificationTime, decimal magnificationCurrent)
        {
            // Time = 80 / (M² − 1) × TM/10; at M = 10, TM = 10 this is 80/99 ≈ 0.808 s.
            decimal operatingTime = 0.0m;

            try
            {
                if (magnificationCurrent != decimal.One)
                {
                    operatingTime = ((80m / (ClsCalculation.Pow(magnificationCurrent, 2) - 1)) * (magnificationTime / 10));
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingTime;

        }

        /// <summary>
        /// OC4のLI01計算
        /// </summary>
        /// <param name="magnificationTime">倍数時間</param>
        /// <param name="magnificationCurrent">倍数電流</param>
        /// <returns>動作時間</returns>
        private decimal CalcLI01(decimal magnificationTime, decimal magnificationCurrent)
        {
            // Time = 54 / (M − 1) × TM/10; at M = 4, TM = 10 this is 18 s.
            decimal operatingTime = 0.0m;

            try
            {
                if (magnificationCurrent != decimal.One)
                {
                    operatingTime = ((54m / (magnificationCurrent - decimal.One)) * (magnificationTime / 10));
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingTime;

        }

        /// <summary>
        /// OC4のLI02計算
        /// </summary>
        /// <param name="magnificationTime">倍数時間</param>
        /// <param name="magnificationCurrent">倍数電流</param>
        /// <returns>動作時間</returns>
        private decimal CalcLI02(decimal magnificationTime, decimal magnificationCurrent)
        {
            // Time = 80 / M × TM/10 with no −1 term, so the guard is against M = 0. The multiple
            // 1.0 point therefore gives 8 s at TM = 10 instead of being dropped.
            decimal operatingTime = 0.0m;

            try
            {
                if (magnificationCurrent != decimal.Zero)
                {
                    operatingTime = ((80m / magnificationCurrent) * (magnificationTime / 10));
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingTime;
        }

        /// <summary>
        /// OC4のDT01計算
        /// </summary>
        /// <param name="magnificationTime">倍数時間</param>
        /// <param name="magnificationCurrent">倍数電流</param>
        /// <returns>動作時間</returns>
        private decimal CalcDT01(decimal magnificationTime, decimal magnificationCurrent)
        {
            // Definite time independent of current: 2 × TM/10, for example 0.4 s at TM = 2. The
            // current argument is not used.
            decimal operatingTime = 0.0m;

            try
            {
                operatingTime = 2m * (magnificationTime / 10);
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingTime;
        }

        /// <summary>
        /// OC4のNI11計算
        /// </summary>
        /// <param name="magnificationTime">倍数時間</param>
        /// <param name="magnificationCurrent">倍数電流</param>
        /// <returns>動作時間</returns>
        private decimal CalcNI11(decimal magnificationTime, decimal magnificationCurrent)
        {
            // Time = (0.0515 / (M^0.02 − 1) + 0.114) × TM/10; the constant term is scaled by TM
            // along with the inverse term.
            decimal operatingTime = 0.0m;

            try
            {
                if (magnificationCurrent != decimal.One)
                {
                    operatingTime = ((0.0515m / (ClsCalculation.Pow(magnificationCurrent, 0.02m) - 1) + 0.114m) * (magnificationTime / 10));
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingTime;
        }

        /// <summary>
        /// OC4のEI11計算
        /// </summary>
        /// <param name="magnificationTime">倍数時間</param>
        /// <param name="magnificationCurrent">倍数電流</param>
        /// <returns>動作時間</returns>
        private decimal CalcEI11(decimal magnificationTime, decimal magnificationCurrent)
        {
            // Time = (19.61 / (M² − 1) + 0.491) × TM/10; at M = 10, TM = 10 this is 19.61/99 +
            // 0.491 ≈ 0.689 s.
            decimal operatingTime = 0.0m;

            try
            {
                if (magnificationCurrent != decimal.One)
                {
                    operatingTime = ((19.61m / (ClsCalculation.Pow(magnificationCurrent, 2) - 1) + 0.491m) * (magnificationTime / 10));
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingTime;
        }

        /// <summary>
        /// OC4のEI12計算
        /// </summary>
        /// <param name="magnificationTime">倍数時間</param>
        /// <param name="magnificationCurrent">倍数電流</param>
        /// <returns>動作時間</returns>
        private decimal CalcEI12(decimal magnificationTime, decimal magnificationCurrent)
        {
            // Time = (28.2 / (M² − 1) + 0.1217) × TM/10; at M = 2, TM = 10 this is 28.2/3 + 0.1217
            // ≈ 9.52 s.
            decimal operatingTime = 0.0m;

            try
            {
                if (magnificationCurrent != decimal.One)
                {
                    operatingTime = ((28.2m / (ClsCalculation.Pow(magnificationCurrent, 2) - 1) + 0.1217m) * (magnificationTime / 10));
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingTime;
        }

        /// <summary>
        /// OC4のNI21計算
        /// </summary>
        /// <param name="magnificationTime">倍数時間</param>
        /// <param name="magnificationCurrent">倍数電流</param>
        /// <returns>動作時間</returns>
        private decimal CalcNI21(decimal magnificationTime, decimal magnificationCurrent)
        {
            // Time = (2.4 / (M^0.4 − 1) + 1.2) × TM/10; for M > 1 the result always stays above
            // 1.2 × TM/10.
            decimal operatingTime = 0.0m;

            try
            {
                if (magnificationCurrent != decimal.One)
                {
                    operatingTime = ((2.4m / (ClsCalculation.Pow(magnificationCurrent, 0.4m) - 1) + 1.2m) * (magnificationTime / 10));
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingTime;

        }

        /// <summary>
        /// OC4のVI21計算
        /// </summary>
        /// <param name="magnificationTime">倍数時間</param>
        /// <param name="magnificationCurrent">倍数電流</param>
        /// <returns>動作時間</returns>
        private decimal CalcVI21(decimal magnificationTime, decimal magnificationCurrent)
        {
            // Time = (16 / (M − 1) + 0.4) × TM/10; at M = 5, TM = 10 this is 4 + 0.4 = 4.4 s.
            decimal operatingTime = 0.0m;

            try
            {
                if (magnificationCurrent != decimal.One)
                {
                    operatingTime = ((16m / (magnificationCurrent - 1) + 0.4m) * (magnificationTime / 10));
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingTime;
        }

        /// <summary>
        /// OC4のLI21計算
        /// </summary>
        /// <param name="magnificationTime">倍数時間</param>
        /// <param name="magnificationCurrent">倍数電流</param>
        /// <returns>動作時間</returns>
        private decimal CalcLI21(decimal magnificationTime, decimal magnificationCurrent)
        {
            // Time = 60 / (M − 1) × TM/10; at M = 7, TM = 10 this is 10 s.
            decimal operatingTime = 0.0m;

            try
            {
                if (magnificationCurrent != decimal.One)
                {
                    operatingTime = ((60m / (magnificationCurrent - decimal.One)) * (magnificationTime / 10));
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingTime;

        }

        /// <summary>
        /// OC4のNI31計算
        /// </summary>
        /// <param name="magnificationTime">倍数時間</param>
        /// <param name="magnificationCurrent">倍数電流</param>
        /// <returns>動作時間</returns>
        private decimal CalcNI31(decimal magnificationTime, decimal magnificationCurrent)
        {
            // Time = (0.11 / (M^0.02 − 1) + 0.42) × TM/10: the same exponent as NI01 with a 0.42
            // constant term added.
            decimal operatingTime = 0.0m;

            try
            {
                if (magnificationCurrent != decimal.One)
                {
                    operatingTime = ((0.11m / (ClsCalculation.Pow(magnificationCurrent, 0.02m) - 1) + 0.42m) * (magnificationTime / 10));
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingTime;
        }

        /// <summary>
        /// OC4のVI31計算
        /// </summary>
        /// <param name="magnificationTime">倍数時間</param>
        /// <param name="magnificationCurrent">倍数電流</param>
        /// <returns>動作時間</returns>
        private decimal CalcVI31(decimal magnificationTime, decimal magnificationCurrent)
        {
            // Time = (39.85 / (M^1.95 − 1) + 1.084) × TM/10; as in the other curves, TM/10 scales
            // both terms.
            decimal operatingTime = 0.0m;

            try
            {
                if (magnificationCurrent != decimal.One)
                {
                    operatingTime = ((39.85m / (ClsCalculation.Pow(magnificationCurrent, 1.95m) - decimal.One)) + 1.084m) * (magnificationTime / 10);
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingTime;
        }

        /// <summary>
        /// OC4の計算点を作成
        /// </summary>
        /// <param name="curveParamMelproD">曲線作成パラメータ</param>
        /// <returns>計算ポイント</returns>
        private List<decimal> SetOC4CalcPoint(ClsCurveParamMelproD curveParamMelproD)
        {
            // With OC4 enabled, returns 29 multiples: 11 points 1 + k² for k = 0, 0.1 … 1.0 (1,
            // 1.01, 1.04 … 1.81, 2), finest near 1 where the inverse formulas change fastest, then
            // the integers 3 to 20. With OC4 disabled the list is empty and only instantaneous
            // points follow.
            List<decimal> calcPointList = new List<decimal>();

            //OC4曲線
            if (curveParamMelproD.OC4PicupSetting == true)
            {
                // 1.0 ~ 2.0 倍まで (0.1 刻みの値の二乗を加算)
                for (decimal index = decimal.Zero; index <= decimal.One; index = index + 0.1m)
                {
                    // Decimal steps of 0.1 are exact, so the loop reaches index 1.0 exactly and
                    // the 2.0 point is included.
                    calcPointList.Add(decimal.One + (index * index));
                }
                // 3.0 ~ 20.0 倍まで 1.0 倍刻み
                for (decimal index = 3m; index <= 20; index = index + decimal.One)
                {
                    calcPointList.Add(index);
                }
            }
            return calcPointList;
        }

        /// <summary>
        /// OC3の計算点を作成
        /// </summary>
        /// <param name="curveParamMelproD">曲線作成パラメータ</param>
        /// <param name="calcPointList">計算ポイント</param>
        /// <returns>追加する計算ポイント</returns>
        private List<decimal> SetOC3CalcPoint(ClsCurveParamMelproD curveParamMelproD, List<decimal> calcPointList)
        {
            // Returns an empty list when OC3 is off. Otherwise it passes the floored OC3 time to
            // SetInstCalcPoint, so the crossing is found with the same time GetOperatingTime will
            // plot.
            List<decimal> calcPointAddList = new List<decimal>();

            // OC3保護要素
            if (curveParamMelproD.OC3InstSetting == true)
            {
                decimal operatingTime = Math.Max(C_OC3_MINIMUM_TIME, curveParamMelproD.OC3InstTime);
                calcPointAddList = this.SetInstCalcPoint(curveParamMelproD.TimeCurveType, curveParamMelproD.OC4PicupCurrent, curveParamMelproD.OperationTimeMultiplier, curveParamMelproD.OC3InstCurrent, operatingTime, calcPointList);
            }
            return calcPointAddList;
        }

        /// <summary>
        /// OC2の計算点を作成
        /// </summary>
        /// <param name="curveParamMelproD">曲線作成パラメータ</param>
        /// <param name="calcPointList">計算ポイント</param>
        /// <returns>追加する計算ポイント</returns>
        private List<decimal> SetOC2CalcPoint(ClsCurveParamMelproD curveParamMelproD, List<decimal> calcPointList)
        {
            // Same as the OC3 step, using the OC2 flag, current and 0.04 floor.
            List<decimal> calcPointAddList = new List<decimal>();

            // OC2保護要素
            if (curveParamMelproD.OC2InstSetting == true)
            {
                decimal operatingTime = Math.Max(C_OC2_MINIMUM_TIME, curveParamMelproD.OC2InstTime);
                calcPointAddList = this.SetInstCalcPoint(curveParamMelproD.TimeCurveType, curveParamMelproD.OC4PicupCurrent, curveParamMelproD.OperationTimeMultiplier, curveParamMelproD.OC2InstCurrent, operatingTime, calcPointList);
            }
            return calcPointAddList;
        }

        /// <summary>
        /// OC1の計算点を作成
        /// </summary>
        /// <param name="curveParamMelproD">曲線作成パラメータ</param>
        /// <param name="calcPointList">計算ポイント</param>
        /// <returns>追加する計算ポイント</returns>
        private List<decimal> SetOC1CalcPoint(ClsCurveParamMelproD curveParamMelproD, List<decimal> calcPointList)
        {
            // Same as the OC3 step, using the OC1 flag, current and 0.03 floor.
            List<decimal> calcPointAddList = new List<decimal>();

            // OC1保護要素
            if (curveParamMelproD.OC1InstSetting == true)
            {
                decimal operatingTime = Math.Max(C_OC1_MINIMUM_TIME, curveParamMelproD.OC1InstTime);
                calcPointAddList = this.SetInstCalcPoint(curveParamMelproD.TimeCurveType, curveParamMelproD.OC4PicupCurrent, curveParamMelproD.OperationTimeMultiplier, curveParamMelproD.OC1InstCurrent, operatingTime, calcPointList);
            }
            return calcPointAddList;
        }

        /// <summary>
        /// 瞬時動作系の保護要素の計算点を取得
        /// </summary>
        /// <param name="curveType">曲線タイプ</param>
        /// <param name="picupCurrent">OC4の整定電流</param>
        /// <param name="timeMultiplier">時間倍数</param>
        /// <param name="instCurrent">瞬時整定電流</param>
        /// <param name="instTime">瞬時整定時間</param>
        /// <param name="calcPointList">計算ポイント</param>
        /// <returns>追加する計算ポイント</returns>
        private List<decimal> SetInstCalcPoint(string curveType, decimal picupCurrent, decimal timeMultiplier, decimal instCurrent, decimal instTime, List<decimal> calcPointList)
        {
            // Adds up to two multiples: where the element starts (instCurrent/picupCurrent) and
            // where the OC4 curve's time equals instTime, the point beyond which the element is
            // faster than OC4. Each is skipped if already in calcPointList by decimal value, so
            // 6.0 matches 6. The two new values are not checked against each other.
            List<decimal> valueList = new List<decimal>();
            decimal value = 0.0m;

            // 整定電流値を倍数に直して追加
            if (picupCurrent != decimal.Zero)
            {
                // For example, instCurrent 30 and pickup 5 give 6, which is already in the OC4
                // grid, so no point is added for it.
                value = instCurrent / picupCurrent;

                if (!calcPointList.Contains(value))
                {
                    valueList.Add(value);
                }
            }

            // 動作時間と交わる点を計算
            value = GetTimeToI(curveType, timeMultiplier, instTime);

            // A zero from GetTimeToI means no crossing within multiples 1–20, or no inverse for
            // the curve, so no point is added.
            if (value != decimal.Zero && !calcPointList.Contains(value))
            {
                valueList.Add(value);
            }
            return valueList;
        }

        /// <summary>
        /// 時間から倍数を求める
        /// </summary>
        /// <param name="curveType">曲線特性</param>
        /// <param name="magnificationTime">時間倍数</param>
        /// <param name="operatingTime">動作時間</param>
        /// <returns>倍数電流</returns>
        private decimal GetTimeToI(string curveType, decimal magnificationTime, decimal operatingTime)
        {
            // Inverts the OC4 formula for the curve code to find the multiple at which OC4 would
            // take operatingTime. Unknown codes and DT01 give 0. Results below 1 or above 20, the
            // range of the OC4 grid, are reset to 0, which SetInstCalcPoint treats as no point.
            decimal operatingCurrent = 0.0m;

            switch (curveType)
            {
                case "NI01":
                    operatingCurrent = this.ReCalcNI01(magnificationTime, operatingTime);
                    break;
                case "VI01":
                    operatingCurrent = this.ReCalcVI01(magnificationTime, operatingTime);
                    break;
                case "EI01":
                    operatingCurrent = this.ReCalcEI01(magnificationTime, operatingTime);
                    break;
                case "LI01":
                    operatingCurrent = this.ReCalcLI01(magnificationTime, operatingTime);
                    break;
                case "LI02":
                    operatingCurrent = this.ReCalcLI02(magnificationTime, operatingTime);
                    break;
                case "DT01":
                    operatingCurrent = this.ReCalcDT01(magnificationTime, operatingTime);
                    break;
                case "NI11":
                    operatingCurrent = this.ReCalcNI11(magnificationTime, operatingTime);
                    break;
                case "EI11":
                    operatingCurrent = this.ReCalcEI11(magnificationTime, operatingTime);
                    break;
                case "EI12":
                    operatingCurrent = this.ReCalcEI12(magnificationTime, operatingTime);
                    break;
                case "NI21":
                    operatingCurrent = this.ReCalcNI21(magnificationTime, operatingTime);
                    break;
                case "VI21":
                    operatingCurrent = this.ReCalcVI21(magnificationTime, operatingTime);
                    break;
                case "LI21":
                    operatingCurrent = this.ReCalcLI21(magnificationTime, operatingTime);
                    break;
                case "NI31":
                    operatingCurrent = this.ReCalcNI31(magnificationTime, operatingTime);
                    break;
                case "VI31":
                    operatingCurrent = this.ReCalcVI31(magnificationTime, operatingTime);
                    break;
                default:
                    break;
            }

            if (operatingCurrent < decimal.One || operatingCurrent > 20m)
            {
                operatingCurrent = 0.0m;
            }

            return operatingCurrent;
        }

        /// <summary>
        /// 時間から倍数を求める NI01計算
        /// </summary>
        /// <param name="magnificationTime">時間倍数</param>
        /// <param name="operatingTime">動作時間</param>
        /// <returns>倍数電流</returns>
        private decimal ReCalcNI01(decimal magnificationTime, decimal operatingTime)
        {
            // Solves the NI01 formula for M: M = (0.14·TM/10 / t + 1)^50. At TM = 10, t = 2.97
            // this gives about 10. Short times such as 0.04 give values far above 20, which
            // GetTimeToI discards.
            decimal operatingCurrent = 0.0m;

            try
            {
                operatingCurrent = ClsCalculation.Pow((0.14m / operatingTime) * (magnificationTime / 10) + 1, 50);
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingCurrent;
        }

        /// <summary>
        /// 時間から倍数を求める VI01計算
        /// </summary>
        /// <param name="magnificationTime">時間倍数</param>
        /// <param name="operatingTime">動作時間</param>
        /// <returns>倍数電流</returns>
        private decimal ReCalcVI01(decimal magnificationTime, decimal operatingTime)
        {
            // M = 13.5·TM/10 / t + 1. At TM = 1, t = 0.1 this is 13.5 + 1 = 14.5, and CalcVI01 at
            // 14.5 gives back 0.1 s.
            decimal operatingCurrent = 0.0m;
            try
            {
                operatingCurrent = (13.5m / operatingTime) * (magnificationTime / 10) + decimal.One;
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingCurrent;
        }

        /// <summary>
        /// 時間から倍数を求める EI01計算
        /// </summary>
        /// <param name="magnificationTime">時間倍数</param>
        /// <param name="operatingTime">動作時間</param>
        /// <returns>倍数電流</returns>
        private decimal ReCalcEI01(decimal magnificationTime, decimal operatingTime)
        {
            // M = √(80·TM/10 / t + 1); the 0.5 power undoes the square in CalcEI01.
            decimal operatingCurrent = 0.0m;

            try
            {
                operatingCurrent = ClsCalculation.Pow(((80m / operatingTime) * (magnificationTime / 10)) + 1, 0.5m);
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingCurrent;
        }

        /// <summary>
        /// 時間から倍数を求める LI01計算
        /// </summary>
        /// <param name="magnificationTime">時間倍数</param>
        /// <param name="operatingTime">動作時間</param>
        /// <returns>倍数電流</returns>
        private decimal ReCalcLI01(decimal magnificationTime, decimal operatingTime)
        {
            // M = 54·TM/10 / t + 1; at TM = 1, t = 0.5 this is 10.8 + 1 = 11.8.
            decimal operatingCurrent = 0.0m;

            try
            {
                operatingCurrent = (54m / operatingTime) * (magnificationTime / 10) + 1;
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingCurrent;
        }

        /// <summary>
        /// 時間から倍数を求める LI02計算
        /// </summary>
        /// <param name="magnificationTime">時間倍数</param>
        /// <param name="operatingTime">動作時間</param>
        /// <returns>倍数電流</returns>
        private decimal ReCalcLI02(decimal magnificationTime, decimal operatingTime)
        {
            // M = 80·TM/10 / t, with no +1 because CalcLI02 has no −1.
            decimal operatingCurrent = 0.0m;

            try
            {
                operatingCurrent = (80m / operatingTime) * (magnificationTime / 10);
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingCurrent;
        }

        /// <summary>
        /// 時間から倍数を求める DT01計算
        /// </summary>
        /// <param name="magnificationTime">時間倍数</param>
        /// <param name="operatingTime">動作時間</param>
        /// <returns>倍数電流</returns>
        private decimal ReCalcDT01(decimal magnificationTime, decimal operatingTime)
        {
            // A definite-time curve does not vary with current, so there is no single crossing
            // multiple; 0 tells GetTimeToI to add no point.
            return decimal.Zero;
        }

        /// <summary>
        /// 時間から倍数を求める NI11計算
        /// </summary>
        /// <param name="magnificationTime">時間倍数</param>
        /// <param name="operatingTime">動作時間</param>
        /// <returns>倍数電流</returns>
        private decimal ReCalcNI11(decimal magnificationTime, decimal operatingTime)
        {
            // Subtracts the scaled constant before inverting: M = (0.0515·T / (t − 0.114·T) +
            // 1)^50 with T = TM/10. When t equals 0.114·T the decimal division throws, the
            // exception is logged and the result is 0.
            decimal operatingCurrent = 0.0m;

            try
            {
                operatingCurrent = ClsCalculation.Pow(((0.0515m / (operatingTime - 0.114m * (magnificationTime / 10))) * (magnificationTime / 10)) + decimal.One, 50);
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingCurrent;
        }

        /// <summary>
        /// 時間から倍数を求める EI11計算
        /// </summary>
        /// <param name="magnificationTime">時間倍数</param>
        /// <param name="operatingTime">動作時間</param>
        /// <returns>倍数電流</returns>
        private decimal ReCalcEI11(decimal magnificationTime, decimal operatingTime)
        {
            // M = √(19.61·T / (t − 0.491·T) + 1) with T = TM/10. At TM = 10, t ≈ 0.689 this
            // returns about 10, matching the CalcEI11 example.
            decimal operatingCurrent = 0.0m;

            try
            {
                operatingCurrent = ClsCalculation.Pow((19.61m / (operatingTime - 0.491m * (magnificationTime / 10))) * (magnificationTime / 10) + 1, 0.5m);
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingCurrent;

        }

        /// <summary>
        /// 時間から倍数を求める EI12計算
        /// </summary>
        /// <param name="magnificationTime">時間倍数</param>
        /// <param name="operatingTime">動作時間</param>
        /// <returns>倍数電流</returns>
        private decimal ReCalcEI12(decimal magnificationTime, decimal operatingTime)
        {
            // M = √(28.2·T / (t − 0.1217·T) + 1) with T = TM/10; at TM = 10, t ≈ 9.52 this returns
            // about 2.
            decimal operatingCurrent = 0.0m;

            try
            {
                operatingCurrent = ClsCalculation.Pow((28.2m / (operatingTime - 0.1217m * (magnificationTime / 10))) * (magnificationTime / 10) + decimal.One, 0.5m);
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingCurrent;
        }

        /// <summary>
        /// 時間から倍数を求める NI21計算
        /// </summary>
        /// <param name="magnificationTime">時間倍数</param>
        /// <param name="operatingTime">動作時間</param>
        /// <returns>倍数電流</returns>
        private decimal ReCalcNI21(decimal magnificationTime, decimal operatingTime)
        {
            // M = (2.4·T / (t − 1.2·T) + 1)^2.5 with T = TM/10, undoing the 0.4 power. For t below
            // 1.2·T the denominator is negative, since OC4 never gets that fast.
            decimal operatingCurrent = 0.0m;

            try
            {
                operatingCurrent = ClsCalculation.Pow((2.4m / (operatingTime - 1.2m * (magnificationTime / 10))) * (magnificationTime / 10) + decimal.One, 2.5m);
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingCurrent;
        }

        /// <summary>
        /// 時間から倍数を求める VI21計算
        /// </summary>
        /// <param name="magnificationTime">時間倍数</param>
        /// <param name="operatingTime">動作時間</param>
        /// <returns>倍数電流</returns>
        private decimal ReCalcVI21(decimal magnificationTime, decimal operatingTime)
        {
            // M = 16·T / (t − 0.4·T) + 1 with T = TM/10. At TM = 10, t = 4.4 this is 16/4 + 1 = 5,
            // matching the CalcVI21 example.
            decimal operatingCurrent = 0.0m;

            try
            {
                operatingCurrent = (16m / (operatingTime - 0.4m * (magnificationTime / 10))) * (magnificationTime / 10) + decimal.One;
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingCurrent;

        }

        /// <summary>
        /// 時間から倍数を求める LI21計算
        /// </summary>
        /// <param name="magnificationTime">時間倍数</param>
        /// <param name="operatingTime">動作時間</param>
        /// <returns>倍数電流</returns>
        private decimal ReCalcLI21(decimal magnificationTime, decimal operatingTime)
        {
            // M = 60·T / t + 1 with T = TM/10; at TM = 10, t = 10 this is 7.
            decimal operatingCurrent = 0.0m;

            try
            {
                operatingCurrent = (60m / operatingTime) * (magnificationTime / 10) + decimal.One;
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingCurrent;

        }

        /// <summary>
        /// 時間から倍数を求める NI31計算
        /// </summary>
        /// <param name="magnificationTime">時間倍数</param>
        /// <param name="operatingTime">動作時間</param>
        /// <returns>倍数電流</returns>
        private decimal ReCalcNI31(decimal magnificationTime, decimal operatingTime)
        {
            // M = (0.11·T / (t − 0.42·T) + 1)^50 with T = TM/10, following the NI11 pattern with
            // NI31's constants.
            decimal operatingCurrent = 0.0m;

            try
            {
                operatingCurrent = ClsCalculation.Pow((0.11m / (operatingTime - 0.42m * (magnificationTime / 10))) * (magnificationTime / 10) + decimal.One, 50);
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingCurrent;
        }

        /// <summary>
        /// 時間から倍数を求める VI31計算
        /// </summary>
        /// <param name="magnificationTime">時間倍数</param>
        /// <param name="operatingTime">動作時間</param>
        /// <returns>倍数電流</returns>
        private decimal ReCalcVI31(decimal magnificationTime, decimal operatingTime)
        {
            // Same inverse pattern with the VI31 constants 39.85 and 1.084 and T = TM/10; the
            // fractional power takes the place of the 1.95 exponent in CalcVI31.
            decimal operatingCurrent = 0.0m;

            try
            {
                operatingCurrent = ClsCalculation.Pow((39.85m / (operatingTime - 1.084m * (magnificationTime / 10))) * (magnificationTime / 10) + decimal.One, 0.5128205128205128205128175128m);
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
            return operatingCurrent;
        }

    }
}
