namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// 周囲温度テーブル情報クラス
    /// </summary>
    public class ClsAmbientTempTableInfo
    {
        /// <summary>
        /// 周囲温度テーブル情報クラスのコンストラクタです。
        /// パラメータ指定でのインスタンス生成を必要とする場合に使用します。
        /// </summary>
        /// <param name="ambientTemperature">周囲温度</param>
        /// <param name="ambientTemperatureId">周囲温度ID</param>
        public ClsAmbientTempTableInfo(int ambientTemperature, int ambientTemperatureId)
        {
            // The temperature and its ID are stored as given, with no check that they belong
            // together.
            AmbientTemperature = ambientTemperature;
            AmbientTemperatureId = ambientTemperatureId;
        }

        /// <summary>
        /// 周囲温度のプロパティです。
        /// </summary>
        public int AmbientTemperature { get; set; }

        /// <summary>
        /// 周囲温度IDのプロパティです。
        /// </summary>
        public int AmbientTemperatureId { get; set; }
    }
}
