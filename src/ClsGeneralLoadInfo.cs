/*
 * Describes a general load whose secondary voltage, load current, power factor, capacity and
 * output are strings kept in the inherited property store. Each property reads and writes its
 * fixed ID with no conversion here, and the constructor tags the device type.
 */
using System;

namespace TelroVia
{
    /// <summary>一般負荷情報クラス</summary>
    [Serializable]
    public class ClsGeneralLoadInfo : ClsDeviceInfo
    {
        #region プロパティ
        /// <summary>二次電圧</summary>
        public string SecondaryVoltage
        {
            get { return GetPropertyValue("SECONDARYVOLTAGE"); }
            set { SetPropertyValue("SECONDARYVOLTAGE", value); }
        }
        /// <summary>負荷電流</summary>
        public string SelfLoadCurrent
        {
            // The C# name differs from the stored ID: this property maps to "LOADCURRENT".
            get { return GetPropertyValue("LOADCURRENT"); }
            set { SetPropertyValue("LOADCURRENT", value); }
        }
        /// <summary>力率</summary>
        public string PowerFactor
        {
            get { return GetPropertyValue("POWERFACTOR"); }
            set { SetPropertyValue("POWERFACTOR", value); }
        }
        /// <summary>負荷容量</summary>
        public string Capacity
        {
            get { return GetPropertyValue("CAPACITY"); }
            set { SetPropertyValue("CAPACITY", value); }
        }
        /// <summary>出力(kW)</summary>
        public string Output
        {
            // The ID comes from the inherited constant C_DEVICE_SUB_TYPE_OUTPUT rather than a
            // literal.
            get { return GetPropertyValue(C_DEVICE_SUB_TYPE_OUTPUT); }
            set { SetPropertyValue(C_DEVICE_SUB_TYPE_OUTPUT, value); }
        }
        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parent">親モジュール</param>
        /// <param name="shapeID">シェイプID</param>
        public ClsGeneralLoadInfo(ClsModuleInfo parent, string shapeID) : base(parent, shapeID)
        {
            Type = E_DEVICE_TYPES.E_GENERAL_LOAD;
        }

        /// <summary>
        /// 複製処理
        /// </summary>
        /// <returns>複製したオブジェクト</returns>
        public override ClsDeviceInfo Clone()
        {
            // The cast assumes the inherited clone keeps this runtime type. No fields of its own
            // exist to copy.
            ClsGeneralLoadInfo result = (ClsGeneralLoadInfo)base.Clone();
            return result;
        }
    }
}
