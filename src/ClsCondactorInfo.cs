/*
 * Models a zero-impedance conductor device. The constructor tags the instance with its device
 * type. Its four current values are plain auto-properties, not values read through
 * GetPropertyValue. Because those values are declared only here, Equals first defers to the base
 * comparison and then checks each of them, and Clone copies them onto the base copy. The hash
 * comes from the base class alone.
 */
using System;

namespace TelroVia
{
    //================================================
    /// <summary>
    /// ゼロインピーダンス導通路情報クラス
    /// </summary>
    //================================================
    [Serializable]
    public class ClsCondactorInfo : ClsDeviceInfo
    {

        #region グリッド表示用
        //================================================
        /// <summary>
        /// 短絡電流取得
        /// </summary>
        //================================================
        public string ShortCircuit { get; set; }
        //================================================
        /// <summary>
        /// 短絡電流(対線間)取得／設定(SideB用)
        /// </summary>
        //================================================
        public string ShortCircuitWithLine { get; set; }
        //================================================
        /// <summary>
        /// 短絡電流(対中性線)取得／設定(SideB用)
        /// </summary>
        //================================================
        public string ShortCircuitWithNeutral { get; set; }
        //================================================
        /// <summary>
        /// 地絡電流取得／設定(SideB用)
        /// </summary>
        //================================================
        public string GroundFault { get; set; }
        #endregion

        //================================================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parent">親改修データインスタンス</param>
        //================================================================================
        public ClsCondactorInfo(ClsModuleInfo parent, string shapeID)
            : base(parent, shapeID)
        {
            // The base constructor has already run at this point, and Type is then set to mark
            // this instance as a zero-impedance conductor.
            this.Type = E_DEVICE_TYPES.E_ZERO_IMPEDANCE_CONDUCTOR;
            // All four current values start as empty strings rather than null, because Equals
            // calls Equals on this instance's values.
            this.ShortCircuit = string.Empty;
            this.ShortCircuitWithLine = string.Empty;
            this.ShortCircuitWithNeutral = string.Empty;
            this.GroundFault = string.Empty;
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
                // Base fields are checked first, so a mismatch there ends the comparison before
                // any current value is looked at.
                return false;
            }
            // 本クラス固有プロパティの同値判定を行う
            ClsCondactorInfo info = obj as ClsCondactorInfo;
            // 短絡電流の同値判定
            if (!this.ShortCircuit.Equals(info.ShortCircuit))
            {
                // String.Equals is ordinal and case-sensitive, so "10" and "10.0" count as
                // different values even though they are numerically equal.
                return false;
            }
            // 短絡電流(対線間)の同値判定
            if (!this.ShortCircuitWithLine.Equals(info.ShortCircuitWithLine))
            {
                return false;
            }
            // 短絡電流(対中性線)の同値判定
            if (!this.ShortCircuitWithNeutral.Equals(info.ShortCircuitWithNeutral))
            {
                return false;
            }
            // 地絡電流の同値判定
            if (!this.GroundFault.Equals(info.GroundFault))
            {
                return false;
            }

            // Reached only when the base comparison and all four current values match.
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
            // Only the base state feeds the hash, so instances that differ only in the four
            // current values share a hash. This still agrees with Equals, because equal objects
            // must also be equal in the base comparison.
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
            // The cast assumes base.Clone() returns an object of this runtime type. The four
            // values declared in this class are then set on the copy explicitly.
            ClsCondactorInfo instance = (ClsCondactorInfo)base.Clone();
            // Strings are immutable, so sharing these references gives the copy values that cannot
            // change when the original's properties are reassigned.
            instance.ShortCircuit = this.ShortCircuit;
            instance.ShortCircuitWithLine = this.ShortCircuitWithLine;
            instance.ShortCircuitWithNeutral = this.ShortCircuitWithNeutral;
            instance.GroundFault = this.GroundFault;
            return instance;
        }
    }
}
