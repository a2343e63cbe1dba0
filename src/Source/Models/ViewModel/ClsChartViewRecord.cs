/*
 * Pairs one device's information with its chart line data; the constructor stores the given device
 * object as passed and creates a fresh, empty ClsChartViewChartsData.
 */
namespace TelroVia.Source.Models.ViewModel
{
    /// <summary>
    /// Modelチャートビュー機器/Chartデータ格納クラス
    /// </summary>
    public class ClsChartViewRecord
    {
        /// <summary>
        /// 機種情報
        /// </summary>
        public ClsChartViewDeviceInfo DeviceInfo
        {
            get;
            set;
        }
        /// <summary>
        /// Chartデータ
        /// </summary>
        public ClsChartViewChartsData Charts
        {
            get;
            set;
        }

        /// <summary>
        /// コンストラスタ
        /// </summary>
        /// <param name="deviceInfo">機種情報</param>
        public ClsChartViewRecord(ClsChartViewDeviceInfo deviceInfo)
        {
            DeviceInfo = deviceInfo;
            // Charts starts non-null, while deviceInfo is stored even if it is null.
            Charts = new ClsChartViewChartsData();
        }
    }
}
