/*
 * Builds the WSV time-current point list. When I6T is "1", the thermal part follows a sixth-power
 * law (GetTL2D) up to the current where it crosses the square law (GetTLD); GetILD finds that
 * crossing. Generate first derives two pickup currents, In from Isd on the rated current and
 * InstIr from Ii on either the rated or the CT current, and later points are placed relative to
 * the smaller of the two. The instantaneous band for MAX and NONE is always the knee shape, with
 * no InstMcr switch. Errors are caught into mResult and the partial list is returned.
 */
using System;
using System.Collections.Generic;
using TelroVia.Source.Common;

namespace TelroVia.Source.Controller
{
    /// <summary>
    /// カーブ生成クラス(WSV)
    /// </summary>
    public class ClsCurveGeneratorWSV : ClsCurveGenerator
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="curveParam">参照モデル</param>
        public ClsCurveGeneratorWSV(ClsCurveParams curveParam)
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
            ClsCurveParamWSV param = curveParam as ClsCurveParamWSV;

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

                // In holds the short-time pickup, GetIn(false) times GetIsd(true).
                decimal In = param.GetIn(false) * param.GetIsd(true);
                decimal InstIr;
                // InstIr14 "1" bases the instantaneous pickup on GetIn; any other value uses
                // GetInCT.
                if (param.InstIr14.Equals("1"))
                {
                    InstIr = param.GetIn(false) * param.GetIi(true);
                }
                else
                {
                    InstIr = param.GetInCT() * param.GetIi(true);
                }
                decimal I = param.GetIn(false);

                // 熱動素子 開始点×軸
                x = I * param.GetIr(true); // 初期値は1.05*I
                y = 10000;
				AddCurveData(x, y, curveData);

				// 熱動素子動作時間Y値の演算例
                // S(こんなに)=I/(ld*Ir*I) 　開始点のX軸の値
                // Y(こんなになる)=2/S
                // 素子外特性のYに代入
				x = I * param.GetIr(true);	// 初期値は1.05*I
                // With I6T on, a start current at or below the crossing uses the sixth-power curve
                // and a higher one the square curve.
                if (param.I6T.Equals("1"))
                {
                    decimal yLD = GetILD(I, param.GetTL(false), param.GetTL2(false));// 動作曲線の交点
                    if (x <= yLD)
                    {
                        y = GetTL2D(x, I, param.GetTL2(true));
                    }
                    else
                    {
                        y = GetTLD(x, I, param.GetTL(true));
                    }
                }
                else
                {
                    y = GetTLD(x, I, param.GetTL(true));
                }
                AddCurveData(x, y, curveData);

                // 2.1.2　熱動素子6T修正特性（交点が電子式Long-Time動作より小さい場合）
                if (param.I6T.Equals("1"))
                {
                    // This plots the crossing of the 6T and square curves. It is plotted only
                    // below the short-time pickup, as in the WWS curve.
                    x = GetILD(I, param.GetTL(false), param.GetTL2(false));
                    // The crossing is plotted only if it lies at or below the lower pickup, so the
                    // sixth-power segment stops before the electronic start.
                    if (x <= Math.Min(In, InstIr))
                    {
                        y = GetTL2D(x, I, param.GetTL2(true));
                        AddCurveData(x, y, curveData);
                    }
                }

                // 2.1.3　熱動素子6Tなし特性（標準位置）
                if (In < InstIr)
                {
                    // The corner is at the lower of the short-time and instantaneous pickups.
                    x = In;
                }
                else
                {
                    x = InstIr;
                }
                y = GetTLD(x, I, param.GetTL(true));
                if (param.I2T.Equals("1"))
                {
                    // 1.5 squared is 2.25, so with I2T the floor is 2.25*Tsd.
                    y1 = param.GetTsd(type) * ClsCalculation.Squaring(1.5M);
                }
                else
                {
                    y1 = param.GetTsd(type);
                }
				// These two lines leave y1 as the smaller and y as the larger of thermal time and
				// floor; for thermal 3 and floor 0.45, y1 is 0.45 and y is 3, and y1 later starts
				// the short-time step.
				y1 = Math.Min(y, y1);
				y = Math.Max(y, y1);
                AddCurveData(x, y, curveData);

