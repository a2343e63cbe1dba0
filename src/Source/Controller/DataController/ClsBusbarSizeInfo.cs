#region Namespace
#endregion

namespace TelroVia.Source.Controller.DataController
{
    /// <summary>
    /// Busbar Size情報を定数化に格納するクラス
    /// </summary>
    public class ClsBusbarSizeInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="currentCarrying">通電容量</param>
        /// <param name="busbarSize">Busbarサイズ</param>
        /// <param name="sectionalArea">断面積</param>
        public ClsBusbarSizeInfo(string currentCarrying, string busbarSize, decimal sectionalArea)
        {
            // Current rating and size are stored as text, and only the sectional area is numeric.
            CurrentCarrying = currentCarrying;
            BusbarSize = busbarSize;
            SectionalArea = sectionalArea;
        }

        /// <summary>
        /// 通電容量
        /// </summary>
        public virtual string CurrentCarrying { get; set; }

        /// <summary>
        /// Busbarサイズ
        /// </summary>
        public virtual string BusbarSize { get; set; }

        /// <summary>
        /// 断面積
        /// </summary>
        public virtual decimal SectionalArea { get; set; }
    }
}
