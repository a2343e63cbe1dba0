using System.Collections.Generic;
using TelroVia.Source.Common;

namespace TelroVia.Source.Controller
{
    /// <summary>
    /// Holds the lower, standard and upper curves, which are computed once in the constructor.
    /// Subclasses override Generate to supply the points.
    /// </summary>
    public class ClsCurveGenerator
    {
        /// <summary>
        /// 時間の最小値
        /// </summary>
        protected static readonly decimal C_MIN_TIME = decimal.Zero;
        /// <summary>
        /// 時間の最大値
        /// </summary>
        protected static readonly decimal C_MAX_TIME = new decimal(10000);
        /// <summary>
        /// 電流の最大値
        /// </summary>
        protected static readonly decimal C_MAX_CURRENT = new decimal(1000000);
        /// <summary>
        /// 熱動式面取り調整値
        /// </summary>
        protected static readonly decimal C_T2I_CHAMFER_PARAM = new decimal(1.35);
        /// <summary>
        /// 熱動式面取り調整値(WSV大)
        /// </summary>
        protected static readonly decimal C_T2I_CHAMFER_PARAM_WSV = new decimal(1.5);
        /// <summary>
        /// 熱動式面取り調整値(WWS大)
        /// </summary>
        protected static readonly decimal C_T2I_CHAMFER_PARAM_WWS = new decimal(1.5);
        /// <summary>
        /// 電磁式面取り調整値
        /// </summary>
        protected static readonly decimal C_INST_CHAMFER_PARAM = new decimal(1.2);
        /// <summary>
        /// 自乗の値
        /// </summary>
        protected static readonly decimal C_SQUARE_EXPONENT = new decimal(2);

        /// <summary>
        /// 生成処理結果
        /// </summary>
        protected ClsResult mResult;

        /// <summary>
        /// 特性標準値情報
        /// </summary>
        protected List<ClsPoint> mCenterData;

        /// <summary>
        /// 特性下限値情報
        /// </summary>
        protected List<ClsPoint> mLowerData;

        /// <summary>
        /// 特性上限値情報
        /// </summary>
        protected List<ClsPoint> mUpperData;

        /// <summary>
        /// 特性情報生成実行結果取得
        /// </summary>
        public ClsResult Result { get { return mResult; } }

        /// <summary>
        /// 特性情報取得
        /// </summary>
        /// <param name="curveParam">特性生成パラメータ</param>
        public ClsCurveGenerator(ClsCurveParams curveParam)
        {
            // This must come before the Generate calls, because overrides write error codes into
            // mResult. All three calls share one result, so an error from any bound stays
            // recorded.
            mResult = new ClsResult();

            // 特性情報の標準値/下限値/上限値
            mLowerData = this.Generate(curveParam, ClsCurveParams.CurveTypes.MIN);
            // Generate is virtual and runs from the base constructor. Derived-class field
            // initializers have already run by then, but the body of the derived constructor has
            // not.
            mCenterData = this.Generate(curveParam, ClsCurveParams.CurveTypes.MID);
            mUpperData = this.Generate(curveParam, ClsCurveParams.CurveTypes.MAX);
        }

        /// <summary>
        /// 特性標準値情報取得
        /// </summary>
        /// <returns>特性標準値情報</returns>
        public List<ClsPoint> GetCenterData()
        {
            // Returns the stored list itself. A caller that modifies it changes what later callers
            // see.
            return this.mCenterData;
        }

        /// <summary>
        /// 特性下限値情報取得
        /// </summary>
        /// <returns>特性下限値情報</returns>
        public List<ClsPoint> GetLowerData()
        {
            return this.mLowerData;
        }

        /// <summary>
        /// 特性上限値情報取得
        /// </summary>
        /// <returns>特性上限値情報</returns>
        public List<ClsPoint> GetUpperData()
        {
            return this.mUpperData;
        }

        /// <summary>
        /// 特性情報生成
        /// </summary>
        /// <param name="curveParam">特性情報生成パラメータ</param>
        /// <param name="type">特性情報生成タイプ(MID:標準値,MIN:下限値,MAX:上限値)</param>
        /// <returns>特性情報</returns>
        protected virtual List<ClsPoint> Generate(ClsCurveParams curveParam, ClsCurveParams.CurveTypes type)
        {
            // The base version yields an empty curve, so an unspecialised generator reports three
            // empty lists and leaves the result untouched.
            return new List<ClsPoint>();
        }

        /// <summary>
        /// 特性情報ポイント追加
        /// </summary>
        /// <param name="current">電流</param>
        /// <param name="time">時間</param>
        /// <param name="curveData">特性情報</param>
        protected void AddCurveData(decimal current, decimal time, List<ClsPoint> curveData)
        {
            // The values are narrowed to double at this point. Any precision beyond double is lost
            // here, not during the decimal arithmetic above.
            curveData.Add(new ClsPoint(decimal.ToDouble(current), decimal.ToDouble(time)));
        }
    }
}
