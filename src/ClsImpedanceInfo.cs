/*
 * Holds a resistance R and reactance X in milliohms and derives the impedance magnitude Z from
 * them on every read, so Z always follows the current R and X. Equality looks only at R and X, and
 * Clone copies both values.
 */
using System;

namespace TelroVia {
    /// <summary>
    /// パターンインピーダンス情報クラス
    /// </summary>
    [Serializable]
    public class ClsImpedanceInfo {
        /// <summary>
        /// 抵抗値[mΩ]
        /// </summary>
        public decimal R { get; set; }

        /// <summary>
        /// リアクタンス[mΩ]
        /// </summary>
        public decimal X { get; set; }

        /// <summary>
        /// インピーダンス[mΩ] ※自動計算
        /// </summary>
        public decimal Z {
            get {
                // Z = sqrt(R² + X²), squared in decimal, rooted in double, then rounded to 3
                // places half away from zero; e.g. R=3, X=4 gives 5.000. Because squaring happens
                // in decimal first, very large R or X can overflow before the conversion.
                return Math.Round(
                        (decimal)Math.Sqrt((double)(R * R + X * X))
                        , 3
                        , MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsImpedanceInfo() {
            R = 0;
            X = 0;
        }

        /// <summary>
        /// 等価比較
        /// </summary>
        /// <param name="obj">比較対象のオブジェクト</param>
        /// <returns>true：等価　false：非等価</returns>
        public override bool Equals(object obj) {
            if (obj == null || GetType() != obj.GetType()) {
                return false;
            }

            var info = obj as ClsImpedanceInfo;
            if (R != info.R || X != info.X) {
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
        public ClsImpedanceInfo Clone() {
            return (ClsImpedanceInfo)MemberwiseClone();
        }
    }
}
