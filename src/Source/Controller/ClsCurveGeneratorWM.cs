/*
 * Builds the WM time-current point list from a thermal long-time curve, a short-time or
 * instantaneous corner, the short-time steps and the MIN or MAX tail. Generate accepts only
 * ClsCurveParamWM and calls SetFactor with the curve type. It uses the plain GetIn(false) as base
 * current, scaled by GetIL for the thermal part and by Isd or Ii for the rest. GetTLD gives the
 * thermal time from the current relative to IL times that base. Exceptions inside the calculation
 * set the failure code in mResult, and the partial list is still returned.
 */
using System;
using System.Collections.Generic;
using TelroVia.Source.Common;

namespace TelroVia.Source.Controller
{
    /// <summary>
    /// カーブ生成クラス(WM)
    /// </summary>
    public class ClsCurveGeneratorWM : ClsCurveGenerator
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="curveParam">参照モデル</param>
        public ClsCurveGeneratorWM(ClsCurveParams curveParam)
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
            ClsCurveParamWM param = curveParam as ClsCurveParamWM;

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

                // In is not multiplied by Ir here; every x below is a multiple of GetIn(false).
                decimal In = param.GetIn(false);

                // 熱動素子-1.05I　動作電流より素子外特性を生成
                // デフォルトx:1.05倍定格電流の電流値、y:10,000秒
				x = In * param.GetIL(true);
                y = 10000;
                AddCurveData(x, y, curveData);

                // 熱動素子-LongTime特性より素子外特性を生成
				x = In * param.GetIL(true);
				// GetTLD divides by In*IL, so at x = In*IL the ratio is 1 and the time is TL*1.2²,
				// that is 1.44*TL.
				y = GetTLD(x, In, param.GetIL(true), param.GetTL(true));
                AddCurveData(x, y, curveData);

                // 短時限・瞬時特性のYの演算*1＝mcrで定格10倍と瞬時設定の小さいほう
                // ここまではMCCBのカーブ生成ロジックと同じ
                if (param.GetIsd(true) < param.GetIi(true))
                {
                    // With Isd below Ii the corner is at Isd and its floor y1 is the short-time
                    // time; otherwise the corner is at Ii and the floor is MaxInstTime.
                    x = In * param.GetIsd(true);

                    if (param.I2T.Equals("1"))
                    {
                        // 1.35 squared is 1.8225, so the I2T floor is 1.8225*Tsd.
                        y1 = param.GetTsd(type) * ClsCalculation.Squaring(1.35M);
                    }
                    else
                    {
                        y1 = param.GetTsd(type);
                    }
                }
                else
                {
                    x = In * param.GetIi(true);
                    y1 = param.MaxInstTime;
                }
                y = GetTLD(x, In, param.GetIL(true), param.GetTL(true));
                // The corner keeps the larger of the thermal time and the floor; for Isd 10 and IL
                // 1 the thermal time is TL*0.0144, and the floor wins whenever it is larger.
                y = Math.Max(y, y1);
                AddCurveData(x, y, curveData);

                // 短時限・瞬時特性　10前後に素子外特性－定格10倍電流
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
                        // Without I2T a single flat point at Tsd marks the short-time pickup.
                        y = param.GetTsd(type);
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
                    // MIN and NONE drop to zero time at the instantaneous pickup.
                    x = In * param.GetIi(true);
                    y = 0;
                    AddCurveData(x, y, curveData);
                }

                // 瞬時特性曲線生成
                if (type == ClsCurveParams.CurveTypes.NONE
                    || type == ClsCurveParams.CurveTypes.MAX)
                {
                    // InstMcr "0" draws the knee from 1.2*MaxInstTime at Ii to MaxInstTime at
                    // 1.2*Ii and on to the breaking capacity capped at 1000000; other values stay
                    // flat at Tsd.
                    if (param.InstMcr == "0")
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
                // Any exception in the steps above ends point generation here; the points added so
                // far are kept.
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
        /// <param name="paramIL">IL</param>
        /// <param name="paramTL">TL</param>
        private decimal GetTLD(decimal current, decimal ratedCurrent, decimal paramIL, decimal paramTL)
        {
			decimal tld = 0;
            try
            {
                // s is 1.2 divided by the current over In*IL; at 2*In*IL, s is 0.6 and the time is
                // 0.36*TL. A zero current throws; the error is logged and rethrown.
                decimal s = (decimal)1.2 / (current / (ratedCurrent * paramIL));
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
