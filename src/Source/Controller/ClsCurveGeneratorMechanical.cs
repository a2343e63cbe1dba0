/*
 * Builds one characteristic curve per tolerance band from a table of tabulated current/time
 * strings. The base constructor calls Generate for MIN, MID and MAX in turn. Each call walks
 * McbCurveData in row order, picks that band's time column, parses current and time as decimals,
 * scales only the current by the voltage ratio and appends the point.
 */
using System.Collections.Generic;
using TelroVia.Source.Common;

namespace TelroVia.Source.Controller
{
    public class ClsCurveGeneratorMechanical : ClsCurveGenerator
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="curveParam">特性パラメータ</param>
        public ClsCurveGeneratorMechanical(ClsCurveParams curveParam)
            : base(curveParam)
        {
        }

        /// <summary>
        /// 特性情報生成
        /// </summary>
        /// <param name="curveParam">特性情報生成パラメータ</param>
        /// <param name="type">特性情報生成タイプ(MID:標準値,MIN:下限値,MAX:上限値)</param>
        /// <returns>特性情報</returns>
        protected override List<ClsPoint> Generate(ClsCurveParams curveParam, ClsCurveParams.CurveTypes type)
        {
            List<ClsPoint> curve = new List<ClsPoint>();

            // 入力チェック
            if (curveParam == null || curveParam.McbCurveData == null)
            {
                // 引数にnullが指定された場合
                mResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
                // The base constructor hits this on all three calls, so every curve stays empty
                // and the invalid-parameter code is written to the shared result each time.
                return curve;
            }

            // 電流・時間データを取得する
            foreach (var data in curveParam.McbCurveData)
            {
                string selectTime = string.Empty;

                // 指定タイプによって取得する値を修正
                switch (type)
                {
                    case ClsCurveParams.CurveTypes.MIN: // 下限値
                        selectTime = data.MinTime;
                        break;
                    case ClsCurveParams.CurveTypes.MAX: // 上限値
                        selectTime = data.MaxTime;
                        break;
                    case ClsCurveParams.CurveTypes.MID: // 標準値
                    // NONE equals MID, and any other value also lands here and reads MidTime.
                    default:
                        selectTime = data.MidTime;
                        break;
                }

                decimal current = decimal.Zero;
                decimal time = decimal.Zero;

                // A row is skipped without error if either string fails to parse. Example: Current
                // "100" with rated voltage 200 and basis voltage 100 gives a point at current 200,
                // with the time unchanged.
                if (decimal.TryParse(data.Current, out current)
                    && decimal.TryParse(selectTime, out time))
                {
                    // 定格電圧比変換
                    current *= curveParam.GetVoltageRatio();
                    // 特性のポイント情報作成
                    AddCurveData(current, time, curve);
                }
            }

            return curve;
        }
    }
}
