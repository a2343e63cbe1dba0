/*
 * Builds a Melpro-S time-current curve as a list of plot points, and does so only for the MID
 * curve type. Generate collects current multiples from a fixed long-term grid. To these it adds
 * the instantaneous pickup and the multiple where the long-term curve reaches the instantaneous
 * time, then sorts them. GetOperatingTime attaches a long-term and an instantaneous operating time
 * to each multiple. SetCurveData then walks the multiples in ascending order, scales each to
 * primary current, keeps the faster element and draws vertical steps where the instantaneous
 * element takes over. Formula helpers log their own exceptions and return zero, while failures
 * elsewhere are recorded in mResult.
 */
using TelroVia.Source.Common;
using System;
using System.Collections.Generic;

namespace TelroVia.Source.Controller
{
	/// <summary>
	///   Melpro-Sシリーズの曲線を生成するクラス。
	/// </summary>
	public class ClsCurveGeneratorMelproS : ClsCurveGenerator
	{
		#region 定数
		/// <summary>固定値（0）を保持する定数。</summary>
		private static readonly decimal C_LOCKED_VALUE = 0m;
		/// <summary>電流最右端の値（40000）を保持する定数。</summary>
		private static readonly decimal C_RIGHT_END_CURRENT = 40000m;
		/// <summary>瞬時要素の動作時間（0.04）を保持する定数。</summary>
		private static readonly decimal C_INST_TIME = 0.04m;

		/// <summary>最小の動作時間（0）を保持する定数。</summary>
		private const double C_MINIMUM_TIME = 0d;
		/// <summary>最大の動作時間（10,000）を保持する定数。</summary>
		private const double C_MAXIMUM_TIME = 10000d;

		/// <summary>MI31特性算出に使用する定数Aを保持する定数。</summary>
		private static readonly decimal C_MI31_CONST_A = 0.1735m;
		/// <summary>MI31特性算出に使用する定数Bを保持する定数。</summary>
		private static readonly decimal C_MI31_CONST_B = 0.6791m;
		/// <summary>MI31特性算出に使用する定数Cを保持する定数。</summary>
		private static readonly decimal C_MI31_CONST_C = 0.8000m;
		/// <summary>MI31特性算出に使用する定数Dを保持する定数。</summary>
		private static readonly decimal C_MI31_CONST_D = -0.0800m;
		/// <summary>MI31特性算出に使用する定数Eを保持する定数。</summary>
		private static readonly decimal C_MI31_CONST_E = 0.1271m;

		/// <summary>NI31特性算出に使用する定数Aを保持する定数。</summary>
		private static readonly decimal C_NI31_CONST_A = 0.0274m;
		/// <summary>NI31特性算出に使用する定数Bを保持する定数。</summary>
		private static readonly decimal C_NI31_CONST_B = 2.2614m;
		/// <summary>NI31特性算出に使用する定数Cを保持する定数。</summary>
		private static readonly decimal C_NI31_CONST_C = 0.30000m;
		/// <summary>NI31特性算出に使用する定数Dを保持する定数。</summary>
		private static readonly decimal C_NI31_CONST_D = -4.1899m;
		/// <summary>NI31特性算出に使用する定数Eを保持する定数。</summary>
		private static readonly decimal C_NI31_CONST_E = 9.1272m;

		/// <summary>VI31特性算出に使用する定数Aを保持する定数。</summary>
		private static readonly decimal C_VI31_CONST_A = 0.0615m;
		/// <summary>VI31特性算出に使用する定数Bを保持する定数。</summary>
		private static readonly decimal C_VI31_CONST_B = 0.7989m;
		/// <summary>VI31特性算出に使用する定数Cを保持する定数。</summary>
		private static readonly decimal C_VI31_CONST_C = 0.3400m;
		/// <summary>VI31特性算出に使用する定数Dを保持する定数。</summary>
		private static readonly decimal C_VI31_CONST_D = -0.2840m;
		/// <summary>VI31特性算出に使用する定数Eを保持する定数。</summary>
		private static readonly decimal C_VI31_CONST_E = 4.0505m;

		/// <summary>EI31特性算出に使用する定数Aを保持する定数。</summary>
		private static readonly decimal C_EI31_CONST_A = 0.0399m;
		/// <summary>EI31特性算出に使用する定数Bを保持する定数。</summary>
		private static readonly decimal C_EI31_CONST_B = 0.2294m;
		/// <summary>EI31特性算出に使用する定数Cを保持する定数。</summary>
		private static readonly decimal C_EI31_CONST_C = 0.5000m;
		/// <summary>EI31特性算出に使用する定数Dを保持する定数。</summary>
		private static readonly decimal C_EI31_CONST_D = 3.0094m;
		/// <summary>EI31特性算出に使用する定数Eを保持する定数。</summary>
		private static readonly decimal C_EI31_CONST_E = 0.7222m;
		#endregion

		/// <summary>
		/// 	ClsCurveGeneratorを初期化する。専用演算クラスを使用する時は使われる。
		/// 	<para>備考</para>
		/// 	<para>継承先で基底クラス(ClsCurveGenerator)のNew()を呼び出す場合に、引数が必要。</para>
		/// 	<para>CurveParam 曲線パラメータ。</para>
		/// 	<para>必要な曲線パラメータクラス別の初期化方法を記述する</para>
		/// </summary>
		public ClsCurveGeneratorMelproS(ClsCurveParams curveParam)
			: base(curveParam)
		{
		}

