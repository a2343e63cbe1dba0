/*
 * Specialises the breaker model for a coupling device and keeps all of ClsBreakerInfo's behaviour
 * for coordination, relay info and the property store. The ID-keyed properties are overridden with
 * the same IDs, and their setters still reach ClsBreakerInfo's SetPropertyValue, so writes to
 * MODELNAME and TRIPPINGRELAY keep their side effects. The rating properties become this class's
 * own auto-properties. Because the breaker constructor, Equals and Clone go through the virtual
 * members, they read and write this storage. Equals defers entirely to the breaker comparison, and
 * Clone rebuilds the model list and relay info after the breaker copy.
 */
using System;
using System.Collections.Generic;

namespace TelroVia
{
    /// <summary>連結器情報クラス</summary>
    [Serializable]
    public class ClsCouplingInfo : ClsBreakerInfo
    {
        #region プロパティ
        /// <summary>型式</summary>
        public override string ModelType
        {
            // Same ID as in ClsBreakerInfo, so a value written through either class lands in the
            // same property entry.
            get { return GetPropertyValue("TYPE"); }
            set { SetPropertyValue("TYPE", value); }
        }
        /// <summary>遮断器の種類</summary>
        public override string BreakerType
        {
            get { return GetPropertyValue("TYPEOFBREAKER"); }
            set { SetPropertyValue("TYPEOFBREAKER", value); }
        }
        /// <summary>極数</summary>
        public override string NumberOfPoles
        {
            get { return GetPropertyValue("NUMBEROFPOLES"); }
            set { SetPropertyValue("NUMBEROFPOLES", value); }
        }
        /// <summary>漏電保護</summary>
        public override string ResidualCurrentProtection
        {
            get { return GetPropertyValue("RESIDUALCURRENTPROTECTION"); }
            set { SetPropertyValue("RESIDUALCURRENTPROTECTION", value); }
        }
        /// <summary>限流性</summary>
        public override string DiscriminationCascading
        {
            get { return GetPropertyValue("DISCRIMINATIONCASCADING"); }
            set { SetPropertyValue("DISCRIMINATIONCASCADING", value); }
        }
        /// <summary>トリップ装置</summary>
        public override string TrippingRelay
        {
            get { return GetPropertyValue("TRIPPINGRELAY"); }
            set { SetPropertyValue("TRIPPINGRELAY", value);}
        }
        /// <summary>型名</summary>
        public override string ModelName
        {
            get { return GetPropertyValue("MODELNAME"); }
            // The setter resolves to ClsBreakerInfo's SetPropertyValue, so a model change here
            // also resets relay info and dissolves coordination links.
            set{ SetPropertyValue("MODELNAME", value);}
        }
        /// <summary>型名リスト</summary>
        public override List<string> ModelList
        {
            // These overrides carry their own backing storage, and the virtual calls in
            // ClsBreakerInfo's constructor, Equals and Clone read and write it.
            get;set;
        }
        /// <summary>定格電流</summary>
        public override string RatedCurrent
        {
            get; set;
        }
        /// <summary>短絡容量</summary>
        public override string ShortCircuit
        {
            get; set;
        }
        /// <summary>短絡容量（極間）</summary>
        public override string ShortCircuitWithLine
        {
            get; set;
        }
        /// <summary>短絡容量（極中性極間)</summary>
        public override string ShortCircuitWithNeutral
        {
            get; set;
        }
        /// <summary>地絡容量</summary>
        public override string GroundFault
        {
            get; set;
        }
        /// <summary>瞬限時</summary>
        public override string TemporaryRatedCurrent
        {
            get; set;
        }
        /// <summary>下限値</summary>
        public override string MinRatedCurrent
        {
            get; set;
        }
        /// <summary>リレー情報</summary>
        public override ClsRelayInfo RelayInfo
        {
            get{
                // Delegates to the breaker's RelayInfo, so an assignment still subscribes to
                // progress events and refreshes RatedCurrent, which here is this class's override.
                return base.RelayInfo;
            }
            set{
                base.RelayInfo = value;
            }
        }
        /// <summary>型名が選定されているか</summary>
        public override bool IsModelNameSelected
        {
            get { return !string.IsNullOrEmpty(ModelName); }
        }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parent">親モジュール</param>
        /// <param name="shapeID">シェイプID</param>
        public ClsCouplingInfo(ClsModuleInfo parent, string shapeID) : base(parent, shapeID)
        {
            // By this point the breaker constructor has already set these values through the
            // overrides. The type is switched to E_COUPLING and the parameters are set again.
            Type = E_DEVICE_TYPES.E_COUPLING;

            // パラメータ
            ModelList = new List<string>();
            RatedCurrent = string.Empty;
            ShortCircuit = string.Empty;
            ShortCircuitWithNeutral = string.Empty;
            GroundFault = string.Empty;
            TemporaryRatedCurrent = string.Empty;
            ShortCircuitWithLine = string.Empty;
            MinRatedCurrent = string.Empty;
            // Assigning a second new ClsRelayInfo replaces the one created by the breaker
            // constructor, subscribes to it and refreshes RatedCurrent from it.
            RelayInfo = new ClsRelayInfo();
        }

