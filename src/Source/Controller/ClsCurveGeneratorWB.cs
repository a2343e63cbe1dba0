using System;
using System.Collections.Generic;
using TelroVia.Source.Common;

namespace TelroVia.Source.Controller
{
    /// <summary>
    /// カーブ生成クラス(WB)
    /// </summary>
    public class ClsCurveGeneratorWB : ClsCurveGenerator
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="curveParam">参照モデル</param>
       public ClsCurveGeneratorWB(ClsCurveParams curveParam)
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
			ClsCurveParamWB param = curveParam as ClsCurveParamWB;

			if (param == null)
			{
				mResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
				return curveData;
			}

			// When InstMcr is "1", no curve is produced and the result code is left unchanged.
			if (param.InstMcr.Equals("1"))
			{
				return curveData; 
			}

			param.SetFactor(type);
			try
			{
				decimal x = 0;
				decimal y = 0;
				// Every point sits at the instantaneous pickup In*Ir*Ii(true); the only variation
				// is the time band.
				decimal IDMIN = param.GetIn(false);

				// STEP 1: Plot [Instantaneous Pickup Current X, 10,000 seconds]
				x = IDMIN * param.GetIr(false) * param.GetIi(true);
				y = 10000;

				AddCurveData(x, y, curveData);

				// The lower band drops straight to 0 s at the pickup.
				if (type == ClsCurveParams.CurveTypes.NONE
					|| type == ClsCurveParams.CurveTypes.MIN)
				{
					// STEP 2: Plot [Instantaneous Pickup Current X, 0 seconds]
					x = IDMIN * param.GetIr(false) * param.GetIi(true);
					y = 0;
					AddCurveData(x, y, curveData);
				}

				// The upper band steps from 1.2 times MaxInstTime down to MaxInstTime at 1.2 times
				// the pickup, then runs flat to the breaking capacity, capped at 1,000,000.
				if (type == ClsCurveParams.CurveTypes.NONE
					|| type == ClsCurveParams.CurveTypes.MAX)
				{
					// STEP 3: Plot [Instantaneous Pickup Current X, Max Instantaneous Time * 1.2 sec]
					x = IDMIN * param.GetIr(false) * param.GetIi(true);
					y = param.MaxInstTime * 1.2M;
					AddCurveData(x, y, curveData);

					// STEP 3: Plot [1.2x Instantaneous Pickup Current X, Max Instantaneous Time]
					x = IDMIN * param.GetIr(false) * param.GetIi(true) * 1.2M;
					y = param.MaxInstTime;
					AddCurveData(x, y, curveData);

					// STEP 3: Plot [Breaking Capacity X, Max Instantaneous Time]
					x = Math.Min(curveParam.GetBreakingCapacity(), 1000000);
					y = param.MaxInstTime;
					AddCurveData(x, y, curveData);
				}
			}
			catch (Exception ex)
			{
				mResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CURVE_CALC;
				mResult.Message = ex.Message;
			}

            return curveData;
        }
	}
}
