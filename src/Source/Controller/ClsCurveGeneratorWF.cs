/*
 * Builds the WF time-current point list from a thermal curve computed by GetTLD plus short-time
 * and instantaneous steps. The thermal part is sampled in two loops of nine points each. Each
 * thermal point is kept only if it lies at or left of the pickup current tmp and at or above the
 * time threshold tmp2, so tmp and tmp2 act as a clipping window, and tmp2 is tightened partway
 * through. After the thermal part come the short-time steps, the MIN zero-time end and the MAX
 * instantaneous band. Errors are recorded in mResult and the partial list is returned.
 */
using System;
using System.Collections.Generic;
using TelroVia.Source.Common;

namespace TelroVia.Source.Controller
{
    /// <summary>
    /// カーブ生成クラス(WF)
    /// </summary>
    public class ClsCurveGeneratorWF : ClsCurveGenerator
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="curveParam">参照モデル</param>
        public ClsCurveGeneratorWF(ClsCurveParams curveParam)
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
            ClsCurveParamWF param = curveParam as ClsCurveParamWF;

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
                decimal tmp = 0;
                decimal tmp2 = 0;

				// Ir is the reference current passed to GetTLD and the multiplier for Isd and Ii
				// below; the thermal x values use GetIr(true) instead.
				decimal Ir = param.GetIn(false) * param.GetIr(false);

                // 熱動素子曲線開始X出力
				x = param.GetIn(false) * param.GetIr(true);
                y = 10000;
                AddCurveData(x, y, curveData);

                // 熱動素子曲線開始Y出力(TLD=TL)
				x = param.GetIn(false) * param.GetIr(true);
                // This point is computed now but added only after tmp and tmp2 exist, because it
                // must pass the window check.
                y = GetTLD(x, Ir, param.GetA(), param.GetTL(type, x));

                // 短限時・瞬時特性 特性開始点Xを求める
                if (param.GetIsd(true) < param.GetIi(true))
                {
                    // tmp is the lower pickup, Isd or Ii, times Ir; no thermal point to the right
                    // of it is plotted.
                    tmp = Ir * param.GetIsd(true);
                }
                else
                {
                    tmp = Ir * param.GetIi(true);
                }
                // tmp2 starts as the TL value at the start current, so samples must take at least
                // that long to be kept.
                tmp2 = param.GetTL(type, x);
                if (x <= tmp && tmp2 <= y)
                {
                    AddCurveData(x, y, curveData);
                }

                // 素子外特性 熱動-電子式の過渡部分
                for (decimal t = 0.1M; t < 1.0M; t += 0.1M)
                {
                    // x moves from the start current toward 4 times it along 1+3t²: t 0.1 gives
                    // 1.03, t 0.5 gives 1.75 and t 0.9 gives 3.43 times the start; decimal steps
                    // make t run exactly 0.1 to 0.9.
                    x = param.GetIn(false) * param.GetIr(true) * (1 + (4 - 1) * ClsCalculation.Squaring(t));
					y = GetTLD(x, Ir, param.GetA(), param.GetTL(type, x));

                    if (x <= tmp && tmp2 <= y)
                    {
                        AddCurveData(x, y, curveData);
                    }
                }

                // 短限時・瞬時特性 素子外特性 電子式の動作開始点
                x = param.Get4Ir();
                // This point takes x from Get4Ir and y from TL at that current, not from GetTLD.
                y = param.GetTL(type, x);
                // tmp2 is raised to the short-time floor (Tsd, or 1.8225*Tsd with I2T) when Isd is
                // the lower pickup, or to MaxInstTime otherwise, which tightens the window for the
                // remaining samples.
                if (param.GetIsd(true) < param.GetIi(true))
                {
                    if (param.I2T.Equals("1"))
                    {
                        tmp2 = param.GetTsd(type) * ClsCalculation.Squaring(1.35M);
                    }
                    else
                    {
                        tmp2 = param.GetTsd(type);
                    }
                }
                else
                {
                    tmp2 = param.MaxInstTime;
                }
                if (x <= tmp && tmp2 <= y)
                {
                    AddCurveData(x, y, curveData);
                }

                // 素子外特性過渡部分
				for (decimal t = 0.1M; t < 1.0M; t += 0.1M)
                {
					// The second sweep runs from 4 times the start current toward Isd times it
					// along 4+(Isd-4)t²; with Isd 10, t 0.5 gives 5.5 times.
					x = param.GetIn(false) * param.GetIr(true) * (4 + (param.GetIsd(true) - 4) * ClsCalculation.Squaring(t));
					y = GetTLD(x, Ir, param.GetA(), param.GetTL(type, x));

					if (x <= tmp && tmp2 <= y)
                    {
                        AddCurveData(x, y, curveData);
                    }
                }

                // 素子外特性 開始点
                x = tmp;
                // The last thermal point sits at tmp itself, so x<=tmp always holds and only the
                // time check can drop it.
                y = GetTLD(x, Ir, param.GetA(), param.GetTL(type, x));

                if (x <= tmp && tmp2 <= y)
                {
                    AddCurveData(x, y, curveData);
                }

                // 短限時・瞬時特性　素子外特性－定格10倍電流
                if (param.GetIsd(true) < param.GetIi(true))
                {
                    if (param.I2T.Equals("1"))
                    {
                        // 素子外特性-短限時定限最大点(真横)
                        y = param.GetTsd(type) * ClsCalculation.Squaring(1.35M);
                        // The step starts at x = tmp, which here equals Ir*Isd because Isd is the
                        // lower pickup.
                        AddCurveData(x, y, curveData);

                        // 素子外特性-短限時定限最小点(斜め)
                        x = Ir * Math.Min(param.GetIsd(true) * 1.35M, param.GetIi(true));
                        y = param.GetTsd(type);
                        AddCurveData(x, y, curveData);
                    }
                    else
                    {
                        y = param.GetTsd(type);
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
                    // InstMcr "0" adds the knee 1.2*MaxInstTime at Ii, then MaxInstTime at 1.2*Ii
                    // up to the capped breaking capacity; otherwise the band stays flat at Tsd.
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
                // Errors from GetTLD or the getters end here, and the points gathered so far are
                // returned.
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
        /// <param name="paramA">A特性</param>
        /// <param name="paramTL">TL</param>
        private decimal GetTLD(decimal current, decimal ratedCurrent, decimal paramA, decimal paramTL)
        {
			decimal tld = 0;
            try
            {
                // The time is TL*(K^A-1)/((I/(1.1155*Ir))^A-1), with K the fixed constant and A
                // from GetA; Math.Pow works in double, so values pass through double and back to
                // decimal. A current of exactly 1.1155 times the reference makes l zero, and the
                // division throws, is logged and is rethrown.
                decimal h = (decimal)Math.Pow(3.5858359480053785, (double)paramA) - 1;
                decimal l = (decimal)Math.Pow((double)(current / ((decimal)1.1155 * ratedCurrent)), (double)paramA) - 1;
                tld = paramTL * h / l;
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
