//プロセス用

using System;

namespace TelroVia
{

    /// <summary>
    ///ﾓｰﾄﾙﾌﾟﾛｸﾃｸﾀｴｽ関連情報クラス<br/>
    /// Ver 1.1ﾘﾘｰｽを参考に作成
    /// </summary>
    [Serializable()]
    public class ClsRelayInfoForMelproS:ClsRelayInfo
    {
        /// <summary>
        /// CT一次電流プロパティ
        /// </summary>
        public string CTPrimaryCurrent
        {
            // Keyed by E_CT_PRIMARY_CURRENT, the same ID ClsRelayInfoForMelproD uses for its CT
            // primary property.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_CT_PRIMARY_CURRENT); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_CT_PRIMARY_CURRENT, value); }
        }

        /// <summary>
        /// CT二次電流プロパティ
        /// </summary>
        public string CTSecondaryCurrent
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_CT_SECONDARY_CURRENT); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_CT_SECONDARY_CURRENT, value); }
        }

        /// <summary>
        /// 長延時ピックアップ電流
        /// </summary>
        public string LongtermCurrent
        {
            // Keyed by E_LONGTERM_CURRENT, which neither ClsRelayInfoForMelproD nor the VS1 and WB
            // classes register.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_LONGTERM_CURRENT); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_LONGTERM_CURRENT, value); }
        }

        /// <summary>
        /// 動作時間記号
        /// </summary>
        public string OperationTimeMultiplier
        {
            // Shares E_OPERATION_TIME_MULTIPLIER with ClsRelayInfoForMelproD.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OPERATION_TIME_MULTIPLIER); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_OPERATION_TIME_MULTIPLIER, value); }
        }
        /// <summary>
        /// 特性タイプ
        /// </summary>
        public string TimeCurveType
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TIME_CURVE_TYPE); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TIME_CURVE_TYPE, value); }
        }
        /// <summary>
        /// NISAインスト入力設定
        /// </summary>
        public string InstCurrent
        {
            // The property reads and writes the E_INST_CURRENT entry.
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_CURRENT); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_CURRENT, value); }
        }

        /// <summary>
        /// 既定のコンストラクター
        /// </summary>
        public ClsRelayInfoForMelproS()
        {
            // Initialize runs after the base constructor and discards any earlier Properties list.
            Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            //ChartX空プロパティ作成
            Properties = new System.Collections.Generic.List<ClsCharacteristicCurvePropertyInfo>();
            // Six entries, each with Priority 0 and an empty Value, are handed to AddProperty in
            // declaration order, from CT primary to E_INST_CURRENT. Each accessor above needs its
            // ID added here.
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_CT_PRIMARY_CURRENT));
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_CT_SECONDARY_CURRENT));
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_LONGTERM_CURRENT));
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_OPERATION_TIME_MULTIPLIER));
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_TIME_CURVE_TYPE));
            AddProperty(new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_INST_CURRENT));
        }
    }
}
