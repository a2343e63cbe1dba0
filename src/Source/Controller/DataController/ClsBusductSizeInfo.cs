#region Namespace
#endregion

namespace TelroVia.Source.Controller.DataController
{
    /// <summary>
    /// BusductのSize情報の格納クラス
    /// </summary>
    public class ClsBusductSizeInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ratedCurrent">ベース電流</param>
        /// <param name="busductSize">バスダクトサイズ</param>
        /// <param name="sectionalArea">断面積</param>
        public ClsBusductSizeInfo(string ratedCurrent, string busductSize, decimal sectionalArea)
        {
            // The rated current is kept as text, exactly as given, and is not parsed.
            RatedCurrent = ratedCurrent;
            BusductSize = busductSize;
            SectionalArea = sectionalArea;
        }

        /// <summary>
        /// ベース電流
        /// </summary>
        public string RatedCurrent { get; set; }

        /// <summary>
        /// バスダクトサイズ
        /// </summary>
        public string BusductSize { get; set; }

        /// <summary>
        /// 断面積
        /// </summary>
        public virtual decimal SectionalArea { get; set; }
    }
}
