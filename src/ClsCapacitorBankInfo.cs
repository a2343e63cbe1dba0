/*
 * Describes a capacitor bank whose rated voltage, capacity and series reactor are strings kept in
 * the inherited property store under fixed IDs. The properties only pass values through, and the
 * constructor tags the device type.
 */
using System;

namespace TelroVia
{
    /// <summary>コンデンサ情報クラス</summary>
    [Serializable]
    public class ClsCapacitorBankInfo : ClsDeviceInfo
    {
        #region プロパティ
        /// <summary>定格電圧</summary>
        public string Voltage
        { 
            get { return GetPropertyValue("VOLTAGE"); } 
            set { SetPropertyValue("VOLTAGE", value); }
        }

        /// <summary>定格容量</summary>
        public string Capacity
        {
            get { return GetPropertyValue("CAPACITY"); }
            set { SetPropertyValue("CAPACITY", value); }
        }

        /// <summary>直列リアクトル</summary>
        public string Reactor
        {
            get { return GetPropertyValue("REACTOR"); }
            set { SetPropertyValue("REACTOR", value); }
        }
        #endregion
         /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parent">親モジュール</param>
        /// <param name="shapeID">シェイプID</param>
        public ClsCapacitorBankInfo(ClsModuleInfo parent, string shapeID) : base(parent, shapeID)
        {
            Type = E_DEVICE_TYPES.E_CAPACITOR_BANK;
        }

        /// <summary>
        /// 複製処理
        /// </summary>
        /// <returns>複製したオブジェクト</returns>
        public override ClsDeviceInfo Clone()
        {
            // The cast assumes the inherited clone keeps this runtime type. No fields of its own
            // exist to copy.
            ClsCapacitorBankInfo result = (ClsCapacitorBankInfo)base.Clone();
            return result;
        }
    }
}
