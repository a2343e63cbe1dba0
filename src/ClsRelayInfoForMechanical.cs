//プロセス用

namespace TelroVia
{

    /// <summary>
    ///WB/Vmg関連情報クラス<br/>
    /// </summary>
    [System.Serializable()]
    public class ClsRelayInfoForMechanical : ClsRelayInfo
    {
        /// <summary>
        /// Inプロパティ
        /// </summary>
        public string In
        {
            // The getter reads through the base GetPropertyValue keyed by E_IN, the ID Initialize
            // registers below; the setter writes through UpdatePropertyValue with the same ID.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IN); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IN, value); }
        }
        /// <summary>
        /// IiプロパティProperty Ii
        /// </summary>
        public string Ii
        {
            // Same pattern as In, keyed by E_II.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_II); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_II, value); }
        }

        /// <summary>
        /// 既定のコンストラクター
        /// </summary>
        public ClsRelayInfoForMechanical()
        {
            // Initialize runs after the base constructor and replaces Properties with a new empty
            // list before the two AddProperty calls.
            Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            //Include property
            Properties = new System.Collections.Generic.List<ClsCharacteristicCurvePropertyInfo>();
            //Inプロパティ作成
            CreateInInfo();
            //IiプロパティProperty Ii 作成Create
            CreateIiInfo();
        }

        /// <summary>
        /// Inプロパティ作成
        /// </summary>
        private void CreateInInfo()
        {
            // Each new entry starts with Priority 0 and an empty Value; E_IN is handed to
            // AddProperty before E_II.
            ClsCharacteristicCurvePropertyInfo prop = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_IN);
            AddProperty(prop);
        }
        /// <summary>
        /// IiプロパティProperty Ii 作成Create
        /// </summary>
        private void CreateIiInfo()
        {
            ClsCharacteristicCurvePropertyInfo prop = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_II);
            AddProperty(prop);
        }
    }
}