		/// <summary>曲線を生成する。</summary>
		/// <param name="curveParam">曲線パラメータ。</param>
		/// <param name="type">曲線の種類。</param>
		/// <returns>曲線を構成する座標の集合。</returns>
		protected override List<ClsPoint> Generate(ClsCurveParams curveParam, ClsCurveParams.CurveTypes type)
		{
			// This list is returned empty for non-MID types, for a wrong parameter class, and when
			// an exception is thrown before SetCurveData returns its list.
			List<ClsPoint> pointList = new List<ClsPoint>();

			// Only the MID curve is produced; any other type returns the empty list without
			// touching mResult.
			if (type != ClsCurveParams.CurveTypes.MID)
			{
				return pointList;
			}

			// The parameters must be the Melpro-S subclass; any other ClsCurveParams, or null,
			// gives an invalid-parameter result and an empty list.
			ClsCurveParamMelproS curveParamMelproS = curveParam as ClsCurveParamMelproS;
			if (curveParamMelproS == null)
			{
				mResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
				return pointList;
			}

			// Exceptions not already caught inside the formula helpers end in the catch below,
			// which records the message in mResult and returns the empty list. One example is a
			// zero CTSecondaryCurrent in SetCurveData, where decimal division throws
			// DivideByZeroException.
			try
			{
				//特性算出ポイントの設定
				List<decimal> calcPointList = SetLongtermCalcPoint(curveParamMelproS);
				// The instantaneous samples are checked for duplicates only against the long-term
				// list, then appended. With a zero long-term current the long-term list is empty,
				// so only these samples remain.
				calcPointList.AddRange(SetInstCalcPoint(curveParamMelproS, calcPointList));
				//算出ポイントをスイッチ打ち数値（表示用数値）で小さい順に並べ替え
				calcPointList.Sort();

				// The multiples are already sorted here, so the element changes that SetCurveData
				// detects follow increasing current.
				List<ClsCalcPointData> pointDataList = GetOperatingTime(curveParamMelproS, calcPointList);
				pointList = SetCurveData(curveParamMelproS, pointDataList);
			}
			catch (Exception ex)
			{
				mResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CURVE_CALC;
				mResult.Message = ex.Message;
			}

			return pointList;
		}


		/// <summary>
		/// 曲線データの設定
		/// </summary>
		/// <param name="curveParamMelproS"></param>
		/// <param name="calcPointList"></param>
		/// <returns></returns>
		private List<ClsPoint> SetCurveData(ClsCurveParamMelproS curveParamMelproS, List<ClsCalcPointData> calcPointList)
		{
			// Turns each sample into plot points whose x value is primary current and whose y
			// value is the operating time of the faster element; samples where neither element
			// operates are skipped.
			List<ClsPoint> pointList = new List<ClsPoint>();
			decimal current = 0;
			decimal prevTime = 0;
			decimal time = 0;
			ClsCalcPointData.ProtectiveElement prevElement = ClsCalcPointData.ProtectiveElement.NONE;
			ClsCalcPointData.ProtectiveElement element = ClsCalcPointData.ProtectiveElement.NONE;
			decimal magnification = 0;
			// Multiples are relative to the long-term current setting. When that setting is 0 the
			// multiples are already in the units of InstCurrent, so a factor of 1 is used.
			magnification = curveParamMelproS.LongtermCurrent;
			if (magnification == 0)
			{
				magnification = 1;
			}

			foreach (ClsCalcPointData calcP in calcPointList)
			{
				// Example: multiple 2 with LongtermCurrent 5 and a CT of 100/5 gives 2 × 5 × 20 =
				// 200, which is then multiplied by whatever GetVoltageRatio returns.
				current = calcP.I * magnification * (curveParamMelproS.CTPrimaryCurrent / curveParamMelproS.CTSecondaryCurrent) * curveParamMelproS.GetVoltageRatio();

				// element reports which element sets the time. NONE means neither operates at this
				// multiple, for example multiple 1 on a curve whose formula returns 0 there, with
				// the instantaneous pickup not yet reached.
				time = calcP.GetTime(out element);
				if (element != ClsCalcPointData.ProtectiveElement.NONE)
				{
					// At the first operating sample, only an instantaneous start draws a vertical
					// line from C_MAXIMUM_TIME down to zero time at that current. A long-term
					// start simply begins with its own point.
					if (prevElement == ClsCalcPointData.ProtectiveElement.NONE)
					{
						if (element == ClsCalcPointData.ProtectiveElement.INST)
						{
							pointList.Add(new ClsPoint(decimal.ToDouble(current), C_MAXIMUM_TIME));
							pointList.Add(new ClsPoint(decimal.ToDouble(current), C_MINIMUM_TIME));
						}
					}
					else
					{
						// Once the instantaneous element has operated, a later sample whose
						// rounded long-term time falls below the instantaneous time is still
						// plotted at the instantaneous time. Resetting element keeps prevElement
						// at INST, so the curve does not dip under it at higher current.
						if ((prevElement == ClsCalcPointData.ProtectiveElement.INST) && (element == ClsCalcPointData.ProtectiveElement.LTD))
						{
							time = calcP.InstTime;
							element = ClsCalcPointData.ProtectiveElement.INST;
						}

						// On a change from long-term to instantaneous, three points are plotted at
						// this same current to form a vertical step. The first is the unrounded
						// long-term time from GetTime(prevElement), the second is zero time, and
						// the third is the instantaneous time added below.
						if (prevElement != element)
						{
							prevTime = calcP.GetTime(prevElement);
							pointList.Add(new ClsPoint(decimal.ToDouble(current), decimal.ToDouble(prevTime)));
							if (element == ClsCalcPointData.ProtectiveElement.INST)
							{
								pointList.Add(new ClsPoint(decimal.ToDouble(current), C_MINIMUM_TIME));
							}
						}
					}
					pointList.Add(new ClsPoint(decimal.ToDouble(current), decimal.ToDouble(time)));

					// prevElement changes only on operating samples, so NONE samples in between do
					// not affect how the next step is drawn.
					prevElement = element;
					prevTime = time;
				}
			}

			// element still holds the result of the largest multiple, so the horizontal tail at
			// the last time is drawn only when that final sample operates.
			if (element != ClsCalcPointData.ProtectiveElement.NONE)
			{
				// Example: a last current of 12,000 extends the tail to 40,000, while a last
				// current of 50,000, already past that edge, extends it to 1,000,000.
				if (current < C_RIGHT_END_CURRENT)
				{
					current = C_RIGHT_END_CURRENT;
				}
				else
				{
					//999999が限界値なので1,000,000で設定
					current = 1000000;
				}
				pointList.Add(new ClsPoint(decimal.ToDouble(current), decimal.ToDouble(time)));
			}

			return pointList;
		}

