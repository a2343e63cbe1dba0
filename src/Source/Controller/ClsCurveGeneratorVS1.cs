/*
 * Builds the time-current points of a VS1 breaker curve, with GetTLD giving the thermal time.
 * Generate turns away any parameter object that is not ClsCurveParamVS1 and calls SetFactor with
 * the curve type. It then appends points in a fixed order: a 10000 s start, the thermal point, a
 * corner at the lower pickup, the short-time steps, and finally the MIN zero-time end and/or the
 * MAX instantaneous band, chosen by type. Failures inside the calculation are stored in the
 * inherited mResult instead of being thrown, and any points added before the failure are still
 * returned.
 */
using System;
using System.Collections.Generic;
using TelroVia.Source.Common;

namespace TelroVia.Source.Controller
{
    /// <summary>
    /// カーブ生成クラス(VS1)
    /// </summary>
    public class ClsCurveGeneratorVS1 : ClsCurveGenerator
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="curveParam">参照モデル</param>
		public ClsCurveGeneratorVS1(ClsCurveParams curveParam)
			: base(curveParam)
		{
		}

        /// <summary>
        /// カーブの生成
        /// </summary>
        /// <param name="curveParam">パラメータモデル</param>
        /// <param name="type">原点</param>
        /// <returns></returns>
		protected override List<ClsPoint> Generate(ClsCurveParams curveParam, ClsCurveParams.CurveTypes type)
		{
			List<ClsPoint> curveData = new List<ClsPoint>();
			ClsCurveParamVS1 param = curveParam as ClsCurveParamVS1;

			if (param == null)
			{
				// A wrong parameter subclass leaves the list empty and sets the invalid-parameter
				// code; nothing is thrown.
				mResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
				return curveData;
			}

			param.SetFactor(type);
			try
			{
				decimal x = 0;
				decimal y = 0;
				decimal tmp = 0;

				// Base current for every x below; for GetIn 100 and GetIr 0.8 it is 80.
				decimal In = param.GetIn(false) * param.GetIr(false);

				// 熱動素子 素子外特性開始X出力
				x = In * param.GetIu(true);
				y = 10000;
				AddCurveData(x, y, curveData);
				// 熱動素子 素子外特性開始Y出力(TLD=TL)
				x = In * param.GetIu(true);
				// The reference passed to GetTLD is In*GetIu(false), while x uses GetIu(true), so
				// the two Iu settings decide where on the square law the curve starts.
				y = GetTLD(x, In * param.GetIu(false), param.GetTL(true));
				AddCurveData(x, y, curveData);

				// 短限時・瞬時 素子外特性定格電流Xを求める
				if (param.GetIsd(true) < param.GetIi(true))
				{
					// The corner sits at the lower pickup, Isd or Ii; with Isd 6 and Ii 10 it is
					// 6*In.
					x = In * param.GetIsd(true);
				}
				else
				{
					x = In * param.GetIi(true);
				}
				// 短限時・瞬時 素子外特性定格電流Yを求める
				y = GetTLD(x, In * param.GetIu(false), param.GetTL(true));
				// With I2T set to "1" the short-time floor is Tsd times 1.35 squared, that is
				// 1.8225*Tsd; otherwise it is Tsd itself.
				if (param.I2T.Equals("1"))
				{
					tmp = param.GetTsd(type) * ClsCalculation.Squaring(1.35M);
				}
				else
				{
					tmp = param.GetTsd(type);
				}

				// The corner time never drops below that floor, so a thermal time shorter than the
				// short-time delay is raised to it.
				y = Math.Max(y, tmp);

				AddCurveData(x, y, curveData);

				// 短限時・瞬時 素子外特性生成
				if (param.GetIsd(true) < param.GetIi(true))
				{
					x = In * param.GetIsd(true);
					if (param.I2T.Equals("1"))
					{
						// 素子外特性-短限時定限最大点(真横)
						y = param.GetTsd(type) * ClsCalculation.Squaring(1.35M);
						AddCurveData(x, y, curveData);

						// 素子外特性-短限時定限最小点(斜め)
						x = In * Math.Min(param.GetIsd(true) * 1.35M, param.GetIi(true));
						y = param.GetTsd(type);
						AddCurveData(x, y, curveData);
					}
					else
					{
						// Without I2T, tmp already equals Tsd, so this is a single flat point.
						y = tmp;
						AddCurveData(x, y, curveData);
					}

					// 素子外特性-短限時定限点
					x = In * param.GetIi(true);
					y = param.GetTsd(type);
					AddCurveData(x, y, curveData);
				}

				// 素子外特性-終了点
				if (type == ClsCurveParams.CurveTypes.NONE
					|| type == ClsCurveParams.CurveTypes.MIN)
				{
					// MIN and NONE drop to zero time at the instantaneous pickup, which closes the
					// lower edge of the band.
					x = In * param.GetIi(true);
					y = 0;
					AddCurveData(x, y, curveData);
				}

				// 瞬時特性曲線生成
				if (type == ClsCurveParams.CurveTypes.NONE
					|| type == ClsCurveParams.CurveTypes.MAX)
				{
					// InstMcr "0" draws a knee: 1.2*MaxInstTime at Ii, MaxInstTime at 1.2*Ii, then
					// flat to the breaking capacity capped at 1000000; any other value runs flat
					// at Tsd.
					if (param.InstMcr.Equals("0"))
					{
						x = In * param.GetIi(true);
						y = param.MaxInstTime * 1.2M;
						AddCurveData(x, y, curveData);
						x = In * param.GetIi(true) * 1.2M;
						y = param.MaxInstTime;
						AddCurveData(x, y, curveData);
						x = Math.Min(curveParam.GetBreakingCapacity(), 1000000);
						y = param.MaxInstTime;
						AddCurveData(x, y, curveData);
					}
					else
					{
						x = In * param.GetIi(true);
						y = param.GetTsd(type);
						AddCurveData(x, y, curveData);
						x = Math.Min(curveParam.GetBreakingCapacity(), 1000000);
						y = param.GetTsd(type);
						AddCurveData(x, y, curveData);
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception, including a divide-by-zero rethrown by GetTLD, is recorded here
				// and the partial list is returned.
				mResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CURVE_CALC;
				mResult.Message = ex.Message;
			}

			return curveData;
        }

        /// <summary>
        /// 動作時間計算(熱動)
        /// </summary>
        /// <param name="current">電流値</param>
        /// <param name="ratedCurrent">定格電流</param>
        /// <param name="paramTL">TL</param>
        private decimal GetTLD(decimal current, decimal ratedCurrent, decimal paramTL)
        {
            decimal tld = 0;
            try
            {
                // The time scales with the square of 2 over the current ratio: at twice the
                // reference s is 1 and the result is TL, at four times s is 0.5 and the result is
                // TL/4. A zero current throws here; the error is logged and rethrown to Generate.
                decimal s = 2 / (current / ratedCurrent);
                tld = paramTL * ClsCalculation.Squaring(s);
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
                throw;
            }
            return tld;
        }
    }
}
