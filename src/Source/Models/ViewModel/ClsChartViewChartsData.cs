/*
 * Holds the points of one chart's three lines, upper, center and lower, each created empty by the
 * constructor so callers can add points straight away.
 */
using TelroVia.Source.Common;
using System.Collections.Generic;

namespace TelroVia.Source.Models.ViewModel
{
    /// <summary>
    /// Modelチャートビューデータ格納クラス
    /// </summary>
    public class ClsChartViewChartsData
    {
        /// <summary>
        /// 上層線データ
        /// </summary>
        public List<ClsPoint> UpperLine
        {
            get;
            set;
        }
        /// <summary>
        /// 中心線データ
        /// </summary>
        public List<ClsPoint> CenterLine
        {
            get;
            set;
        }
        /// <summary>
        /// 下層線データ
        /// </summary>
        public List<ClsPoint> LowerLine
        {
            get;
            set;
        }

        /// <summary>
        ///コンストラクタ 
        /// </summary>
        public ClsChartViewChartsData()
        {
            // The lists start empty rather than null, but the public setters accept any list, so
            // assigning null later removes that guarantee.
            UpperLine = new List<ClsPoint>();
            CenterLine = new List<ClsPoint>();
            LowerLine = new List<ClsPoint>();
        }
    }
}