		/// <summary>
		/// 動作時間の取得
		/// </summary>
		/// <param name="curveParamMelproS"></param>
		/// <param name="calcPointList"></param>
		/// <returns></returns>
		private List<ClsCalcPointData> GetOperatingTime(ClsCurveParamMelproS curveParamMelproS, List<decimal> calcPointList)
		{
			// Pairs each multiple with the operating times of both elements. A time left at 0
			// means that element does not operate there, which ClsCalcPointData.GetTime relies on
			// when choosing the element.
			List<ClsCalcPointData> pointDataList = new List<ClsCalcPointData>();
			decimal instCurrent = 0;

			foreach (decimal current in calcPointList)
			{
				ClsCalcPointData newData = new ClsCalcPointData(current);
				// Long-term times are computed only when a long-term pickup is set; the curve type
				// string selects the formula and the time multiplier scales it.
				if (curveParamMelproS.LongtermCurrent != 0)
				{
					newData.LongtermTime = GetLongtermOperatingTime(curveParamMelproS.TimeCurveType, curveParamMelproS.OperationTimeMultiplier, current);
				}

				if (curveParamMelproS.InstCurrent != 0)
				{
					if (curveParamMelproS.LongtermCurrent != 0)
					{
						// The instantaneous pickup is expressed in the same multiples as the
						// samples. Example: InstCurrent 30 with LongtermCurrent 5 gives 6, so
						// samples at 6 and above get C_INST_TIME. SetInstCalcPoint adds this same
						// quotient as a sample, so the element starts exactly on a sample.
						instCurrent = curveParamMelproS.InstCurrent / curveParamMelproS.LongtermCurrent;
					}
					else
					{
						instCurrent = curveParamMelproS.InstCurrent;
					}

					// The comparison is inclusive, so the sample equal to the pickup already
					// operates instantaneously.
					if (current >= instCurrent)
					{
						newData.InstTime = C_INST_TIME;
					}
				}

				pointDataList.Add(newData);
			}

			return pointDataList;
		}

		/// <summary>
		/// 特性算出ポイント(反限時)の設定
		/// </summary>
		/// <param name="curveParamMelproS"></param>
		/// <returns></returns>
		private List<decimal> SetLongtermCalcPoint(ClsCurveParamMelproS curveParamMelproS)
		{
			// Without a long-term pickup there are no long-term samples. Otherwise 29 multiples
			// are produced: 11 packed between 1 and 2, followed by the 18 whole numbers 3 to 20.
			List<decimal> calcPointList = new List<decimal>();
			if (curveParamMelproS.LongtermCurrent != 0)
			{
				// Squaring the step crowds samples toward multiple 1, where the formulas divide by
				// a term that vanishes: 1, 1.01, 1.04, 1.09 and so on up to 1.81 and 2. Decimal
				// steps of 0.1 add exactly, so the loop does reach 1.0.
				for (decimal current = 0; current <= 1M; current += 0.1M)
				{
					calcPointList.Add(1M + (current * current));
				}

				// There is no sample between 2 and 3. The upper bound of 20 matches the range
				// GetTimeToI accepts.
				for (decimal current = 3; current <= 20; current += 1)
				{
					calcPointList.Add(current);
				}
			}
			return calcPointList;
		}

		/// <summary>
		/// 特性算出ポイント(定限時)の設定
		/// </summary>
		/// <param name="curveParamMelproS"></param>
		/// <param name="calcPointList"></param>
		/// <returns></returns>
		private List<decimal> SetInstCalcPoint(ClsCurveParamMelproS curveParamMelproS, List<decimal> calcPointList)
		{
			// Adds up to two samples marking where the instantaneous element comes in, so
			// SetCurveData can place the step exactly there rather than between grid points.
			List<decimal> instCalcPointList = new List<decimal>();
			decimal work = 0;
			decimal longTerm = curveParamMelproS.LongtermCurrent;

			// A zero instantaneous pickup yields no extra samples.
			if (curveParamMelproS.InstCurrent == 0)
			{
				return instCalcPointList;
			}

			// Without a long-term pickup the instantaneous pickup itself becomes the multiple,
			// matching the divisor used in GetOperatingTime.
			if (longTerm == 0)
			{
				longTerm = 1m;
			}

			work = curveParamMelproS.InstCurrent / longTerm;
			// Decimal equality ignores scale, so for example 6.0 matches an existing 6 and is not
			// added twice.
			if (!calcPointList.Contains(work))
			{
				instCalcPointList.Add(work);
			}

			// The second sample is the multiple at which the long-term curve itself reaches the
			// 0.04 s instantaneous time. GetTimeToI returns 0 when that multiple lies outside 1 to
			// 20 or the curve cannot be inverted, and then nothing is added.
			work = GetTimeToI(curveParamMelproS.TimeCurveType, curveParamMelproS.OperationTimeMultiplier, C_INST_TIME);
			if ((work != 0) && (!calcPointList.Contains(work)))
			{
				instCalcPointList.Add(work);
			}

			return instCalcPointList;
		}

		/// <summary>
		/// 反限時動作時間の取得
		/// </summary>
		/// <param name="curveType">曲線定数</param>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="magnificationCurrent">電流倍数</param>
		/// <returns>動作時間</returns>
		private decimal GetLongtermOperatingTime(string curveType, decimal magnificationTime, decimal magnificationCurrent)
		{
			//種別毎に動作時間を取得する
			decimal operatingTime = 0;

			// A curve type string matching no case leaves 0, which the rest of the code treats as
			// the long-term element not operating.
			switch (curveType)
			{
				case "NI01":
					operatingTime = CalcNI01(magnificationTime, magnificationCurrent);
					break;
				case "VI01":
					operatingTime = CalcVI01(magnificationTime, magnificationCurrent);
					break;
				case "EI01":
					operatingTime = CalcEI01(magnificationTime, magnificationCurrent);
					break;
				case "LI01":
					operatingTime = CalcLI01(magnificationTime, magnificationCurrent);
					break;
				case "DT01":
					operatingTime = CalcDT01(magnificationTime, magnificationCurrent);
					break;
				case "NI11":
					operatingTime = CalcNI11(magnificationTime, magnificationCurrent);
					break;
				case "EI11":
					operatingTime = CalcEI11(magnificationTime, magnificationCurrent);
					break;
				case "EI12":
					operatingTime = CalcEI12(magnificationTime, magnificationCurrent);
					break;
				case "NI21":
					operatingTime = CalcNI21(magnificationTime, magnificationCurrent);
					break;
				case "VI21":
					operatingTime = CalcVI21(magnificationTime, magnificationCurrent);
					break;
				case "LI21":
					operatingTime = CalcLI21(magnificationTime, magnificationCurrent);
					break;
				case "MI31":
					operatingTime = CalcMI31(magnificationTime, magnificationCurrent);
					break;
				case "NI31":
					operatingTime = CalcNI31(magnificationTime, magnificationCurrent);
					break;
				case "VI31":
					operatingTime = CalcVI31(magnificationTime, magnificationCurrent);
					break;
				case "EI31":
					operatingTime = CalcEI31(magnificationTime, magnificationCurrent);
					break;
			}

			//算出した結果が0未満なら計算範囲外なので0にする
			if (C_LOCKED_VALUE > operatingTime)
			{
				// A negative time, such as an inverse formula evaluated at a multiple below 1, is
				// raised to 0, so it also counts as not operating.
				operatingTime = 0;
			}

			return operatingTime;
		}

