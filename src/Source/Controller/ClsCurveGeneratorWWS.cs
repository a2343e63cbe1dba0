/*
 * Builds the WWS time-current point list. Its thermal part always joins a sixth-power curve
 * (GetTL2D) below a crossing current from GetILD to a square-law curve (GetTLD) above it, and then
 * steps to the short-time and instantaneous pickups. Generate derives In from Isd on the rated
 * current and InCT from Ii on the CT current, places the electronic start at the smaller of the
 * two, and adds the short-time slope only when In is below InCT. MIN and NONE drop to zero time at
 * InCT, and MAX and NONE add the instantaneous knee. Failures go to mResult, and the partial list
 * is returned.
 */
using System;
using System.Collections.Generic;
using TelroVia.Source.Common;

namespace TelroVia.Source.Controller
{
    /// <summary>
    /// カーブ生成クラス(WWS)
    /// </summary>
    public class ClsCurveGeneratorWWS : ClsCurveGenerator
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="curveParam">参照モデル</param>
		public ClsCurveGeneratorWWS(ClsCurveParams curveParam) : base(curveParam)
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
            ClsCurveParamWWS param = curveParam as ClsCurveParamWWS;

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
                decimal yLD = 0;
                decimal yLD2 = 0;

                // In holds the short-time pickup and InCT the instantaneous pickup on the CT
                // current.
                decimal In = param.GetIn(false) * param.GetIsd(true);
                decimal InCT = param.GetInCT() * param.GetIi(true);
				decimal I = param.GetIn(false);

                // 熱動素子 素子外特性開始出力
				x = I * param.GetIr(true);
				y = 10000;
				AddCurveData(x, y, curveData);

                // 熱動素子(2点目）
				x = I * param.GetIr(true);	// 初期値は1.05*I
                yLD = GetILD(I, param.GetTL(false), param.GetTL2(false));// 動作曲線の交点
				// A start current at or below the crossing takes the sixth-power time; a higher
				// one takes the square-law time.
				if (x <= yLD)
				{
					y = GetTL2D(x, I, param.GetTL2(true));
				}
				else
				{
					y = GetTLD(x, I, param.GetTL(true));
				}

                AddCurveData(x, y, curveData);

                // 熱動Long-Time動作部分(交点がShort-TimeEarding部の始まりより小さい場合)
                x = yLD;
                // The crossing itself is added only if it lies at or below the lower pickup, so
                // the sixth-power segment never passes the electronic start.
                yLD2 = Math.Min(In, InCT);
                if (x <= yLD2)
                {
					y = GetTL2D(x, I, param.GetTL2(true));
                    AddCurveData(x, y, curveData);
                }

                // 電子式の動作開始点
                x = Math.Min(In, InCT);
				// The electronic start always uses the square law, even if it lies below the
				// crossing.
				y = GetTLD(x, I, param.GetTL(true));
                AddCurveData(x, y, curveData);

                // 電子式の動作終了点
                if (In < InCT)
                {
                    x = In;
					// The step starts at 2.25*Tsd (1.5 squared) with no I2T switch and slopes to
					// Tsd at 1.5*In clipped to InCT; for In 1000 and InCT 1200 that point is at
					// 1200.
					y = param.GetTsd(type) * ClsCalculation.Squaring(1.5M);
                    AddCurveData(x, y, curveData);
                    x = Math.Min(In * 1.5M, InCT);
					y = param.GetTsd(type);
                    AddCurveData(x, y, curveData);
                    x = InCT;
					y = param.GetTsd(type);
                    AddCurveData(x, y, curveData);
                }

                // 素子外特性-終了点
                if (type == ClsCurveParams.CurveTypes.NONE
                    || type == ClsCurveParams.CurveTypes.MIN)
                {
                    // MIN and NONE close the curve at zero time at InCT.
                    x = InCT;
					y = 0;
                    AddCurveData(x, y, curveData);
                }

                // 瞬時特性曲線生成
                if (type == ClsCurveParams.CurveTypes.NONE
                    || type == ClsCurveParams.CurveTypes.MAX)
                {
                    // The knee runs from 1.2*MaxInstTime at InCT to MaxInstTime at 1.2*InCT, then
                    // flat to the breaking capacity capped at 1000000.
                    x = InCT;
                    y = param.MaxInstTime * 1.2M;
                    AddCurveData(x, y, curveData);
                    x = InCT * 1.2M;
                    y = param.MaxInstTime;
                    AddCurveData(x, y, curveData);
                    x = Math.Min(curveParam.GetBreakingCapacity(), 1000000);
                    y = param.MaxInstTime;
                    AddCurveData(x, y, curveData);
                }
            }
            catch (Exception ex)
            {
                // Errors rethrown by the helpers end here; the points built so far are returned.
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
				decimal h = paramTL2 * ClsCalculation.Power(125M, 6);
				decimal l = paramTL * ClsCalculation.Power(200, 2);
				// Fourth root of TL2*125⁶/(TL*200²) times I/100 is the current where TL*(2/r)²
				// equals TL2*(1.25/r)⁶; a zero TL throws.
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
        /// 動作時間計算(TL2、WWSは1.25)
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
				tld = paramTL2 * ClsCalculation.Power(s, 6);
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
