
namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// バスバー周囲温度テーブル情報クラス
    /// </summary>
    public class ClsBusbarAmbientTempTableInfo
    {
        /// <summary>
        /// バスバー周囲温度テーブル情報クラスのコンストラクタです。
        /// パラメータ指定でのインスタンス生成を必要とする場合に使用します。
        /// </summary>
        /// <param name="ambientTemp">周囲温度[°C]</param>
        /// <param name="ambientTempId">周囲温度ID</param>
        public ClsBusbarAmbientTempTableInfo(int ambientTemp, int ambientTempId)
        {
            // The temperature and its ID are stored as given; the pairing is not checked.
            AmbientTemp = ambientTemp;
            AmbientTempId = ambientTempId;
        }

        /// <summary>
        /// 周囲温度[°C]のプロパティです。
        /// </summary>
        public int AmbientTemp { get; set; }

        /// <summary>
        /// 周囲温度IDのプロパティです。
        /// </summary>
        public int AmbientTempId { get; set; }
    }
}