                // 動作時間短縮技術特性
                if (In < InstIr)
                {
                    // 電子式の動作開始点
                    if (param.I2T.Equals("1"))
                    {
                        x = In;
						// Taking the larger of y1 and Tsd keeps the step start from going below
						// Tsd when the thermal time was lower.
						y = Math.Max(y1, param.GetTsd(type));
                        AddCurveData(x, y, curveData);
                        // The I2T slope ends at 1.5 times In, clipped to InstIr.
                        x = Math.Min(In * 1.5M, InstIr);
                        y = param.GetTsd(type);
                        AddCurveData(x, y, curveData);
                    }
                    else
                    {
                        x = In;
                        y = param.GetTsd(type);
                        AddCurveData(x, y, curveData);
                    }
					// 電子式の動作終了点
                    x = InstIr;
                    // The flat short-time step ends at the instantaneous pickup.
                    y = param.GetTsd(type);
                    AddCurveData(x, y, curveData);
                }

                // 9.特性ポイントの表出決定終点
                if (type == ClsCurveParams.CurveTypes.NONE
                    || type == ClsCurveParams.CurveTypes.MIN)
                {
                    // MIN and NONE drop to zero time at the instantaneous pickup.
                    x = InstIr;
                    y = 0;
                    AddCurveData(x, y, curveData);
                }

                // 10.瞬時特性
                if (type == ClsCurveParams.CurveTypes.NONE
                    || type == ClsCurveParams.CurveTypes.MAX)
                {
                    // 1.2*MaxInstTime at InstIr, MaxInstTime at 1.2*InstIr, then flat to the
                    // breaking capacity capped at 1000000.
                    x = InstIr;
                    y = param.MaxInstTime * 1.2M;
                    AddCurveData(x, y, curveData);
                    x = InstIr * 1.2M;
                    y = param.MaxInstTime;
                    AddCurveData(x, y, curveData);
                    x = Math.Min(curveParam.GetBreakingCapacity(), 1000000);
                    y = param.MaxInstTime;
                    AddCurveData(x, y, curveData);
                }
            }
            catch (Exception ex)
            {
                // Errors from the helpers arrive here after being logged; the points added so far
                // are returned.
                mResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CURVE_CALC;
                mResult.Message = ex.Message;
            }

            return curveData;
        }

        /// <summary>
        /// 動作電流算出
        /// </summary>
        /// <param name="ratedCurrent">定格電流</param>
        /// <param name="paramTL">TL</param>
        /// <param name="paramTL2">TL2</param>
        private decimal GetILD(decimal ratedCurrent, decimal paramTL, decimal paramTL2)
        {
            decimal il = 0;
            try
            {
                // Solves TL*(2/r)² = TL2*(1.25/r)⁶ for the current ratio r, working in percent;
                // with TL equal to TL2, r is about 0.988, so the crossing is 0.988*I. A zero TL
                // makes the division throw.
                decimal h = paramTL2 * ClsCalculation.Power(125M, 6);
                decimal l = paramTL * ClsCalculation.Power(200, 2);
                il = (decimal)Math.Pow((double)(h / l), 0.25) * (ratedCurrent / 100);
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
                throw;
            }
            return il;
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

        /// <summary>
        /// 動作時間計算(TL2、WSVは1.25)
        /// </summary>
        /// <param name="current">電流値</param>
        /// <param name="ratedCurrent">定格電流</param>
        /// <param name="paramTL2">TL</param>
        private decimal GetTL2D(decimal current, decimal ratedCurrent, decimal paramTL2)
        {
            decimal tld = 0;
            try
            {
                decimal s = 1.25M / (current / ratedCurrent);
                tld = (decimal)(paramTL2 * ClsCalculation.Power(s, 6));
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
