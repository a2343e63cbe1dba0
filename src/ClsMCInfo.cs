/*
 * Describes a magnetic contactor device built on ClsDeviceInfo. The model name lives in the base
 * class's property storage under the key "CONTACTOR", while the thermal relay and rated current
 * are plain properties of this class. The two selected flags read those strings and treat null or
 * empty as not chosen. Equals and Clone first run the base version and then handle the two local
 * strings, so comparison and copying cover both base and local data.
 */
using System;

namespace TelroVia {
    /// <summary>
    /// 電磁接触器情報クラス
    /// </summary>
    [Serializable]
    public class ClsMCInfo : ClsDeviceInfo {

        /// <summary>
        /// 型式名
        /// </summary>
        public string ModelName {
            // Reads and writes go through the base property storage, so IsModelNameSelected
            // reflects whatever that storage holds for this key.
            get { return GetPropertyValue("CONTACTOR"); }
            set { SetPropertyValue("CONTACTOR", value); }
        }
        
        /// <summary>
        /// 熱動過負荷リレー
        /// </summary>
        public string ThermalRelay { get; set; }

        /// <summary>
        /// リレー定格電流
        /// </summary>
        public string RatedCurrent { get; set; }

        /// <summary>
        /// 型式名を選択済みか
        /// </summary>
        public bool IsModelNameSelected {
            get {
                return !string.IsNullOrEmpty(ModelName);
            }
        }

        /// <summary>
        /// 熱動過負荷リレーを選択済みか
        /// </summary>
        public bool IsThermalRelaySelected {
            get {
                return !string.IsNullOrEmpty(ThermalRelay);
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parent">モジュール情報</param>
        /// <param name="shapeID">図形ID</param>
        public ClsMCInfo(ClsModuleInfo parent, string shapeID)
            : base(parent, shapeID) {
            // Type is fixed to E_MC after the base constructor runs; both strings start empty so
            // the selected flags start false and Equals has non-null values to call Equals on.
            Type = E_DEVICE_TYPES.E_MC;

            ThermalRelay    = string.Empty;
            RatedCurrent    = string.Empty;
        }

        /// <summary>
        /// 等価比較
        /// </summary>
        /// <param name="obj">比較対象のオブジェクト</param>
        /// <returns>true：等価　false：非等価</returns>
        public override bool Equals(object obj) {
            // The base comparison runs first; only when it passes is obj cast to ClsMCInfo for the
            // local fields.
            if (false == base.Equals(obj)) {
                return false;
            }

            var info = obj as ClsMCInfo;
            if (ThermalRelay.Equals(info.ThermalRelay) == false
                || RatedCurrent.Equals(info.RatedCurrent) == false
            ) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ハッシュ値取得
        /// </summary>
        /// <returns>ハッシュ値</returns>
        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローンしたオブジェクト</returns>
        public override ClsDeviceInfo Clone() {
            // The base Clone result is cast back to ClsMCInfo, so the cast needs it to be that
            // runtime type; the two strings are then assigned explicitly onto the copy.
            var info = (ClsMCInfo)base.Clone();

            info.ThermalRelay   = ThermalRelay;
            info.RatedCurrent   = RatedCurrent;

            return info;
        }
    }
}
