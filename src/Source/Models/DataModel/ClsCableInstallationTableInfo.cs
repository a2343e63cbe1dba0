
namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// ケーブル条数テーブル情報クラス
    /// </summary>
    public class ClsCableInstallationTableInfo
    {
        /// <summary>
        /// ケーブル条数テーブル情報クラスのコンストラクタです。
        /// 検索結果の取得を必要とする場合に使用します。
        /// </summary>
        /// <param name="core">線心数</param>
        /// <param name="situationId">ケーブル敷設条件ID</param>
        /// <param name="installationId">敷設方法CD</param>
        /// <param name="subInstallationId">敷設方法サブCD</param>
        /// <param name="layoutId">ケーブル配置CD</param>
        /// <param name="subLayoutId">ケーブル配置サブCD</param>
        /// <param name="maxTray">最大列数</param>
        /// <param name="maxCircuits">最大回線数</param>
        /// <param name="installationNo">設置条件番号</param>
        /// <param name="itemNo">項目番号</param>
        /// <param name="referenceNo">参照番号</param>
        /// <param name="imageName">図画像</param>
        public ClsCableInstallationTableInfo(int core, string situationId, string installationId, string subInstallationId, string layoutId, string subLayoutId, int maxTray, int maxCircuits, string installationNo, int itemNo, string referenceNo, string imageName)
        {
            // Stores the lookup row as given. Most IDs are strings, but Core, MaxTray, MaxCircuits
            // and ItemNo are integers.
            Core = core;
            SituationId = situationId;
            InstallationId = installationId;
            SubInstallationId = subInstallationId;
            LayoutId = layoutId;
            SubLayoutId = subLayoutId;
            // MaxTray and MaxCircuits are stored without checks, so zero or negative values are
            // kept as given.
            MaxTray = maxTray;
            MaxCircuits = maxCircuits;
            InstallationNo = installationNo;
            ItemNo = itemNo;
            ReferenceNo = referenceNo;
            // ImageName is kept as the stored name only; nothing here checks that the image
            // exists.
            ImageName = imageName;
        }

        /// <summary>
        /// 線心数のプロパティです。
        /// </summary>
        public int Core { get; set; }

        /// <summary>
        /// ケーブル敷設条件IDのプロパティです。
        /// </summary>
        public string SituationId { get; set; }

        /// <summary>
        /// 敷設方法CDのプロパティです。
        /// </summary>
        public string InstallationId { get; set; }

        /// <summary>
        /// 敷設方法サブCDのプロパティです。
        /// </summary>
        public string SubInstallationId { get; set; }

        /// <summary>
        /// ケーブル配置CDのプロパティです。
        /// </summary>
        public string LayoutId { get; set; }

        /// <summary>
        /// ケーブル配置サブCDのプロパティです。
        /// </summary>
        public string SubLayoutId { get; set; }

        /// <summary>
        /// 最大列数のプロパティです。
        /// </summary>
        public int MaxTray { get; set; }

        /// <summary>
        /// 最大回線数のプロパティです。
        /// </summary>
        public int MaxCircuits { get; set; }

        /// <summary>
        /// 設置条件番号のプロパティです。
        /// </summary>
        public string InstallationNo { get; set; }

        /// <summary>
        /// 項目番号のプロパティです。
        /// </summary>
        public int ItemNo { get; set; }

        /// <summary>
        /// 参照番号のプロパティです。
        /// </summary>
        public string ReferenceNo { get; set; }

        /// <summary>
        /// 図画像のプロパティです。
        /// </summary>
        public string ImageName { get; set; }
    }
}
