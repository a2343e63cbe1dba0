/*
 * Models a medium-voltage component device. Its model type and protective device are stored under
 * keys in the base property store, and a relay info object is held in a private field. Writes to
 * either key, whether through the properties or through UpdateProperty, go through this class's
 * SetPropertyValue. That method replaces the relay info with a fresh instance after the base
 * write. The relay info is created on first read, Clone gives the copy the relay's own Clone
 * result, and Equals adds a relay comparison to the base one.
 */
using System;

namespace TelroVia
{
    //================================================
    /// <summary>
    /// VCT情報クラス
    /// </summary>
    //================================================
    [Serializable]
    public class ClsMVComponent : ClsDeviceInfo
    {
        /// <summary>
        /// Backing field for RelayInfo. It is null only until the constructor or getter fills it,
        /// or after null is assigned through the setter.
        /// </summary>
        private ClsRelayInfo mRelayInfo;

        //================================================
        /// <summary>
        /// 形式取得／設定
        /// </summary>
        //================================================
        public string MVProtectiveDevice
        {
            get { return GetPropertyValue("MVPROTECTIVEDEVICE"); }
            // The call resolves to this class's SetPropertyValue rather than the base one, so
            // setting this value also resets RelayInfo.
            set { SetPropertyValue("MVPROTECTIVEDEVICE", value); }
        }
        //================================================
        /// <summary>
        /// 形式取得／設定
        /// </summary>
        //================================================
        public virtual string ModelType
        {
            get { return GetPropertyValue("TYPE"); }
            // Like MVProtectiveDevice, writing TYPE goes through the local SetPropertyValue and
            // replaces RelayInfo.
            set { SetPropertyValue("TYPE", value); }
        }

        //================================================
        /// <summary>
        /// リレー情報取得／設定
        /// </summary>
        //================================================
        public virtual ClsRelayInfo RelayInfo
        {
            get
            {
                // 内部変数がnullならインスタンスを生成しして返却
                if (this.mRelayInfo == null)
                {
                    // Creating the object on demand means the getter never returns null, so Equals
                    // and Clone can use RelayInfo directly. Assigning null through the setter just
                    // yields a new empty instance on the next read.
                    this.mRelayInfo = new ClsRelayInfo();
                }
                return this.mRelayInfo;
            }
            set { this.mRelayInfo = value; }
        }
        //================================================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parent">親改修データインスタンス</param>
        //================================================================================
        public ClsMVComponent(ClsModuleInfo parent, string shapeID)
            : base(parent, shapeID)
        {
            this.Type = E_DEVICE_TYPES.E_MV_COMPONENT;
            // The field is filled from the start with an empty relay info.
            this.RelayInfo = new ClsRelayInfo();
        }
        //================================================
        /// <summary>
        /// インスタンスのクローンを生成する
        /// </summary>
        /// <returns>クローンインスタンス</returns>
        //================================================
        public override ClsDeviceInfo Clone()
        {
            ClsMVComponent ins = (ClsMVComponent)base.Clone();
            if (this.RelayInfo != null)
            {
                // The copy receives the relay's Clone result instead of whatever relay reference
                // base.Clone() left in it.
                ins.RelayInfo = this.RelayInfo.Clone();
            }
            return ins;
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
                return false;
            }
            // 本クラス固有プロパティの同値判定を行う
            ClsMVComponent info = obj as ClsMVComponent;
            // リレー情報判定
            if (info != null && !this.RelayInfo.Equals(info.RelayInfo))
            {
                // Returned when obj is a ClsMVComponent whose relay info differs. If the as-cast
                // gives null, the relay check is skipped and the base result stands.
                return false;
            }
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
            return base.GetHashCode();
        }
        //================================================================================
        /// <summary>
        /// プロパティの値を更新
        /// </summary>
        /// <param name="info">プロパティ情報</param>
        //================================================================================
        public override void UpdateProperty(ClsPropertyInfo info)
        {
            
            // Routed through this class's SetPropertyValue, so updating TYPE or MVPROTECTIVEDEVICE
            // by ID clears the relay info just as the property setters do.
            SetPropertyValue(info.ID, info.Value);
        }
        //================================================
        /// <summary>
        /// プロパティの値を更新する
        /// </summary>
        /// <param name="targetID"></param>
        /// <param name="value"></param>
        //================================================
        protected void SetPropertyValue(string targetID, string value)
        {
            // The base write happens first and the relay reset second. For example, setting
            // ModelType replaces RelayInfo with a new empty ClsRelayInfo even when the value
            // written is unchanged.
            base.SetPropertyValue(targetID, value);
            // 特定のプロパティ更新時の後処理
            if (targetID == "TYPE" ||
                targetID == "MVPROTECTIVEDEVICE")
            {
                // リレー情報をクリアしておく
                this.RelayInfo = new ClsRelayInfo();
            }
        }

    }
}