        #endregion
        #region メソッド
        /// <summary>
        /// オブジェクトの比較
        /// </summary>
        /// <param name="obj">比較対象のオブジェクト</param>
        /// <returns>true: 同等, false: 非同等</returns>
        public override bool Equals(object obj)
        {
            /* 基底クラスの判定 */
            if (!base.Equals(obj))
            {
                // The breaker comparison alone decides, since the coupling adds no fields of its
                // own to compare.
                return false;
            }

            return true;
        }

        /// <summary>
        /// ハッシュ値を取得する
        /// </summary>
        /// <returns>ハッシュ値</returns>
        public override int GetHashCode()
        {
            // The hash is the breaker's hash, in line with Equals.
            return base.GetHashCode();
        }

        /// <summary>
        /// 複製処理
        /// </summary>
        /// <returns>複製したオブジェクト</returns>
        public override ClsDeviceInfo Clone()
        {
            // The breaker clone has already copied every field through the overrides. The model
            // list and relay info are then replaced with new copies, which runs the RelayInfo
            // setter on the result again.
            ClsCouplingInfo result = (ClsCouplingInfo)base.Clone();
            /* パラメータ */
            result.ModelList = new List<string>();
            foreach (string item in this.ModelList) { result.ModelList.Add(item); }
            result.RelayInfo = this.RelayInfo.Clone();

            return result;
        }

        /// <summary>未設定値チェックが必要か</summary>
        /// <param name="mainID">プロパティのメインID</param>
        /// <returns>true: チェック必要, false: チェック不要</returns>
        public override bool CheckNecessityToCheckedUnsetValue(string mainID)
        {
            bool res = true;
            // Same exemptions as in ClsBreakerInfo: the model name and both main-breaker display
            // strings skip the unset-value check.
            switch (mainID)
            {
                case "MODELNAME":
                case "SELECTIVEMAINBREAKER":
                case "CASCADEMAINBREAKER":
                    res = false;
                    break;
                default:
                    break;
            }

            return res;
        }
        /// <summary>指定したメインIDがロックできるタイプのプロパティかを確認する</summary>
        /// <param name="mainID">プロパティのメインID</param>
        /// <returns>true: ロックできるタイプのプロパティ, false: それ以外</returns>
        public override bool CheckLockableProperty(string mainID)
        {
            bool res = false;

            // Only MODELNAME is lockable, as in ClsBreakerInfo.
            switch (mainID)
            {
                case "MODELNAME":
                    res = true;
                    break;
                default:
                    res = false;
                    break;
            }

            return res;
        }
        #endregion
    }//public class ClsCouplingInfo : ClsBreakerInfo
}
