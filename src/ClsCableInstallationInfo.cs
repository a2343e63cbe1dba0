namespace TelroVia
{
    /// <summary>
    /// ケーブルラック図パラメータクラス
    /// </summary>
    public class ClsCableInstallationInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="core">ラックの段数</param>
        /// <param name="situationId">施工状態ID</param>
        /// <param name="installationId">施工方法ID</param>
        /// <param name="subInstallationId">施工方法SUBID</param>
        /// <param name="layoutId">配置ID</param>
        /// <param name="subLayoutId">配置SUBID</param>
        /// <param name="maxTray">ケーブルトレイの最大回路数制限選択</param>
        /// <param name="maxCircuits">回路数制限</param>
        /// <param name="installationNo">ケーブル工事番号</param>
        /// <param name="itemNo">項目No.</param>
        /// <param name="referenceNo">付番</param>
        /// <param name="imageName">画像名称</param>
        public ClsCableInstallationInfo(int core, string situationId, string installationId, string subInstallationId, string layoutId, string subLayoutId, int maxTray, int maxCircuits, string installationNo, int itemNo, string referenceNo, string imageName)
        {
            // Values are stored exactly as passed, with no range or null checks. Unlike the other
            // parameter classes, this one has no Equals or Clone, so two instances are equal only
            // when they are the same object.
            this.Core              = core;
            this.SituationId       = situationId;
            this.InstallationId    = installationId;
            this.SubInstallationId = subInstallationId;
            this.LayoutId          = layoutId;
            this.SubLayoutId       = subLayoutId;
            this.MaxTray           = maxTray;
            this.MaxCircuits       = maxCircuits;
            this.InstallationNo    = installationNo;
            this.ItemNo            = itemNo;
            this.ReferenceNo       = referenceNo;
            this.ImageName         = imageName;
        }

        /// <summary>
        /// ラックの段数
        /// </summary>
        public int Core {get; set;}

        /// <summary>
        /// 施工状態ID
        /// </summary>
        public string SituationId {get; set;}

        /// <summary>
        /// 施工方法ID
        /// </summary>
        public string InstallationId {get; set;}

        /// <summary>
        /// 施工方法SUBID
        /// </summary>
        public string SubInstallationId {get; set;}

        /// <summary>
        /// 配置ID
        /// </summary>
        public string LayoutId {get; set;}

        /// <summary>
        /// 配置SUBID
        /// </summary>
        public string SubLayoutId {get; set;}

        /// <summary>
        /// ケーブルトレイの最大回路数制限選択
        /// </summary>
        public int MaxTray {get; set;}

        /// <summary>
        /// 回路数制限
        /// </summary>
        public int MaxCircuits {get; set;}

        /// <summary>
        /// ケーブル工事番号(仕様設定)
        /// </summary>
        public string InstallationNo {get; set;}

        /// <summary>
        /// 項目No.(仕様設定)
        /// </summary>
        public int ItemNo {get; set;}

        /// <summary>
        /// 付番(仕様設定)
        /// </summary>
        public string ReferenceNo {get; set;}

        /// <summary>
        /// 画像名称
        /// </summary>
        public string ImageName {get; set;}
    }
}
