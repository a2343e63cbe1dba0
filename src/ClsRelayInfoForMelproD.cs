//プロセス用

namespace TelroVia
{

    /// <summary>
    ///ﾓｰﾄﾙﾌﾟﾛｸﾃｸﾀ､関連情報クラス<br/>
    /// </summary>
    [System.Serializable()]
    public class ClsRelayInfoForMelproD : ClsRelayInfo
    {
        /// <summary>
        /// CT一次電流プロパティ
        /// </summary>
        public string CTPrimaryCurrent
        {
            // The getter and setter share the E_CT_PRIMARY_CURRENT ID with the matching
            // AddProperty call in Initialize; renaming the ID in one place but not the others
            // breaks the link.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_CT_PRIMARY_CURRENT); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_CT_PRIMARY_CURRENT, value); }
        }

        /// <summary>
        /// CT二次電流プロパティ
        /// </summary>
        public string CTSecondaryCurrent
        {
            // Keyed by E_CT_SECONDARY_CURRENT, the second entry Initialize adds.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_CT_SECONDARY_CURRENT); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_CT_SECONDARY_CURRENT, value); }
        }

        /// <summary>
        /// #4O/CGﾋﾟｯｸｱｯﾌﾟ設定ﾌﾟﾛﾊﾟﾃｨ
        /// </summary>
        public string OC4PicupSetting
        {
            // The ID is spelled E_OC4_PICUP_SETTEING; the getter, the setter and Initialize must
            // all name that same member.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC4_PICUP_SETTEING); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC4_PICUP_SETTEING, value); }
        }
        /// <summary>
        /// #4O/CGﾋﾟｯｸｱｯﾌﾟ電流ﾌﾟﾛﾊﾟﾃｨ
        /// </summary>
        public string OC4PicupCurrent
        {
            // Keyed by E_OC4_PICUP_CURRENT, paired with OC4PicupSetting as the two #4 entries.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC4_PICUP_CURRENT); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC4_PICUP_CURRENT, value); }
        }

        /// <summary>
        /// #4O/CGﾌﾟﾛﾊﾟﾃｨ
        /// </summary>
        public string OperationTimeMultiplier
        {
            // Uses E_OPERATION_TIME_MULTIPLIER, the same ID ClsRelayInfoForMelproS uses for its
            // property of the same name.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OPERATION_TIME_MULTIPLIER); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OPERATION_TIME_MULTIPLIER, value); }
        }

        /// <summary>
        /// #4O/CG特性ﾀｲﾌﾟﾌﾟﾛﾊﾟﾃｨ
        /// </summary>
        public string TimeCurveType
        {
            // Uses E_TIME_CURVE_TYPE, also shared with ClsRelayInfoForMelproS.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TIME_CURVE_TYPE); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TIME_CURVE_TYPE, value); }
        }

        /// <summary>
        /// #3O/CGNISAインスト入力設定
        /// </summary>
        public string OC3InstSetting
        {
            // The #3, #2 and #1 groups each have three properties, keyed by the matching
            // _INST_SETTING, _INST_CURRENT and _INST_TIME IDs.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_SETTING); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_SETTING, value); }
        }

        /// <summary>
        /// #3O/CGNISAインスト電流設定
        /// </summary>
        public string OC3InstCurrent
        {
            // Keyed by E_OC3_INST_CURRENT.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_CURRENT); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_CURRENT, value); }
        }

        /// <summary>
        /// #3O/CGNISAインスト時間設定
        /// </summary>
        public string OC3InstTime
        {
            // Keyed by E_OC3_INST_TIME, the last of the #3 group.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_TIME); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_TIME, value); }
        }

        /// <summary>
        /// #2O/CGNISAインスト入力設定
        /// </summary>
        public string OC2InstSetting
        {
            // Start of the #2 group, keyed by E_OC2_INST_SETTING.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_SETTING); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_SETTING, value); }
        }

        /// <summary>
        /// #2O/CG:NISAインスト電流設定
        /// </summary>
        public string OC2InstCurrent
        {
            // Keyed by E_OC2_INST_CURRENT.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_CURRENT); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_CURRENT, value); }
        }

        /// <summary>
        /// #2O/CGNISAインスト時間設定
        /// </summary>
        public string OC2InstTime
        {
            // Keyed by E_OC2_INST_TIME.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_TIME); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_TIME, value); }
        }

        /// <summary>
        /// #1O/CGNISAインスト入力設定
        /// </summary>
        public string OC1InstSetting
        {
            // Start of the #1 group, keyed by E_OC1_INST_SETTING.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_SETTING); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_SETTING, value); }
        }

        /// <summary>
        /// #1O/CGNISAインスト電流設定
        /// </summary>
        public string OC1InstCurrent
        {
            // Keyed by E_OC1_INST_CURRENT.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_CURRENT); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_CURRENT, value); }
        }

        /// <summary>
        /// #1O/CGNISAインスト時間設定
        /// </summary>
        public string OC1InstTime
        {
            // Keyed by E_OC1_INST_TIME, the last ID Initialize adds.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_TIME); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_TIME, value); }
        }

        /// <summary>
        /// 既定のコンストラクター
        /// </summary>
        public ClsRelayInfoForMelproD()
        {
            // Initialize runs after the base constructor, so the list built there replaces
            // whatever Properties held before.
            Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            //ChartX空プロパティ作成
            Properties = new System.Collections.Generic.List<ClsCharacteristicCurvePropertyInfo>();
            // Fifteen entries are handed to AddProperty in the order the properties are declared
            // above, each with Priority 0 and an empty Value. A new property here needs both an
            // accessor pair and an AddProperty call with the same ID.
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_CT_PRIMARY_CURRENT));
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_CT_SECONDARY_CURRENT));
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_OC4_PICUP_SETTEING));
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_OC4_PICUP_CURRENT));
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_OPERATION_TIME_MULTIPLIER));
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_TIME_CURVE_TYPE));
            // #3 setting, current and time are added together, followed by the #2 and #1 groups.
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_SETTING));
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_CURRENT));
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_TIME));
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_SETTING));
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_CURRENT));
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_TIME));
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_SETTING));
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_CURRENT));
            // This is the last of the fifteen calls and matches OC1InstTime.
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_TIME));
        }
    }
}
