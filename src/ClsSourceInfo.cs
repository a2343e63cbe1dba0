/*
 * Models a power source device. Its voltage, capacity, reactance-to-resistance ratio and percent
 * impedance are all read and written under fixed keys through the base class's GetPropertyValue
 * and SetPropertyValue. The class adds no fields, so the constructor only sets the device type and
 * Clone only narrows the base copy's type.
 */
using System;

namespace TelroVia
{
    //================================================
    /// <summary>
    /// 受電点情報クラス
    /// </summary>
    //================================================
    [Serializable]
    public class ClsSourceInfo : ClsDeviceInfo
    {

        //================================================
        /// <summary>
        /// 電圧取得／設定
        /// </summary>
        //================================================
        public string Voltage
        {
            // Values are passed through as strings; no parsing or unit handling happens here.
            get { return GetPropertyValue("VOLTAGE"); }
            set { SetPropertyValue("VOLTAGE", value); }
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
        /// リアクタンスと抵抗の比取得／設定
        /// </summary>
        //================================================
        public string ReactanceResistance
        {
            // Getter and setter use the same REACTANCERESISTANCE key, which is what makes a
            // written value readable again.
            get { return GetPropertyValue("REACTANCERESISTANCE"); }
            set { SetPropertyValue("REACTANCERESISTANCE", value); }
        }
        //================================================
        /// <summary>
        /// %Z取得／設定
        /// </summary>
        //================================================
        public string PercentZ
        {
            get { return GetPropertyValue("PERCENTZ"); }
            set { SetPropertyValue("PERCENTZ", value); }
        }

        //================================================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parent">親改修データインスタンス</param>
        //================================================================================
        public ClsSourceInfo(ClsModuleInfo parent, string shapeID)
            : base(parent, shapeID)
        {
            // The base constructor has already run, and Type is then set to mark this instance as
            // a source.
            this.Type = E_DEVICE_TYPES.E_SOURCE;
        }
        //================================================
        /// <summary>
        /// インスタンスのクローンを生成する
        /// </summary>
        /// <returns>クローンインスタンス</returns>
        //================================================
        public override ClsDeviceInfo Clone()
        {
            // The cast assumes base.Clone() returns a ClsSourceInfo. With no local fields, nothing
            // more needs copying.
            ClsSourceInfo info = (ClsSourceInfo)base.Clone();
            return info;
        }
    }
}
