/*
 * Describes one connection port of a module: its priority, direction type, and the key and object
 * of the module at the other end. A port counts as connected purely from a non-empty key, so the
 * ConnectedModule reference is never consulted for that. Equality compares priority, type and key
 * but not the module object, and Clone makes a memberwise copy that refers to the same
 * ConnectedModule instance.
 */
using System;

namespace TelroVia {
    /// <summary>
    /// 接続ポート情報クラス
    /// </summary>
    [Serializable]
    public class ClsConnectionInfo {
        /// <summary>
        /// 接続順
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// 接続種類
        /// </summary>
        public E_CONNECTION_TYPES Type { get; set; }

        /// <summary>
        /// 接続先モジュールのキー
        /// </summary>
        public string ConnectedModuleKey { get; set; }

        /// <summary>
        /// 接続先モジュール情報
        /// </summary>
        public ClsModuleInfo ConnectedModule { get; set; }

        /// <summary>
        /// 接続済みか
        /// </summary>
        public bool IsConnected {
            get {
                bool isConnected = false;

                // A null or empty key means unconnected, which is the state the constructor sets
                // up with string.Empty.
                if (false == string.IsNullOrEmpty(ConnectedModuleKey)) {
                    isConnected = true;
                }

                return isConnected;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsConnectionInfo() {
            Priority = 0;
            Type = E_CONNECTION_TYPES.E_C_IN;
            // Empty rather than null, so IsConnected starts false.
            ConnectedModuleKey = string.Empty;
            ConnectedModule = null;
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

            var info = obj as ClsConnectionInfo;
            // ConnectedModule is not compared, so two ports with the same key but different module
            // objects are equal.
            if (Priority != info.Priority
                || Type != info.Type
                || ConnectedModuleKey != info.ConnectedModuleKey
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
        public ClsConnectionInfo Clone() {
            return (ClsConnectionInfo)MemberwiseClone();
        }
    }
}
