/*
 * Describes a generator whose ratings, reactances, time constants, stator resistance and earthing
 * type are strings kept in the inherited property store under fixed IDs. Each property is a
 * pass-through to GetPropertyValue and SetPropertyValue, with no conversion or validation in this
 * class. The constructor tags the device type, and Clone adds nothing beyond the inherited copy.
 */
using System;

namespace TelroVia
{
    /// <summary>発電機情報クラス</summary>
    [Serializable]
    public class ClsGeneratorInfo : ClsDeviceInfo
    {
        #region プロパティ
        /// <summary>
        /// 定格電圧
        /// </summary>
        public string Voltage
        { 
            get { return GetPropertyValue("VOLTAGE"); } 
            set { SetPropertyValue("VOLTAGE", value); }
        }

        /// <summary>
        /// 発電機接地方式
        /// </summary>
        public string EarthingType
        {
            // Uses the same TYPEOFSYSTEMEARTHING ID that ClsBreakerInfo reads for its earthing
            // code, but returns the stored value rather than a mapped code.
            get { return GetPropertyValue("TYPEOFSYSTEMEARTHING"); }
            set { SetPropertyValue("TYPEOFSYSTEMEARTHING", value); }
        }

        /// <summary>
        /// 容量
        /// </summary>
        public string Capacity
        {
            get { return GetPropertyValue("CAPACITY"); }
            set { SetPropertyValue("CAPACITY", value); }
        }

        /// <summary>
        /// 定格電流
        /// </summary>
        public string RatedCurrent
        {
            get { return GetPropertyValue("RATEDCURRENT"); }
            set { SetPropertyValue("RATEDCURRENT", value); }
        }

        /// <summary>
        /// 過渡リアクタンス
        /// </summary>
        public string TransientReactance
        {
            get { return GetPropertyValue("TRANSIENTREACTANCE"); }
            set { SetPropertyValue("TRANSIENTREACTANCE", value); }
        }

        /// <summary>
        /// 初期過渡リアクタンス
        /// </summary>
        public string InitialTransientReactance
        {
            get { return GetPropertyValue("INITIALTRANSIENTREACTANCE"); }
            set { SetPropertyValue("INITIALTRANSIENTREACTANCE", value); }
        }

        /// <summary>
        /// 時定数
        /// </summary>
        public string DCConstant
        {
            // The C# name differs from the stored ID: this property maps to "DCTIMECONSTANT".
            get { return GetPropertyValue("DCTIMECONSTANT"); }
            set { SetPropertyValue("DCTIMECONSTANT", value); }
        }

        /// <summary>
        /// 初期過渡時定数
        /// </summary>
        public string InitialTransientTimeConstant
        {
            get { return GetPropertyValue("INITIALTRANSIENTTIMECONSTANT"); }
            set { SetPropertyValue("INITIALTRANSIENTTIMECONSTANT", value); }
        }

        /// <summary>
        /// 固定子回路抵抗
        /// </summary>
        public string StatorResistance
        {
            get { return GetPropertyValue("STATORRESISTANCE"); }
            set { SetPropertyValue("STATORRESISTANCE", value); }
        }
        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parent">親モジュール</param>
        /// <param name="shapeID">シェイプID</param>
        public ClsGeneratorInfo(ClsModuleInfo parent, string shapeID)
            : base(parent, shapeID)
        {
            // Runs after the base constructor, which receives the parent module and shape ID.
            Type = E_DEVICE_TYPES.E_GENERATOR;
        }

        /// <summary>
        /// 複製処理
        /// </summary>
        /// <returns>複製したオブジェクト</returns>
        public override ClsDeviceInfo Clone()
        {
            // The cast assumes the inherited clone keeps this runtime type. No fields of its own
            // exist to copy.
            ClsGeneratorInfo result = (ClsGeneratorInfo)base.Clone();
            return result;
        }
    }
}
