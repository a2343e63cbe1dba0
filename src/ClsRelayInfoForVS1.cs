//プロセス用

namespace TelroVia
{

    /// <summary>
    ///VS1/VS2/EXv関連情報クラス<br/>
    /// </summary>
    [System.Serializable()]
    public class ClsRelayInfoForVS1 : ClsRelayInfo
    {

        /// <summary>
        /// INプロパティ
        /// </summary>
        public string In
        {
            // Keyed by E_IN; the getter and setter go through the base GetPropertyValue and
            // UpdatePropertyValue, which work on the entries that Initialize registers.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IN); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IN, value); }
        }

        /// <summary>
        /// long-time pickup setting(i2t On)プロパティ
        /// </summary>
        public string Ir
        {
            // Keyed by E_IR, the ID that ClsRelayInfoForWB also uses.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IR); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IR, value); }
        }

        /// <summary>
        /// long-time pickup setting(i2t Off)
        /// </summary>
        public string Iu
        {
            // Keyed by E_IU.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IU); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IU, value); }
        }

        /// <summary>
        /// long time release time/Ig I2t=ON 20x設定値 時間
        /// </summary>
        public string Tl
        {
            // Keyed by E_TL.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TL); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TL, value); }
        }

        /// <summary>
        /// short-time pickupプロパティ
        /// </summary>
        public string Isd
        {
            // Keyed by E_ISD.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_ISD); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_ISD, value); }
        }

        /// <summary>
        /// I2tプロパティ
        /// </summary>
        public string I2t
        {
            // Keyed by E_I2T.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_I2T); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_I2T, value); }
        }

        /// <summary>
        /// short-time delayプロパティ
        /// </summary>
        public string Tsd
        {
            // Keyed by E_TSD.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TSD); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TSD, value); }
        }

        /// <summary>
        /// Inst(MCR)プロパティ
        /// </summary>
        public string InstMcr
        {
            // Keyed by E_INST_MCR, shared with ClsRelayInfoForWB.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR, value); }
        }

        /// <summary>
        /// IiプロパティProperty Ii
        /// </summary>
        public string Ii
        {
            // Keyed by E_II, shared with ClsRelayInfoForWB and ClsRelayInfoForMechanical.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_II); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_II, value); }
        }

        /// <summary>
        /// 既定のコンストラクター
        /// </summary>
        public ClsRelayInfoForVS1()
        {
            // Initialize runs after the base constructor and replaces Properties.
            Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            // The list starts empty, and the nine Create calls below add one entry each, in the
            // same order as the property declarations above.
            Properties = new System.Collections.Generic.List<ClsCharacteristicCurvePropertyInfo>();
            //Inプロパティ作成
            CreateInInfo();
            //Irプロパティ作成
            CreateIrInfo();
            //Iuプロパティ作成
            CreateIuInfo();
            //TLプロパティ作成
            CreateTLInfo();
            //ISDプロパティ作成
            CreateISDInfo();
            //I2tプロパティ作成
            CreateI2TInfo();
            //TSDプロパティ作成
            CreateTSDInfo();
            //InstMcrプロパティ作成
            CreateInstMcrInfo();
            //Iiプロパティ作成
            CreateIiInfo();
        }

        /// <summary>
        /// Inプロパティ作成
        /// </summary>
        private void CreateInInfo()
        {
            // Each Create method builds an entry with Priority 0 and an empty Value for a single
            // ID and passes it to AddProperty.
            ClsCharacteristicCurvePropertyInfo prop = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_IN);
            AddProperty(prop);
        }
        /// <summary>
        /// IrプロパティProperty Ir
        /// </summary>
        private void CreateIrInfo()
        {
            // Registers E_IR, the second entry.
            ClsCharacteristicCurvePropertyInfo prop = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_IR);
            AddProperty(prop);
        }
        /// <summary>
        /// IuプロパティProperty Iu
        /// </summary>
        private void CreateIuInfo()
        {
            // Registers E_IU.
            ClsCharacteristicCurvePropertyInfo prop = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_IU);
            AddProperty(prop);
        }
        /// <summary>
        /// TLプロパティProperty TL
        /// </summary>
        private void CreateTLInfo()
        {
            // Registers E_TL.
            ClsCharacteristicCurvePropertyInfo prop = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_TL);
            AddProperty(prop);
        }
        /// <summary>
        /// ISDプロパティProperty ISD
        /// </summary>
        private void CreateISDInfo()
        {
            // Registers E_ISD.
            ClsCharacteristicCurvePropertyInfo prop = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_ISD);
            AddProperty(prop);
        }

        /// <summary>
        /// I2tプロパティProperty I2t
        /// </summary>
        private void CreateI2TInfo()
        {
            // Registers E_I2T.
            ClsCharacteristicCurvePropertyInfo prop = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_I2T);
            AddProperty(prop);
        }
        /// <summary>
        /// TSDプロパティProperty TSD
        /// </summary>
        private void CreateTSDInfo()
        {
            // Registers E_TSD.
            ClsCharacteristicCurvePropertyInfo prop = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_TSD);
            AddProperty(prop);
        }
        /// <summary>
        /// InstMcrプロパティProperty InstMcr
        /// </summary>
        private void CreateInstMcrInfo()
        {
            // Registers E_INST_MCR.
            ClsCharacteristicCurvePropertyInfo prop = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR);
            AddProperty(prop);
        }
        /// <summary>
        /// IiプロパティProperty Ii
        /// </summary>
        private void CreateIiInfo()
        {
            // Registers E_II, the last of the nine entries.
            ClsCharacteristicCurvePropertyInfo prop = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_II);
            AddProperty(prop);
        }
    }
}
