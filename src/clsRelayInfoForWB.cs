//プロセス用

namespace TelroVia
{

    /// <summary>
    ///WB関連情報クラス<br/>
    /// </summary>
    [System.Serializable()]
    public class ClsRelayInfoForWB : ClsRelayInfo
    {
        /// <summary>
        /// INプロパティ
        /// </summary>
        public string In
        {
            // Keyed by E_IN; reads and writes go through the base GetPropertyValue and
            // UpdatePropertyValue, which use the entry Initialize adds.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IN); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IN, value); }
        }
        /// <summary>
        /// IRプロパティ
        /// </summary>
        public string Ir
        {
            // Keyed by E_IR, the same ID ClsRelayInfoForVS1 uses.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IR); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IR, value); }
        }
        /// <summary>
        /// InstMcrプロパティ
        /// </summary>
        public string InstMcr
        {
            // Keyed by E_INST_MCR.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR, value); }
        }
        /// <summary>
        /// IiプロパティProperty Ii
        /// </summary>
        public string Ii
        {
            // Keyed by E_II.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_II); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_II, value); }
        }

        /// <summary>
        /// 既定のコンストラクターDefault constructor
        /// </summary>
        public ClsRelayInfoForWB()
        {
            // Initialize runs after the base constructor, so its new list replaces any earlier
            // Properties.
            Initialize();
        }

        /// <summary>
        /// 初期化処理Initial processing
        /// </summary>
        private void Initialize()
        {
            //Include property
            Properties = new System.Collections.Generic.List<ClsCharacteristicCurvePropertyInfo>();
            //Inプロパティ作成Create In property
            CreateInInfo();
            //IrプロパティProperty Ir 作成Create
            CreateIrInfo();
            //InstMcrプロパティProperty InstMcr 作成Create
            CreateInstMcrInfo();
            //IiプロパティProperty Ii 作成Create
            CreateIiInfo();
        }

        /// <summary>
        /// Inプロパティ作成
        /// </summary>
        private void CreateInInfo()
        {
            // Each Create method adds one entry with Priority 0 and an empty Value. The four
            // entries are added in the order In, Ir, InstMcr, Ii.
            ClsCharacteristicCurvePropertyInfo prop = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_IN);
            AddProperty(prop);
        }

        /// <summary>
        /// IrプロパティProperty Ir
        /// </summary>
        private void CreateIrInfo()
        {
            // Registers E_IR second.
            ClsCharacteristicCurvePropertyInfo prop = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_IR);
            AddProperty(prop);
        }

        /// <summary>
        /// InstMcrプロパティProperty InstMcr
        /// </summary>
        private void CreateInstMcrInfo()
        {
            // Registers E_INST_MCR third.
            ClsCharacteristicCurvePropertyInfo prop = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR);
            AddProperty(prop);
        }
        /// <summary>
        /// IiプロパティProperty Ii 作成Create
        /// </summary>
        private void CreateIiInfo()
        {
            // Registers E_II last; an accessor with no matching Create call here would have no
            // entry of its own.
            ClsCharacteristicCurvePropertyInfo prop = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_II);
            AddProperty(prop);
        }
    }
}
