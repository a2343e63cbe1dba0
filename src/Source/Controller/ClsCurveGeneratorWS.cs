/*
 * Builds the WS time-current point list, using Ir = GetIn(false)*GetIr(false) as base current and
 * GetTLD for the square-law thermal time. Generate checks the parameter type and calls SetFactor
 * with the curve type. It then appends a 10000 s start point, the thermal point, and a corner at
 * the lower of the Isd and Ii pickups whose time is at least the short-time floor. The short-time
 * steps follow when Isd is below Ii, and finally the MIN zero-time end and/or the MAX
 * instantaneous band. Errors in the calculation are stored in mResult, and the points built so far
 * are returned.
 */
using System;
using System.Collections.Generic;
using TelroVia.Source.Common;

namespace TelroVia.Source.Controller
{
    /// <summary>
    /// カーブ生成クラス(WS)
    /// </summary>
    public class ClsCurveGeneratorWS : ClsCurveGenerator
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="curveParam">参照モデル</param>
        public ClsCurveGeneratorWS(ClsCurveParams curveParam)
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
            ClsCurveParamWS param = curveParam as ClsCurveParamWS;

            if (param == null)
            {
                mResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
                return curveData;
            }

			param.SetFactor(type);
            try
            {
                decimal x = 0;
                decimal y = 0;
                decimal y1 = 0;

                // For GetIn 400 and GetIr 0.5 the base is 200, and every x below is a multiple of
                // it.
                decimal Ir = param.GetIn(false) * param.GetIr(false);

                //// 熱動素子曲線開始X出力
                // 1.05Ir、値は10,000
				x = Ir * param.GetIu(true);
                y = 10000;
                AddCurveData(x, y, curveData);

                // 熱動素子曲線開始Y出力(TLD=TL)
				x = Ir * param.GetIu(true);
				// x uses GetIu(true) while the GetTLD reference uses GetIu(false), so the two Iu
				// settings fix where on the square law the curve starts.
				y = GetTLD(x, Ir * param.GetIu(false), param.GetTL(true));
                AddCurveData(x, y, curveData);

                // 短限時・瞬時 素子外特性定格電流Xを求める
                if (param.GetIsd(true) < param.GetIi(true))
                {
                    // The corner is at the lower pickup; with Isd 8 and Ii 12 it is 8*Ir.
                    x = Ir * param.GetIsd(true);
                }
                else
                {
                    x = Ir * param.GetIi(true);
                }

                // 短限時・瞬時 素子外特性定格電流Yを求める
                y = GetTLD(x, Ir * param.GetIu(false), param.GetTL(true));
                if (param.I2T.Equals("1"))
                {
                    // 1.35 squared is 1.8225, so with I2T the floor y1 is 1.8225*Tsd.
                    y1 = param.GetTsd(type) * ClsCalculation.Squaring(1.35M);
                }
                else
                {
                    y1 = param.GetTsd(type);
                }

                // A thermal time shorter than the floor is raised to it; y1 is kept for the flat
                // step below.
                y = Math.Max(y, y1);

                AddCurveData(x, y, curveData);

                // 短限時・瞬時 素子外特性生成
				if (param.GetIsd(true) < param.GetIi(true))
				{
					x = Ir * param.GetIsd(true);
					if (param.I2T.Equals("1"))
					{
						// 素子外特性-短限時定限最大点(真横)
						y = param.GetTsd(type) * ClsCalculation.Squaring(1.35M);
						AddCurveData(x, y, curveData);

						// 素子外特性-短限時定限最小点(斜め)
						x = Ir * Math.Min(param.GetIsd(true) * 1.35M, param.GetIi(true));
						y = param.GetTsd(type);
						AddCurveData(x, y, curveData);
					}
					else
					{
						// Without I2T, y1 equals Tsd, so this flat point repeats the corner's
						// floor time.
						y = y1;
						AddCurveData(x, y, curveData);
					}

					// 素子外特性-短限時定限点
					x = Ir * param.GetIi(true);
					y = param.GetTsd(type);
					AddCurveData(x, y, curveData);
				}

				// 素子外特性-終了点
				if (type == ClsCurveParams.CurveTypes.NONE
					|| type == ClsCurveParams.CurveTypes.MIN)
				{
					// MIN and NONE close the curve at zero time at the instantaneous pickup.
					x = Ir * param.GetIi(true);
					y = 0;
					AddCurveData(x, y, curveData);
				}

				// 瞬時特性曲線生成
				if (type == ClsCurveParams.CurveTypes.NONE
					|| type == ClsCurveParams.CurveTypes.MAX)
				{
					// InstMcr "0" adds the knee 1.2*MaxInstTime at Ii, MaxInstTime at 1.2*Ii, then
					// flat to the breaking capacity capped at 1000000; other values stay at Tsd.
					if (param.InstMcr.Equals("0"))
					{
						x = Ir * param.GetIi(true);
						y = param.MaxInstTime * 1.2M;
						AddCurveData(x, y, curveData);
						x = Ir * param.GetIi(true) * 1.2M;
						y = param.MaxInstTime;
						AddCurveData(x, y, curveData);
						x = Math.Min(curveParam.GetBreakingCapacity(), 1000000);
						y = param.MaxInstTime;
						AddCurveData(x, y, curveData);
					}
					else
					{
						x = Ir * param.GetIi(true);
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
				// The failure code and message go to mResult, and the partial list is still
				// returned.
				mResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CURVE_CALC;
				mResult.Message = ex.Message;
			}

			return curveData;
        }

        /// <summary>
        /// 動作時間計算
        /// </summary>
        /// <param name="current">電流値</param>
        /// <param name="ratedCurrent">定格電流</param>
        /// <param name="paramTL">TL</param>
        private decimal GetTLD(decimal current, decimal ratedCurrent, decimal paramTL)
        {
            decimal tld = 0;
            try
            {
                // Square law: at twice the reference current the time is TL, at four times it is
                // TL/4; a zero current throws, is logged and is rethrown.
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