		#region 反限時曲線計算用メソッド
		/// <summary>
		///  NI01曲線の動作時間を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="magnificationCurrent">電流倍数</param>
		/// <returns>NI01動作時間</returns>
		private decimal CalcNI01(decimal magnificationTime, decimal magnificationCurrent)
		{
			// The formula is 0.14 / (M^0.02 − 1) × TM/10, with the power taken from
			// ClsCalculation.Pow. Multiple 1 is skipped and returns 0; any exception is logged and
			// also gives 0.
			decimal returnValue = 0;
			try
			{
				//［電流倍数=1］計算範囲外
				if (magnificationCurrent != 1)
				{
					returnValue = 0.14m / (ClsCalculation.Pow(magnificationCurrent, 0.02m) - 1) * (magnificationTime / 10);
				}
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  VI01曲線の動作時間を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="magnificationCurrent">電流倍数</param>
		/// <returns>VI01動作時間</returns>
		private decimal CalcVI01(decimal magnificationTime, decimal magnificationCurrent)
		{
			// Example: multiple 2 with time multiplier 10 gives 13.5 / 1 × 1 = 13.5 s, and
			// multiple 11 gives 1.35 s.
			decimal returnValue = 0;
			try
			{
				//［電流倍数=1］計算範囲外
				if (magnificationCurrent != 1)
				{
					returnValue = 13.5m / (magnificationCurrent - 1) * (magnificationTime / 10);
				}
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  EI01曲線の動作時間を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="magnificationCurrent">電流倍数</param>
		/// <returns>EI01動作時間</returns>
		private decimal CalcEI01(decimal magnificationTime, decimal magnificationCurrent)
		{
			// Uses the same structure as VI01 but with the multiple raised to 2 through
			// ClsCalculation.Pow; ReCalcEI01 undoes this with exponent 0.5.
			decimal returnValue = 0;
			try
			{
				//［電流倍数=1］計算範囲外
				if (magnificationCurrent != 1)
				{
					returnValue = 80 / (ClsCalculation.Pow(magnificationCurrent, 2) - 1) * (magnificationTime / 10);
				}
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  LI01曲線の動作時間を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="magnificationCurrent">電流倍数</param>
		/// <returns>LI01動作時間</returns>
		private decimal CalcLI01(decimal magnificationTime, decimal magnificationCurrent)
		{
			// Example: multiple 3 with time multiplier 5 gives 54 / 2 × 0.5 = 13.5 s.
			decimal returnValue = 0;
			try
			{
				//［電流倍数=1］計算範囲外
				if (magnificationCurrent != 1)
				{
					returnValue = 54 / (magnificationCurrent - 1) * (magnificationTime / 10);
				}
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  DT01曲線の動作時間を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="magnificationCurrent">電流倍数</param>
		/// <returns>DT01動作時間</returns>
		private decimal CalcDT01(decimal magnificationTime, decimal magnificationCurrent)
		{
			// The current multiple is ignored, so every operating sample gets the same time, 2 s
			// at time multiplier 10, and ReCalcDT01 cannot recover a current from it.
			decimal returnValue = 0;
			try
			{
				returnValue = 2m * (magnificationTime / 10);
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  NI11曲線の動作時間を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="magnificationCurrent">電流倍数</param>
		/// <returns>NI11動作時間</returns>
		private decimal CalcNI11(decimal magnificationTime, decimal magnificationCurrent)
		{
			// The NI01 shape with a smaller coefficient plus a constant 0.114 added before
			// scaling; ReCalcNI11 subtracts that constant back out of the time.
			decimal returnValue = 0;
			try
			{
				//［電流倍数=1］計算範囲外
				if (magnificationCurrent != 1)
				{
					//特性式（設計時方向）
					returnValue = (0.0515m / (ClsCalculation.Pow(magnificationCurrent, 0.02m) - 1) + 0.114m) * (magnificationTime / 10);
				}
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  EI11曲線の動作時間を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="magnificationCurrent">電流倍数</param>
		/// <returns>EI11動作時間</returns>
		private decimal CalcEI11(decimal magnificationTime, decimal magnificationCurrent)
		{
			// Adds 0.491 to the squared-multiple term; ReCalcEI11 removes it from the time before
			// inverting.
			decimal returnValue = 0;
			try
			{
				//［電流倍数=1］計算範囲外
				if (magnificationCurrent != 1)
				{
					returnValue = (19.61m / (ClsCalculation.Pow(magnificationCurrent, 2) - 1) + 0.491m) * (magnificationTime / 10);
				}
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  EI12曲線の動作時間を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="magnificationCurrent">電流倍数</param>
		/// <returns>EI12動作時間</returns>
		private decimal CalcEI12(decimal magnificationTime, decimal magnificationCurrent)
		{
			// Adds 0.1217 to the squared-multiple term; ReCalcEI12 removes it from the time before
			// inverting.
			decimal returnValue = 0;
			try
			{
				//［電流倍数=1］計算範囲外
				if (magnificationCurrent != 1)
				{
					returnValue = (28.2m / (ClsCalculation.Pow(magnificationCurrent, 2) - 1) + 0.1217m) * (magnificationTime / 10);
				}
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  NI21曲線の動作時間を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="magnificationCurrent">電流倍数</param>
		/// <returns>NI21動作時間</returns>
		private decimal CalcNI21(decimal magnificationTime, decimal magnificationCurrent)
		{
			// Uses exponent 0.4 with a 1.2 s offset; ReCalcNI21 uses exponent 2.5, the reciprocal
			// of 0.4.
			decimal returnValue = 0;
			try
			{
				//［電流倍数=1］計算範囲外
				if (magnificationCurrent != 1)
				{
					//特性式（設計時方向）
					returnValue = (2.4m / (ClsCalculation.Pow(magnificationCurrent, 0.4m) - 1) + 1.2m) * (magnificationTime / 10);
				}
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  VI21曲線の動作時間を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="magnificationCurrent">電流倍数</param>
		/// <returns>VI21動作時間</returns>
		private decimal CalcVI21(decimal magnificationTime, decimal magnificationCurrent)
		{
			// Example: multiple 5 with time multiplier 10 gives 16 / 4 + 0.4 = 4.4 s.
			decimal returnValue = 0;
			try
			{
				//［電流倍数=1］計算範囲外
				if (magnificationCurrent != 1)
				{
					returnValue = (16m / (magnificationCurrent - 1) + 0.4m) * (magnificationTime / 10);
				}
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  LI21曲線の動作時間を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="magnificationCurrent">電流倍数</param>
		/// <returns>LI21動作時間</returns>
		private decimal CalcLI21(decimal magnificationTime, decimal magnificationCurrent)
		{
			// Example: multiple 4 with time multiplier 10 gives 60 / 3 = 20 s.
			decimal returnValue = 0;
			try
			{
				//［電流倍数=1］計算範囲外
				if (magnificationCurrent != 1)
				{
					returnValue = 60 / (magnificationCurrent - 1) * (magnificationTime / 10);
				}
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  MI31曲線の動作時間を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="magnificationCurrent">電流倍数</param>
		/// <returns>MI31動作時間</returns>
		private decimal CalcMI31(decimal magnificationTime, decimal magnificationCurrent)
		{
			// The four 31-series curves share one rational formula in CalcXX31 and differ only in
			// their five constants. CalcXX31 takes the current multiple first and the time
			// multiplier second, the reverse of this method's parameters.
			decimal returnValue = 0;
			try
			{
				returnValue = CalcXX31(magnificationCurrent,
										magnificationTime,
										C_MI31_CONST_A,
										C_MI31_CONST_B,
										C_MI31_CONST_C,
										C_MI31_CONST_D,
										C_MI31_CONST_E);
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  NI31曲線の動作時間を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="magnificationCurrent">電流倍数</param>
		/// <returns>NI31動作時間</returns>
		private decimal CalcNI31(decimal magnificationTime, decimal magnificationCurrent)
		{
			// Same formula with the NI31 constants; exceptions are logged and give 0.
			decimal returnValue = 0;
			try
			{
				returnValue = CalcXX31(magnificationCurrent,
										magnificationTime,
										C_NI31_CONST_A,
										C_NI31_CONST_B,
										C_NI31_CONST_C,
										C_NI31_CONST_D,
										C_NI31_CONST_E);
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  VI31曲線の動作時間を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="magnificationCurrent">電流倍数</param>
		/// <returns>VI31動作時間</returns>
		private decimal CalcVI31(decimal magnificationTime, decimal magnificationCurrent)
		{
			// Same formula with the VI31 constants; exceptions are logged and give 0.
			decimal returnValue = 0;
			try
			{
				returnValue = CalcXX31(magnificationCurrent,
										magnificationTime,
										C_VI31_CONST_A,
										C_VI31_CONST_B,
										C_VI31_CONST_C,
										C_VI31_CONST_D,
										C_VI31_CONST_E);
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  EI31曲線の動作時間を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="magnificationCurrent">電流倍数</param>
		/// <returns>EI31動作時間</returns>
		private decimal CalcEI31(decimal magnificationTime, decimal magnificationCurrent)
		{
			// Same formula with the EI31 constants; exceptions are logged and give 0.
			decimal returnValue = 0;
			try
			{
				returnValue = CalcXX31(magnificationCurrent,
										magnificationTime,
										C_EI31_CONST_A,
										C_EI31_CONST_B,
										C_EI31_CONST_C,
										C_EI31_CONST_D,
										C_EI31_CONST_E);
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}
		#endregion

		#region 定限時曲線計算用メソッド
		/// <summary>
		///  業務時間に応じて電流値を算出
		/// </summary>
		/// <param name="curveType">曲線定数</param>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="operatingTime">業務時間</param>
		/// <returns>
		///  指定された業務時間を満たす最小となる電流値を算出します
		/// </returns>
		private decimal GetTimeToI(string curveType, decimal magnificationTime, decimal operatingTime)
		{
			// Inverse of GetLongtermOperatingTime: for a given time it returns the current
			// multiple at which the selected long-term curve reaches it. A curve type matching no
			// case leaves 0.
			decimal current = 0.0m;

			switch (curveType)
			{
				case "NI01":
					current = ReCalcNI01(magnificationTime, operatingTime);
					break;
				case "VI01":
					current = ReCalcVI01(magnificationTime, operatingTime);
					break;
				case "EI01":
					current = ReCalcEI01(magnificationTime, operatingTime);
					break;
				case "LI01":
					current = ReCalcLI01(magnificationTime, operatingTime);
					break;
				case "DT01":
					current = ReCalcDT01(magnificationTime, operatingTime);
					break;
				case "NI11":
					current = ReCalcNI11(magnificationTime, operatingTime);
					break;
				case "EI11":
					current = ReCalcEI11(magnificationTime, operatingTime);
					break;
				case "EI12":
					current = ReCalcEI12(magnificationTime, operatingTime);
					break;
				case "NI21":
					current = ReCalcNI21(magnificationTime, operatingTime);
					break;
				case "VI21":
					current = ReCalcVI21(magnificationTime, operatingTime);
					break;
				case "LI21":
					current = ReCalcLI21(magnificationTime, operatingTime);
					break;
				case "MI31":
					current = ReCalcMI31(magnificationTime, operatingTime);
					break;
				case "NI31":
					current = ReCalcNI31(magnificationTime, operatingTime);
					break;
				case "VI31":
					current = ReCalcVI31(magnificationTime, operatingTime);
					break;
				case "EI31":
					current = ReCalcEI31(magnificationTime, operatingTime);
					break;
			}

			//算出した結果が1未満または20超なら計算範囲外なので0にする
			if ((1m > current) || (20m < current))
			{
				// Results outside 1 to 20 become 0, as do the 0 of an unmatched type, a logged
				// failure or DT01; SetInstCalcPoint reads 0 as no sample to add.
				current = 0;
			}

			return current;
		}

		/// <summary>
		///  NI01曲線の動作時間の倍数を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="operatingTime">動作時間[sec]</param>
		/// <returns>NI01動作時間</returns>
		private decimal ReCalcNI01(decimal magnificationTime, decimal operatingTime)
		{
			decimal returnValue = 0;
			try
			{
				// Solves 0.14 / (M^0.02 − 1) × TM/10 = t for M: the bracket plus 1 gives M^0.02,
				// and exponent 50 undoes the 0.02. A zero time throws, which is logged and gives
				// 0.
				returnValue = ClsCalculation.Pow(
								0.14m / (operatingTime) * (magnificationTime / 10) + 1, 50);
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  VI01曲線の動作時間の倍数を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="operatingTime">動作時間[sec]</param>
		/// <returns>VI01動作時間</returns>
		private decimal ReCalcVI01(decimal magnificationTime, decimal operatingTime)
		{
			decimal returnValue = 0;
			try
			{
				// Example: 0.04 s at time multiplier 1 gives 13.5 / 0.04 × 0.1 + 1 = 34.75, which
				// GetTimeToI then turns into 0 as above 20.
				returnValue = 13.5m / (operatingTime) * (magnificationTime / 10) + 1;
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  EI01曲線の動作時間の倍数を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="operatingTime">動作時間[sec]</param>
		/// <returns>EI01動作時間</returns>
		private decimal ReCalcEI01(decimal magnificationTime, decimal operatingTime)
		{
			decimal returnValue = 0;
			try
			{
				// Exponent 0.5 reverses the power of 2 used in CalcEI01.
				returnValue = ClsCalculation.Pow(
								80 / (operatingTime) * (magnificationTime / 10) + 1, 0.5m);
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  LI01曲線の動作時間の倍数を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="operatingTime">動作時間[sec]</param>
		/// <returns>LI01動作時間</returns>
		private decimal ReCalcLI01(decimal magnificationTime, decimal operatingTime)
		{
			decimal returnValue = 0;
			try
			{
				// Example: 0.04 s at time multiplier 0.1 gives 54 / 0.04 × 0.01 + 1 = 14.5.
				returnValue = 54 / (operatingTime) * (magnificationTime / 10) + 1;
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  DT01曲線の動作時間の倍数を算出します。
		///  （定限時に逆算不可）
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="operatingTime">動作時間[sec]</param>
		/// <returns>DT01動作時間</returns>
		private decimal ReCalcDT01(decimal magnificationTime, decimal operatingTime)
		{
			// Always 0 because the DT01 time does not depend on current, so GetTimeToI returns 0
			// and no extra sample is added.
			return decimal.Zero;
		}

		/// <summary>
		///  NI11曲線の動作時間の倍数を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="operatingTime">動作時間[sec]</param>
		/// <returns>NI11動作時間</returns>
		private decimal ReCalcNI11(decimal magnificationTime, decimal operatingTime)
		{
			decimal returnValue = 0;

			try
			{
				// The 0.114 offset is removed from the time before the NI01-style inversion. A
				// time of exactly 0.114 divides by zero, which is logged and gives 0.
				returnValue = ClsCalculation.Pow(
								0.0515m / (operatingTime - 0.114m) * (magnificationTime / 10) + 1, 50);
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  EI11曲線の動作時間の倍数を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="operatingTime">動作時間[sec]</param>
		/// <returns>EI11動作時間</returns>
		private decimal ReCalcEI11(decimal magnificationTime, decimal operatingTime)
		{
			decimal returnValue = 0;

			try
			{
				// Subtracts the 0.491 offset added by CalcEI11, then applies exponent 0.5.
				returnValue = ClsCalculation.Pow(
								19.61m / (operatingTime - 0.491m) * (magnificationTime / 10) + 1
								, 0.5m);
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  EI12曲線の動作時間の倍数を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="operatingTime">動作時間[sec]</param>
		/// <returns>EI12動作時間</returns>
		private decimal ReCalcEI12(decimal magnificationTime, decimal operatingTime)
		{
			decimal returnValue = 0;

			try
			{
				// Subtracts the 0.1217 offset added by CalcEI12, then applies exponent 0.5.
				returnValue = ClsCalculation.Pow(
								28.2m / (operatingTime - 0.1217m) * (magnificationTime / 10) + 1
								, 0.5m);
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  NI21曲線の動作時間の倍数を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="operatingTime">動作時間[sec]</param>
		/// <returns>NI21動作時間</returns>
		private decimal ReCalcNI21(decimal magnificationTime, decimal operatingTime)
		{
			decimal returnValue = 0;

			try
			{
				// Removes the 1.2 s offset, then raises the result to 2.5 to undo the 0.4 exponent
				// of CalcNI21.
				returnValue = ClsCalculation.Pow(
								2.4m / (operatingTime - 1.2m) * (magnificationTime / 10) + 1
								, 2.5m);
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  VI21曲線の動作時間の倍数を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="operatingTime">動作時間[sec]</param>
		/// <returns>VI21動作時間</returns>
		private decimal ReCalcVI21(decimal magnificationTime, decimal operatingTime)
		{
			decimal returnValue = 0;

			try
			{
				// Example: 4.4 s at time multiplier 10 gives 16 / 4 + 1 = 5, reversing the
				// CalcVI21 example.
				returnValue = 16m / (operatingTime - 0.4m) * (magnificationTime / 10) + 1;
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  LI21曲線の動作時間の倍数を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="operatingTime">動作時間[sec]</param>
		/// <returns>LI21動作時間</returns>
		private decimal ReCalcLI21(decimal magnificationTime, decimal operatingTime)
		{
			decimal returnValue = 0;

			try
			{
				// Example: 20 s at time multiplier 10 gives 60 / 20 + 1 = 4, matching CalcLI21 at
				// multiple 4.
				returnValue = 60 / operatingTime * (magnificationTime / 10) + 1;
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  MI31曲線の動作時間の倍数を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="operatingTime">動作時間[sec]</param>
		/// <returns>MI31動作時間</returns>
		private decimal ReCalcMI31(decimal magnificationTime, decimal operatingTime)
		{
			decimal returnValue = 0;

			try
			{
				// ReCalcXX31 takes the time first and the time multiplier second.
				returnValue = ReCalcXX31(operatingTime,
										magnificationTime,
										C_MI31_CONST_A,
										C_MI31_CONST_B,
										C_MI31_CONST_C,
										C_MI31_CONST_D,
										C_MI31_CONST_E);
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  NI31曲線の動作時間の倍数を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="operatingTime">動作時間[sec]</param>
		/// <returns>NI31動作時間</returns>
		private decimal ReCalcNI31(decimal magnificationTime, decimal operatingTime)
		{
			decimal returnValue = 0;

			try
			{
				// Inverts with the NI31 constants; exceptions are logged and give 0.
				returnValue = ReCalcXX31(operatingTime,
										magnificationTime,
										C_NI31_CONST_A,
										C_NI31_CONST_B,
										C_NI31_CONST_C,
										C_NI31_CONST_D,
										C_NI31_CONST_E);
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  VI31曲線の動作時間の倍数を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="operatingTime">動作時間[sec]</param>
		/// <returns>VI31動作時間</returns>
		private decimal ReCalcVI31(decimal magnificationTime, decimal operatingTime)
		{
			decimal returnValue = 0;

			try
			{
				// Inverts with the VI31 constants; exceptions are logged and give 0.
				returnValue = ReCalcXX31(operatingTime,
										magnificationTime,
										C_VI31_CONST_A,
										C_VI31_CONST_B,
										C_VI31_CONST_C,
										C_VI31_CONST_D,
										C_VI31_CONST_E);
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>
		///  EI31曲線の動作時間の倍数を算出します。
		/// </summary>
		/// <param name="magnificationTime">時間倍数</param>
		/// <param name="operatingTime">動作時間[sec]</param>
		/// <returns>EI31動作時間</returns>
		private decimal ReCalcEI31(decimal magnificationTime, decimal operatingTime)
		{
			decimal returnValue = 0;

			try
			{
				// Inverts with the EI31 constants; exceptions are logged and give 0.
				returnValue = ReCalcXX31(operatingTime,
										magnificationTime,
										C_EI31_CONST_A,
										C_EI31_CONST_B,
										C_EI31_CONST_C,
										C_EI31_CONST_D,
										C_EI31_CONST_E);
			}
			catch (Exception err)
			{
				ClsLogger.Error(err);
			}
			return returnValue;
		}

		/// <summary>式より電流倍数を算出．</summary>
		/// <param name="time">時間（=動作時間[sec]）。</param>
		/// <param name="paramM">時間倍数（可変値）。</param>
		/// <param name="paramA">MIT定数A。</param>
		/// <param name="paramB">MIT定数B。</param>
		/// <param name="paramC">MIT定数C。</param>
		/// <param name="paramD">MIT定数D。</param>
		/// <param name="paramE">MIT定数E。</param>
		/// <returns>動作電流I[A]（可変値）。</returns>
		/// <remarks>
		///   time = paramM、iが戻り値に相当
		/// </remarks>
		private decimal ReCalcXX31(
									decimal time
									, decimal paramM
									, decimal paramA
									, decimal paramB
									, decimal paramC
									, decimal paramD
									, decimal paramE)
		{
			// Inverts CalcXX31. Writing t/M = A + B/x + D/x² + E/x³ with x = I − C, multiplying by
			// x³ and expanding gives the monic cubic I³ + pI² + qI + r = 0, whose coefficients are
			// coefP, coefQ and coefR.
			decimal returnValue = 0;

			decimal ratio = time / paramM;
			// Each coefficient is divided by ratio − A, so a time equal to A × M divides by zero;
			// the calling ReCalc method logs this and returns 0.
			decimal coefP = (-3.0m * ratio * paramC + 3.0m * paramA * paramC - paramB) / (ratio - paramA);
			decimal coefQ = (3.0m * ratio * ClsCalculation.Pow(paramC, 2) - 3.0m * paramA * ClsCalculation.Pow(paramC, 2)
							+ 2.0m * paramB * paramC - paramD) / (ratio - paramA);
			decimal coefR = (-1.0m * ratio * ClsCalculation.Pow(paramC, 3.0m) + paramA * ClsCalculation.Pow(paramC, 3)
							- paramB * ClsCalculation.Pow(paramC, 2) + paramD * paramC - paramE) / (ratio - paramA);
			// This is Cardano's method. halfQ and thirdP are the q/2 and p/3 terms of the
			// depressed cubic, and a non-negative discriminant gives the one real root as the sum
			// of two cube roots minus p/3.
			decimal halfQ = (27.0m * coefR + 2.0m * ClsCalculation.Pow(coefP, 3) - 9.0m * coefP * coefQ) / 54.0m;
			decimal thirdP = (3.0m * coefQ - ClsCalculation.Pow(coefP, 2)) / 9.0m;
			decimal discriminant = ClsCalculation.Pow(halfQ, 2) + ClsCalculation.Pow(thirdP, 3);
			// For a negative discriminant nRoot returns 0 here; the branch below then replaces the
			// whole result.
			decimal sqrtDiscriminant = nRoot(discriminant, 2);
			decimal work = -1.0m * halfQ;
			decimal sum = work + sqrtDiscriminant;
			decimal cubeRootPlus = nRoot(sum, 3);
			work = -1.0m * halfQ - sqrtDiscriminant;
			decimal cubeRootMinus = nRoot(work, 3);
			// The constant is one third, undoing the shift that removed the squared term.
			decimal shift = 0.3333333333333333333333333333m * coefP;
			returnValue = cubeRootPlus + cubeRootMinus - shift;

			// A negative discriminant means three real roots, which the closed form above cannot
			// choose between, so the multiple is found by scanning instead.
			if (discriminant < 0)
			{
				returnValue = 0;
				// Scans down from 20 in steps of 0.005, keeping the last multiple whose forward
				// time does not exceed the target and stopping at the first that does. Example: if
				// 7.995 is the first to exceed it, the result is 8.0. If 20 already exceeds it the
				// result stays 0, and 1.0 itself is never tested.
				for (decimal step = 20.0m; step > 1.0m; step -= 0.005m)
				{
					if (CalcXX31(step, paramM, paramA, paramB, paramC, paramD, paramE) > time)
					{
						break;
					}

					returnValue = step;
				}
			}

			return returnValue;
		}

		/// <summary>
		/// CalcMI31、CalcNI31、CalcVI31、CalcEI31での計算に使用
		/// </summary>
		/// <param name="currentI"></param>
		/// <param name="paramM"></param>
		/// <param name="paramA"></param>
		/// <param name="paramB"></param>
		/// <param name="paramC"></param>
		/// <param name="paramD"></param>
		/// <param name="paramE"></param>
		/// <returns></returns>
		private decimal CalcXX31(
									decimal currentI
									, decimal paramM
									, decimal paramA
									, decimal paramB
									, decimal paramC
									, decimal paramD
									, decimal paramE)
		{
			// Evaluates M × (A + B/x + D/x² + E/x³) where x is the multiple minus C, returning 0
			// at the pole x = 0. Example: MI31 at multiple 2 and M 1 gives x = 1.2 and 0.1735 +
			// 0.5659 − 0.0556 + 0.0736 ≈ 0.757 s.
			decimal ret = 0;
			decimal refCal = (currentI - paramC);

			if (refCal != 0)
			{
				ret = paramM * (paramA
								+ (paramB / refCal)
								+ (paramD / ClsCalculation.Pow(refCal, 2))
								+ (paramE / ClsCalculation.Pow(refCal, 3)));
			}

			return ret;
		}

		/// <summary>
		///  ルート計算
		/// </summary>
		/// <param name="x">値</param>
		/// <param name="y">指数</param>
		/// <returns>
		///  ルート計算の値を返します
		/// </returns>
		private decimal nRoot(decimal x, decimal y)
		{
			// Takes the y-th root through double Math.Pow, so the result has only double
			// precision. A negative x keeps its sign only for odd y, so nRoot(−8, 3) is about −2;
			// for even y a negative x gives 0.
			decimal returnValue = 0;

			if (x < 0)
			{
				if (y % 2 != 0)
				{
					returnValue = -(decimal)Math.Pow((double)Math.Abs(x), 1d / (double)y);
				}
			}
			else
			{
				returnValue = (decimal)Math.Pow((double)x, 1d / (double)y);
			}

			return returnValue;
		}
		#endregion

		/// <summary>
		/// 計算用クラス
		/// </summary>
		internal class ClsCalcPointData
		{
			/// <summary>
			/// 動作する保護要素
			/// </summary>
			public enum ProtectiveElement
			{
				/// <summary>
				/// Neither element operates at this sample, and SetCurveData skips it.
				/// </summary>
				NONE,
				/// <summary>
				/// The long-term element sets the time.
				/// </summary>
				LTD,
				/// <summary>
				/// The instantaneous element sets the time.
				/// </summary>
				INST,
			}

			/// <summary>
			/// Current multiple of the long-term setting, or of 1 when none is set; SetCurveData
			/// scales it to primary current.
			/// </summary>
			public decimal I { get; set; }

			/// <summary>
			/// Long-term operating time in seconds; 0 means the element does not operate at this
			/// multiple.
			/// </summary>
			public decimal LongtermTime { get; set; }

			/// <summary>
			/// Either 0 or C_INST_TIME, the latter once the multiple reaches the instantaneous
			/// pickup.
			/// </summary>
			public decimal InstTime { get; set; }

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="i"></param>
			public ClsCalcPointData(decimal i)
			{
				// Both times start at 0, so each element counts as not operating until
				// GetOperatingTime sets its time.
				I = i;
				LongtermTime = 0;
				InstTime = 0;
			}

			/// <summary>
			/// 実際の動作時間の取得
			/// </summary>
			/// <param name="element">動作する保護要素</param>
			/// <returns></returns>
			public decimal GetTime(out ProtectiveElement element)
			{
				// Picks the faster element. The long-term time is rounded to three decimals away
				// from zero before comparing, and a tie goes to the instantaneous element.
				// Example: 0.0354 rounds to 0.035 and beats 0.04, giving LTD, while 0.0404 rounds
				// to 0.040 and ties, giving INST.
				decimal returnValue = 0;
				element = ProtectiveElement.NONE;

				if (LongtermTime != 0)
				{
					returnValue = decimal.Round(LongtermTime, 3, MidpointRounding.AwayFromZero);
					element = ProtectiveElement.LTD;
				}

				if (InstTime != 0)
				{
					// returnValue is still 0 when no long-term time exists, so the instantaneous
					// time then stands alone.
					if ((returnValue == 0) || (returnValue >= InstTime))
					{
						returnValue = InstTime;
						element = ProtectiveElement.INST;
					}
				}

				return returnValue;
			}

			/// <summary>
			/// 要素別の動作時間の取得
			/// </summary>
			/// <param name="element"></param>
			/// <returns></returns>
			public decimal GetTime(ProtectiveElement element)
			{
				// Returns the stored time unrounded, unlike the other overload, and returns 0 for
				// NONE; SetCurveData uses it to plot the long-term time at a step.
				decimal returnValue = 0;

				switch (element)
				{
					case ProtectiveElement.LTD:
						returnValue = LongtermTime;
						break;
					case ProtectiveElement.INST:
						returnValue = InstTime;
						break;
				}

				return returnValue;
			}
		}
	}
}
