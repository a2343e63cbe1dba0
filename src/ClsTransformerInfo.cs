/*
 * Models a transformer device. Its voltages, earthing type, capacity, secondary rated current,
 * impedance, reactance-to-resistance ratio and two peak current values are kept under fixed keys
 * in the base class's property store via GetPropertyValue and SetPropertyValue. Only the
 * contribution coefficient is a field of this class. It is therefore the one value the constructor
 * initialises, that Equals compares after the base check, and that Clone copies onto the base
 * copy. The hash comes from the base alone.
 */
using System;

namespace TelroVia
{
    //================================================
    /// <summary>
    /// 変圧器情報クラス
    /// </summary>
    //================================================
    [Serializable]
    public class ClsTransformerInfo : ClsDeviceInfo
    {

        //================================================
        /// <summary>
        /// 一次電圧取得／設定
        /// </summary>
        //================================================
        public string PrimaryVoltage
        {
            // Each wrapper's getter and setter use the same key string, which is what makes a
            // written value readable again through the same property.
            get { return GetPropertyValue("PRIMARYVOLTAGE"); }
            set { SetPropertyValue("PRIMARYVOLTAGE", value); }
        }
        //================================================
        /// <summary>
        /// 二次電圧取得／設定
        /// </summary>
        //================================================
        public string SecondaryVoltage
        {
            get { return GetPropertyValue("SECONDARYVOLTAGE"); }
            set { SetPropertyValue("SECONDARYVOLTAGE", value); }
        }
        //================================================
        /// <summary>
        /// 接地方式取得／設定
        /// </summary>
        //================================================
        public string EarthingType
        {
            // The value is stored under TYPEOFSYSTEMEARTHING, a key that differs from the property
            // name.
            get { return GetPropertyValue("TYPEOFSYSTEMEARTHING"); }
            set { SetPropertyValue("TYPEOFSYSTEMEARTHING", value); }
        }
        //================================================
        /// <summary>
        /// 容量取得／設定
        /// </summary>
        //================================================
        public string Capacity
        {
            get { return GetPropertyValue("CAPACITY"); }
            set { SetPropertyValue("CAPACITY", value); }
        }
        //================================================
        /// <summary>
        /// 二次定格電流取得／設定
        /// </summary>
        //================================================
        public string SecondaryRatedCurrent
        {
            // Stored under RATEDCURRENTOFSECONDARY; the key word order differs from the property
            // name.
            get { return GetPropertyValue("RATEDCURRENTOFSECONDARY"); }
            set { SetPropertyValue("RATEDCURRENTOFSECONDARY", value); }
        }
        //================================================
        /// <summary>
        /// 自己インピーダンス取得／設定
        /// </summary>
        //================================================
        public string SelfImpedance
        {
            // SelfImpedance is stored under the plain IMPEDANCE key.
            get { return GetPropertyValue("IMPEDANCE"); }
            set { SetPropertyValue("IMPEDANCE", value); }
        }
        //================================================
        /// <summary>
        /// リアクタンスと抵抗の比取得／設定
        /// </summary>
        //================================================
        public string ReactanceResistance
        {
            get { return GetPropertyValue("REACTANCERESISTANCE"); }
            set { SetPropertyValue("REACTANCERESISTANCE", value); }
        }
        //================================================
        /// <summary>
        /// 第一波尖頭値取得／設定
        /// </summary>
        //================================================
        public string FirstWaveHighValue
        {
            // Like the other wrappers, this holds whatever string is written; no numeric
            // validation is done here.
            get { return GetPropertyValue("FIRSTWAVEHIGHVALUE"); }
            set { SetPropertyValue("FIRSTWAVEHIGHVALUE", value); }
        }
        //================================================
        /// <summary>
        /// 突入電流波尖頭値取得／設定
        /// </summary>
        //================================================
        public string InrushCurrentPeakValue
        {
            get { return GetPropertyValue("INRUSHCURRENTPEAKVALUE"); }
            set { SetPropertyValue("INRUSHCURRENTPEAKVALUE", value); }
        }
        //================================================
        /// <summary>
        /// 分流係数
        /// </summary>
        //================================================
        public string ContributionCoefficient { get; set; }

        //================================================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parent">親改修データインスタンス</param>
        //================================================================================
        public ClsTransformerInfo(ClsModuleInfo parent, string shapeID)
            : base(parent, shapeID)
        {
            // The base constructor has already run, and Type is then set to mark this instance as
            // a transformer.
            this.Type = E_DEVICE_TYPES.E_TRANSFORMER;
            // Initialised to an empty string so Equals has a non-null receiver. Because the value
            // is not in the keyed store, Clone must copy it explicitly.
            this.ContributionCoefficient = string.Empty;
        }
        //================================================================================
        /// <summary>
        /// 同値判定のためのオーバーライド
        /// </summary>
        /// <param name="obj">Object</param>
        /// <returns>同値判定(True:同値/False:不値)</returns>
        //================================================================================
        public override bool Equals(object obj)
        {
            // objの内容が基底クラスと同値でなければfalse
            if (base.Equals(obj) == false)
            {
                // A base mismatch ends the comparison before the coefficient is checked.
                return false;
            }
            // 本クラス固有プロパティの同値判定を行う
            ClsTransformerInfo info = obj as ClsTransformerInfo;
            // 分流係数の同値判定
            if (!this.ContributionCoefficient.Equals(info.ContributionCoefficient))
            {
                // The comparison is ordinal, so "0.5" and "0.50" are treated as different
                // coefficients.
                return false;
            }

            // Reached only when the base comparison and the coefficient both match.
            return true;
        }
        //================================================================================
        /// <summary>
        /// GetHashCodeのオーバーライド
        /// </summary>
        /// <returns>Hash値</returns>
        /// <remarks>Object.Equals()をオーバーライドした時に同時にオーバーライドを推奨した為</remarks>
        //================================================================================
        public override int GetHashCode()
        {
            // Only base state feeds the hash, so transformers differing only in
            // ContributionCoefficient share a hash. Equal objects still hash alike.
            return base.GetHashCode();
        }
        //================================================
        /// <summary>
        /// インスタンスのクローンを生成する
        /// </summary>
        /// <returns>クローンインスタンス</returns>
        //================================================
        public override ClsDeviceInfo Clone()
        {
            // The cast assumes base.Clone() returns a ClsTransformerInfo. The coefficient,
            // declared only here, is set on the copy next.
            ClsTransformerInfo instance = (ClsTransformerInfo)base.Clone();
            // Strings are immutable, so sharing the reference gives the copy a value unaffected by
            // later assignments on the original.
            instance.ContributionCoefficient = this.ContributionCoefficient;
            return instance;
        }
    }
}
