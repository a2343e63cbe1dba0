/*
 * Models a medium-voltage cable device whose single cable value is read and written under the
 * MVCABLE key through the base class's GetPropertyValue and SetPropertyValue. No fields are added,
 * so the constructor only sets the device type and Clone only narrows the base copy's type.
 */
using System;

namespace TelroVia
{
    //================================================
    /// <summary>
    /// 高圧ケーブル情報クラス
    /// </summary>
    //================================================
    [Serializable]
    public class ClsMVCableInfo : ClsDeviceInfo
    {
        
        //================================================
        /// <summary>
        /// 高圧ケーブル取得／設定
        /// </summary>
        //================================================
        public string MVCable
        {
            // The getter and setter share the MVCABLE key, which is what makes a written value
            // readable again.
            get { return GetPropertyValue("MVCABLE"); }
            set { SetPropertyValue("MVCABLE", value); }
        }
        //================================================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parent">親改修データインスタンス</param>
        //================================================================================
        public ClsMVCableInfo(ClsModuleInfo parent, string shapeID)
            : base(parent, shapeID)
        {
            this.Type = E_DEVICE_TYPES.E_MV_CABLE;
        }
        //================================================
        /// <summary>
        /// インスタンスのクローンを生成する
        /// </summary>
        /// <returns>クローンインスタンス</returns>
        //================================================
        public override ClsDeviceInfo Clone()
        {
            // The cast assumes base.Clone() returns a ClsMVCableInfo. With no local fields,
            // nothing more is copied.
            ClsMVCableInfo ins = (ClsMVCableInfo)base.Clone();
            return ins;
        }

    }
}
