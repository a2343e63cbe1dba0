using System;

namespace TelroVia
{
    /// <summary>
    /// 特性曲線プロパティクラス
    /// </summary>
    [Serializable()]
    public class ClsCharacteristicCurvePropertyInfo
    {
        /// <summary>
        /// パラメーターの表示優先度プロパティ
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// プロパティ種別IDプロパティ
        /// </summary>
        public E_CHART_PARAMETER_TYPES_ID ID { get; set; }

        /// <summary>
        /// プロパティ値プロパティ
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 空のコンストラクター
        /// </summary>
        public ClsCharacteristicCurvePropertyInfo()
        {
            Priority = 0;
            ID = E_CHART_PARAMETER_TYPES_ID.E_NONE;
            Value = string.Empty;
        }

        /// <summary>
        /// Id指定コンストラクター
        /// </summary>
        /// <param name="Id">プロパティID</param>
        public ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID Id)
        {
            Priority = 0;
            ID = Id;
            Value = string.Empty;
        }

        /// <summary>
        ///クラスの等価比較メソッドのオーバーライド
        /// </summary>
        /// <param name="obj">比較対象のオブジェクト</param>
        /// <returns>等しい場合は true</returns>
        public override bool Equals(object obj)
        {
            // The exact type is compared, so a subclass instance never equals a base instance.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            ClsCharacteristicCurvePropertyInfo other = obj as ClsCharacteristicCurvePropertyInfo;

            // Priority, ID and Value must all match for two instances to be equal.
            if (this.Priority != other.Priority ||
                this.ID != other.ID ||
                this.Value != other.Value)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// クラスのハッシュ値取得メソッドのオーバーライド
        /// </summary>
        /// <returns>クラスのハッシュ値</returns>
        public override int GetHashCode()
        {
            // The hash comes from Priority, ID and Value, so two equal instances give the same hash
            // code.
            unchecked
            {
                int hash = 17;
                hash = hash * 31 + Priority;
                hash = hash * 31 + ID.GetHashCode();
                hash = hash * 31 + (Value == null ? 0 : Value.GetHashCode());
                return hash;
            }
        }

        /// <summary>
        /// オブジェクトの複製メソッド
        /// </summary>
        /// <returns>複製されたオブジェクト</returns>
        public ClsCharacteristicCurvePropertyInfo Clone()
        {
            // The copy is shallow, and every field is an int, an enum or an immutable string.
            return (ClsCharacteristicCurvePropertyInfo)this.MemberwiseClone();
        }
    }
}
