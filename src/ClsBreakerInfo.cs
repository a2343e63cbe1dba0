/*
 * Models a breaker device. Catalogue fields such as type, poles and model name are read and
 * written by ID through the inherited property store, while ratings, relay data and coordination
 * links are held in fields. Assigning RelayInfo subscribes to its progress event, so the relay's
 * E_IN value flows into RatedCurrent. Selective and cascade coordination are recorded on both
 * sides: a main breaker keeps its branches' device keys, and each branch keeps its main's key,
 * display text and capacity. Any link locks the MODELNAME property. Writing MODELNAME through
 * SetPropertyValue dissolves both kinds of link on this breaker and on its partners, and Equals
 * and Clone cover the state held in fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;


namespace TelroVia
{
    /// <summary>遮断器情報クラス</summary>
    [Serializable]
    public class ClsBreakerInfo : ClsDeviceInfo
    {
        /// <summary>リレー情報</summary>
        private ClsRelayInfo mRelayInfo;
        /// <summary>CT定格情報リスト</summary>
        private List<string> mCTRatedCurrentList;
        /// <summary>選択協調 子遮断器のデバイスキーリスト</summary>
        private List<string> mSelectiveBranchBreakerDeviceKeys;

        /// <summary>カスケード協調 子遮断器のデバイスキーリスト</summary>
        private List<string> mCascadeBranchBreakerDeviceKeys;

        /// <summary>機械的調整可能種類</summary>
        private int mMechanicalAdjustableType;

        #region 整定値情報
        /// <summary>遮断容量</summary>
        private string mBreakingCapacity = string.Empty;

        /// <summary>種別（電子式フラグ）</summary>
        private string mKind = string.Empty;

        /// <summary>選択協調 親遮断器のデバイスキー</summary>
        private string mSelectiveMainBreakerDeviceKey = string.Empty;

        /// <summary>選択協調 遮断容量</summary>
        private string mSelectiveBreakingCapacity = string.Empty;

        /// <summary>カスケード協調 親遮断器のデバイスキー</summary>
        private string mCascadeMainBreakerDeviceKey = string.Empty;

        /// <summary>カスケード協調 遮断容量</summary>
        private string mCascadeBreakingCapacity = string.Empty;
        #endregion

        #region プロパティ
        /// <summary>型式</summary>
        public virtual string ModelType
        {
            get
            {
                // Read from the inherited property store under the ID "TYPE". The setter writes
                // through this class's SetPropertyValue, which stores the value and then runs any
                // side effect tied to the ID.
                return GetPropertyValue("TYPE");
            }

            set
            {
                SetPropertyValue("TYPE", value);
            }
        }

        /// <summary>遮断器の種類</summary>
        public virtual string BreakerType
        {
            get
            {
                return GetPropertyValue("TYPEOFBREAKER");
            }

            set
            {
                // Writing a trip device goes through SetPropertyValue, which also replaces
                // RelayInfo with a fresh ClsRelayInfo.
                SetPropertyValue("TYPEOFBREAKER", value);
            }
        }

        /// <summary>極数</summary>
        public virtual string NumberOfPoles
        {
            get
            {
                return GetPropertyValue("NUMBEROFPOLES");
            }

            set
            {
                SetPropertyValue("NUMBEROFPOLES", value);
            }
        }

        /// <summary>漏電保護</summary>
        public virtual string ResidualCurrentProtection
        {
            get
            {
                return GetPropertyValue("RESIDUALCURRENTPROTECTION");
            }

            set
            {
                SetPropertyValue("RESIDUALCURRENTPROTECTION", value);
            }
        }

        /// <summary>限流性</summary>
        public virtual string DiscriminationCascading
        {
            get
            {
                return GetPropertyValue("DISCRIMINATIONCASCADING");
            }

            set
            {
                SetPropertyValue("DISCRIMINATIONCASCADING", value);
            }
        }

        /// <summary>トリップ装置</summary>
        public virtual string TrippingRelay
        {
            get
            {
                return GetPropertyValue("TRIPPINGRELAY");
            }

            set
            {
                SetPropertyValue("TRIPPINGRELAY", value);
            }
        }

        /// <summary>型名</summary>
        public virtual string ModelName
        {
            get
            {
                return GetPropertyValue("MODELNAME");
            }

            set
            {
                // Writing a model name resets RelayInfo and dissolves every selective and cascade
                // link of this breaker and its partners. It also clears MinRatedCurrent when the
                // new value is empty; see SetPropertyValue.
                SetPropertyValue("MODELNAME", value);
            }
        }

        /// <summary>型名リスト</summary>
        public virtual List<string> ModelList { get; set; }

        /// <summary>定格電流</summary>
        public virtual string RatedCurrent { get; set; }

        /// <summary>短絡容量 I_inf</summary>
        public virtual string ShortCircuit { get; set; }

        /// <summary>短絡容量（極間）</summary>
        public virtual string ShortCircuitWithLine { get; set; }

        /// <summary>短絡容量（極中性極間）</summary>
        public virtual string ShortCircuitWithNeutral { get; set; }

        /// <summary>地絡容量</summary>
        public virtual string GroundFault { get; set; }

        /// <summary>瞬限時</summary>
        public virtual string TemporaryRatedCurrent { get; set; }

        /// <summary>下限値</summary>
        public virtual string MinRatedCurrent { get; set; }

        /// <summary>リレー情報</summary>
        public virtual ClsRelayInfo RelayInfo
        {
            get
            {
                return mRelayInfo;
            }
            set
            {
                mRelayInfo = value;
                // The new relay info's progress event is hooked so that later progress refreshes
                // RatedCurrent. Assigning null only clears the field and hooks nothing.
                if (mRelayInfo != null)
                {
                    mRelayInfo.RelayInfoProgressEvent += new ClsRelayInfo.RelayInfoEventHandler(
                        CallBackEventProgressForRelayInfo);
                    // Pulls the rated current from the newly assigned relay info at once.
                    // RatedCurrent is left as it is when the relay has no non-empty E_IN value.
                    RefreshRelayInfo();
                }
            }
        }

        /// <summary>CT定格電流値</summary>
        public virtual string CTRatedCurrent { get; set; }

        /// <summary>CT定格情報リスト</summary>
        public virtual List<string> CTRatedCurrentList
        {
            get
            {
                // Created on first read, so callers never receive null, even after null was
                // assigned through the setter.
                if (mCTRatedCurrentList == null)
                {
                    mCTRatedCurrentList = new List<string>();
                }

                return mCTRatedCurrentList;
            }

            set
            {
                mCTRatedCurrentList = value;
            }
        }

        /// <summary>遮断容量</summary>
        public virtual string BreakingCapacity
        {
            get
            {
                // Null is normalised to string.Empty and stored, so callers always receive a
                // non-null string.
                if (string.IsNullOrEmpty(mBreakingCapacity))
                {
                    mBreakingCapacity = string.Empty;
                }

                return mBreakingCapacity;
            }

            set
            {
                mBreakingCapacity = value;
            }
        }

        /// <summary>型名が選定されているか</summary>
        public virtual bool IsModelNameSelected
        {
            // True as soon as MODELNAME holds any non-empty value.
            get { return !string.IsNullOrEmpty(ModelName); }
        }

        /// <summary>種別（電子式フラグ）</summary>
        public virtual string Kind
        {
            get
            {
                // Null becomes string.Empty here, so IsElectronicType and Equals can call
                // Kind.Equals without a null check.
                if (mKind == null)
                {
                    mKind = string.Empty;
                }

                return mKind;
            }

            set
            {
                mKind = value;
            }
        }

        /// <summary>電子式遮断器か</summary>
        public virtual bool IsElectronicType
        {
            // Only the exact string "1" counts. The constructor default of an empty Kind reads as
            // not electronic.
            get { return Kind.Equals("1"); }
        }

        /// <summary>選択協調が設定されているか</summary>
        public virtual bool IsSelectiveBreaking
        {
            get
            {
                // A breaker counts as linked when it has a main key, at least one branch key, or
                // both. One breaker can therefore be the branch of one main and the main of other
                // branches at the same time.
                if (string.IsNullOrEmpty(SelectiveMainBreakerDeviceKey) && 0 == SelectiveBranchBreakerDeviceKeys.Count)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// 選択協調 親遮断器（文字列）
        /// [dispName] modelName
        /// </summary>
        public virtual string SelectiveMainBreaker
        {
            get
            {
                // Holds the display text built in SetSelectiveBreakingInfo in the form "[DispName]
                // ModelName". The link itself is tracked by SelectiveMainBreakerDeviceKey.
                return GetPropertyValue("SELECTIVEMAINBREAKER");
            }

            set
            {
                SetPropertyValue("SELECTIVEMAINBREAKER", value);
            }
        }

        /// <summary>選択協調 親遮断器のデバイスキー</summary>
        public virtual string SelectiveMainBreakerDeviceKey
        {
            get
            {
                // Normalising null to empty lets IsSelectiveBreaking and Equals treat a missing
                // key and an empty key alike.
                if (mSelectiveMainBreakerDeviceKey == null)
                {
                    mSelectiveMainBreakerDeviceKey = string.Empty;
                }

                return mSelectiveMainBreakerDeviceKey;
            }

            set
            {
                mSelectiveMainBreakerDeviceKey = value;
            }
        }

        /// <summary>選択協調 子遮断器のデバイスキーリスト</summary>
        public virtual List<string> SelectiveBranchBreakerDeviceKeys
        {
            get
            {
                // Never returns null: after a null assignment, the next read replaces it with a
                // new empty list.
                if (mSelectiveBranchBreakerDeviceKeys == null)
                {
                    mSelectiveBranchBreakerDeviceKeys = new List<string>();
                }

                return mSelectiveBranchBreakerDeviceKeys;
            }

            set
            {
                mSelectiveBranchBreakerDeviceKeys = value;
            }
        }

        /// <summary>選択協調 遮断容量</summary>
        public virtual string SelectiveBreakingCapacity
        {
            get
            {
                if (string.IsNullOrEmpty(mSelectiveBreakingCapacity))
                {
                    mSelectiveBreakingCapacity = string.Empty;
                }

                return mSelectiveBreakingCapacity;
            }

            set
            {
                mSelectiveBreakingCapacity = value;
            }
        }

        /// <summary>カスケード協調が設定されているか</summary>
        public virtual bool IsCascadeBreaking
        {
            get
            {
                // Same rule as IsSelectiveBreaking: a cascade main key, any cascade branch key, or
                // both make this true.
                if (string.IsNullOrEmpty(CascadeMainBreakerDeviceKey) && 0 == CascadeBranchBreakerDeviceKeys.Count)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// カスケード協調 親遮断器（文字列）
        /// [dispName] modelName
        /// </summary>
        public virtual string CascadeMainBreaker
        {
            get
            {
                // Display text for the cascade main, built in SetCascadeBreakingInfo in the same
                // "[DispName] ModelName" form.
                return GetPropertyValue("CASCADEMAINBREAKER");
            }

            set
            {
                SetPropertyValue("CASCADEMAINBREAKER", value);
            }
        }

        /// <summary>カスケード協調 親遮断器のデバイスキー</summary>
        public virtual string CascadeMainBreakerDeviceKey
        {
            get
            {
                if (mCascadeMainBreakerDeviceKey == null)
                {
                    mCascadeMainBreakerDeviceKey = string.Empty;
                }

                return mCascadeMainBreakerDeviceKey;
            }

            set
            {
                mCascadeMainBreakerDeviceKey = value;
            }
        }

        /// <summary>カスケード協調 子遮断器のデバイスキーリスト</summary>
        public virtual List<string> CascadeBranchBreakerDeviceKeys
        {
            get
            {
                if (mCascadeBranchBreakerDeviceKeys == null)
                {
                    mCascadeBranchBreakerDeviceKeys = new List<string>();
                }

                return mCascadeBranchBreakerDeviceKeys;
            }

            set
            {
                mCascadeBranchBreakerDeviceKeys = value;
            }
        }

        /// <summary>カスケード協調 遮断容量</summary>
        public virtual string CascadeBreakingCapacity
        {
            get
            {
                if (string.IsNullOrEmpty(mCascadeBreakingCapacity))
                {
                    mCascadeBreakingCapacity = string.Empty;
                }

                return mCascadeBreakingCapacity;
            }

            set
            {
                mCascadeBreakingCapacity = value;
            }
        }

        /// <summary>
        /// 系統接地方式(該当する系統接地方式を取得)
        /// </summary>
        /// <returns>系統接地種別</returns>
        public virtual string TypeOfSystemEarthingType
        {
            get
            {
                string type = string.Empty;
                // The SubID of the TYPEOFSYSTEMEARTHING property selects the code. When the
                // property is absent, the result stays empty.
                ClsPropertyInfo prop = GetProperty("TYPEOFSYSTEMEARTHING");
                if (prop != null)
                {
                    // Each SubID from "1" to "4" maps to the code one lower; for example, SubID
                    // "3" yields "2". Any other SubID yields string.Empty.
                    switch (prop.SubID)
                    {
                        case "1":
                            type = "0";
                            break;
                        case "2":
                            type = "1";
                            break;
                        case "3":
                            type = "2";
                            break;
                        case "4":
                            type = "3";
                            break;
                        default:
                            break;
                    }
                }
                return type;
            }
        }
        /// <summary>
        /// Ik3[kA]での遮断が可能か
        /// </summary>
        public virtual bool HasIk3
        {
            get
            {
                // Passes the earthing code above together with the pole count. The Ik2, Ik1 and
                // Ik1PE checks below pass the same two inputs to their own helpers.
                return HasIk3WithEarthingTypeAndPoles(TypeOfSystemEarthingType, NumberOfPoles);
            }
        }

        /// <summary>
        /// Ik2[kA]での遮断が可能か
        /// </summary>
        public virtual bool HasIk2
        {
            get
            {
                return HasIk2ByEarthingTypeAndPoles(TypeOfSystemEarthingType, NumberOfPoles);
            }
        }

        /// <summary>
        /// Ik1[kA]での遮断が可能か
        /// </summary>
        public virtual bool HasIk1
        {
            get
            {
                return HasIk1ByEarthingTypeAndPoles(TypeOfSystemEarthingType, NumberOfPoles);
            }
        }

        /// <summary>
        /// Ik1PE[kA]での遮断が可能か
        /// </summary>
        public virtual bool HasIk1PE
        {
            get
            {
                return HasIk1PEByEarthingTypeAndPoles(TypeOfSystemEarthingType, NumberOfPoles);
            }
        }

        /// <summary>機械的調整可能種類</summary>
        public virtual int MechanicalAdjustableType
        {
            get
            {
                return mMechanicalAdjustableType;
            }

            set
            {
                mMechanicalAdjustableType = value;
            }
        }
        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parent">親モジュール</param>
        /// <param name="shapeID">シェイプID</param>
        public ClsBreakerInfo(ClsModuleInfo parent, string shapeID) : base(parent, shapeID)
        {
            // The base constructor has already run. The assignments below go through virtual
            // setters, so a subclass that overrides these properties receives the values in its
            // own storage.
            Type = E_DEVICE_TYPES.E_BREAKER;

            // パラメータ
            ModelList = new List<string>();
            // RatedCurrent is cleared before RelayInfo is assigned, so the refresh triggered by
            // that assignment can still fill it from the new relay info.
            RatedCurrent = string.Empty;
            ShortCircuit = string.Empty;
            ShortCircuitWithNeutral = string.Empty;
            GroundFault = string.Empty;
            TemporaryRatedCurrent = string.Empty;
            ShortCircuitWithLine = string.Empty;
            MinRatedCurrent = string.Empty;
            RelayInfo = new ClsRelayInfo();
            CTRatedCurrent = string.Empty;

            // 整定値
            mCTRatedCurrentList = new List<string>();
            BreakingCapacity = string.Empty;
            Kind = string.Empty;
            mSelectiveMainBreakerDeviceKey = string.Empty;
            mSelectiveBranchBreakerDeviceKeys = new List<string>();
            mSelectiveBreakingCapacity = string.Empty;
            mCascadeMainBreakerDeviceKey = string.Empty;
            mCascadeBranchBreakerDeviceKeys = new List<string>();
            mCascadeBreakingCapacity = string.Empty;
            mMechanicalAdjustableType = 0;
        }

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
                // A mismatch in the inherited comparison ends the check at this point. Otherwise
                // obj is read as a ClsBreakerInfo.
                return false;
            }

            // Scalar ratings and RelayInfo are compared first, using ordinal string equality. The
            // list contents are compared after them.
            ClsBreakerInfo info = obj as ClsBreakerInfo;
            /* 型名リストの数 */
            if (ModelList.Count != info.ModelList.Count
                /* 定格電流 */
                || !RatedCurrent.Equals(info.RatedCurrent)
                /* 短絡容量 */
                || !ShortCircuit.Equals(info.ShortCircuit)
                /* 短絡容量（極間） */
                || !ShortCircuitWithLine.Equals(info.ShortCircuitWithLine)
                /* 短絡容量（極中性極間) */
                || !ShortCircuitWithNeutral.Equals(info.ShortCircuitWithNeutral)
                /* 地絡容量 */
                || !GroundFault.Equals(info.GroundFault)
                /* 瞬限時 */
                || !TemporaryRatedCurrent.Equals(info.TemporaryRatedCurrent)
                /* 下限値 */
                || !MinRatedCurrent.Equals(info.MinRatedCurrent)
                /* リレー情報 */
                || !RelayInfo.Equals(info.RelayInfo))
            {
                return false;
            }

            /* 型名リスト */
            if (0 < ModelList.Count)
            {
                // The counts are already known to be equal, so indexing info.ModelList by i stays
                // in range. Order matters: ["A","B"] differs from ["B","A"].
                for (int i = 0; i < ModelList.Count; i++)
                {
                    if (ModelList[i] != info.ModelList[i])
                    {
                        return false;
                    }
                }
            }
            /* CT定格電流値 */
            if (CTRatedCurrent != info.CTRatedCurrent)
            {
                return false;
            }

            /* CT定格電流値リスト */
            if (CTRatedCurrentList.Count != info.CTRatedCurrentList.Count)
            {
                return false;
            }

            // Element-by-element comparison that depends on order, made after the count check, as
            // for ModelList.
            for (int i = 0; i < CTRatedCurrentList.Count; i++)
            {
                if (CTRatedCurrentList[i] != info.CTRatedCurrentList[i])
                {
                    return false;
                }
            }

            /* 遮断容量 */
            if (BreakingCapacity != info.BreakingCapacity)
            {
                return false;
            }

            /* 種別 */
            if (!Kind.Equals(info.Kind))
            {
                return false;
            }

            /* 選択協調 遮断容量 */
            if (!SelectiveBreakingCapacity.Equals(info.SelectiveBreakingCapacity))
            {
                return false;
            }

            /* 選択協調 親遮断器のデバイスキー */
            if (!SelectiveMainBreakerDeviceKey.Equals(info.SelectiveMainBreakerDeviceKey))
            {
                return false;
            }

            /* 選択協調 子遮断器のデバイスキー */
            if (SelectiveBranchBreakerDeviceKeys.Count != info.SelectiveBranchBreakerDeviceKeys.Count)
            {
                return false;
            }

            // Branch key lists must match in order as well as content; the cascade list below
            // follows the same rule.
            for (int i = 0; i < SelectiveBranchBreakerDeviceKeys.Count; i++)
            {
                if (!SelectiveBranchBreakerDeviceKeys[i].Equals(info.SelectiveBranchBreakerDeviceKeys[i]))
                {
                    return false;
                }
            }

            /* カスケード協調 遮断容量 */
            if (!CascadeBreakingCapacity.Equals(info.CascadeBreakingCapacity))
            {
                return false;
            }

            /* カスケード協調 親遮断器のデバイスキー */
            if (!CascadeMainBreakerDeviceKey.Equals(info.CascadeMainBreakerDeviceKey))
            {
                return false;
            }

            /* カスケード協調 子遮断器のデバイスキー */
            if (CascadeBranchBreakerDeviceKeys.Count != info.CascadeBranchBreakerDeviceKeys.Count)
            {
                return false;
            }

            for (int i = 0; i < CascadeBranchBreakerDeviceKeys.Count; i++)
            {
                if (!CascadeBranchBreakerDeviceKeys[i].Equals(info.CascadeBranchBreakerDeviceKeys[i]))
                {
                    return false;
                }
            }

            /* 機械的調整可能種類 */
            if (this.MechanicalAdjustableType != info.MechanicalAdjustableType)
            {
                return false;
            }

            // Reaching this line means every field above matched.
            return true;
        }

        /// <summary>
        /// ハッシュ値を取得する
        /// </summary>
        /// <returns>ハッシュ値</returns>
        public override int GetHashCode()
        {
            // None of the breaker-specific fields feed the hash; it is whatever the inherited part
            // yields.
            return base.GetHashCode();
        }

        /// <summary>
        /// 複製処理
        /// </summary>
        /// <returns>複製したオブジェクト</returns>
        public override ClsDeviceInfo Clone()
        {
            // The inherited clone is cast to this type, and every value below is then set through
            // properties. Fresh lists are built, so the copy shares no list instance with the
            // source.
            ClsBreakerInfo result = (ClsBreakerInfo)base.Clone();

            /* パラメータ */
            result.RatedCurrent = this.RatedCurrent;
            result.ShortCircuit = this.ShortCircuit;
            result.ShortCircuitWithLine = this.ShortCircuitWithLine;
            result.ShortCircuitWithNeutral = this.ShortCircuitWithNeutral;
            result.GroundFault = this.GroundFault;
            result.TemporaryRatedCurrent = this.TemporaryRatedCurrent;
            result.MinRatedCurrent = this.MinRatedCurrent;
            result.ModelList = new List<string>();
            foreach (string item in this.ModelList)
            {
                result.ModelList.Add(item);
            }

            // Assigning a cloned relay info runs the RelayInfo setter on the copy. The setter
            // subscribes the copy to it and may overwrite the RatedCurrent copied above with the
            // relay's E_IN value.
            result.RelayInfo = this.RelayInfo.Clone();
            result.CTRatedCurrent = this.CTRatedCurrent;
            result.CTRatedCurrentList = new List<string>();
            foreach (string item in this.CTRatedCurrentList)
            {
                result.CTRatedCurrentList.Add(item);
            }

            /* 整定値 */
            result.BreakingCapacity = this.BreakingCapacity;
            // Kind is copied through its field, so a null value stays null here and is normalised
            // only when read.
            result.mKind = this.mKind;
            // The display strings go through SetPropertyValue. Neither ID triggers the side
            // effects tied to MODELNAME or TRIPPINGRELAY.
            result.SelectiveMainBreaker = this.SelectiveMainBreaker;
            result.SelectiveMainBreakerDeviceKey = this.SelectiveMainBreakerDeviceKey;
            result.SelectiveBranchBreakerDeviceKeys = new List<string>();
            result.SelectiveBranchBreakerDeviceKeys.AddRange(this.SelectiveBranchBreakerDeviceKeys);
            result.SelectiveBreakingCapacity = this.SelectiveBreakingCapacity;
            result.CascadeMainBreaker = this.CascadeMainBreaker;
            result.CascadeMainBreakerDeviceKey = this.CascadeMainBreakerDeviceKey;
            result.CascadeBranchBreakerDeviceKeys = new List<string>();
            result.CascadeBranchBreakerDeviceKeys.AddRange(this.CascadeBranchBreakerDeviceKeys);
            result.CascadeBreakingCapacity = this.CascadeBreakingCapacity;
            result.MechanicalAdjustableType = this.MechanicalAdjustableType;

            return result;
        }

        /// <summary>
        /// プロパティ値を更新する
        /// </summary>
        /// <param name="info">更新する情報</param>
        public override void UpdateProperty(ClsPropertyInfo info)
        {
            // Updates are routed through this class's SetPropertyValue, so an update to
            // TRIPPINGRELAY or MODELNAME also runs its reset.
            SetPropertyValue(info.ID, info.Value);
        }

        /// <summary>
        /// 指定したメインIDがロックできるタイプのプロパティかを確認する
        /// </summary>
        /// <param name="mainID">プロパティのメインID</param>
        /// <returns>true: ロックできるタイプのプロパティ, false: それ以外</returns>
        public override bool CheckLockableProperty(string mainID)
        {
            bool res = false;

            // Only MODELNAME is lockable, which matches the property that SetModelLock toggles
            // when coordination links change.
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

        /// <summary>
        /// 未設定値チェックが必要か
        /// </summary>
        /// <param name="mainID">プロパティのメインID</param>
        /// <returns>true: チェック必要, false: チェック不要</returns>
        public override bool CheckNecessityToCheckedUnsetValue(string mainID)
        {
            bool res = true;
            // The model name and the two main-breaker display strings are exempt. Every other ID
            // needs the unset-value check.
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

        /// <summary>
        /// 選択協調情報を設定
        /// </summary>
        /// <param name="mainBreaker">親遮断器</param>
        /// <param name="branchBreaker">子遮断器</param>
        /// <param name="capacity">遮断容量</param>
        public virtual void SetSelectiveBreakingInfo(ClsBreakerInfo mainBreaker, ClsBreakerInfo branchBreaker, string capacity)
        {
            // When either breaker is missing, nothing changes. The method updates only this
            // breaker, so linking both sides needs one call on the main and another on the branch.
            if (mainBreaker == null || branchBreaker == null)
            {
                return;
            }

            // When this breaker is the main, the branch key is added only once, so repeated calls
            // for the same pair leave a single entry. When this breaker is neither side, nothing
            // happens.
            if (this.DeviceKey.Equals(mainBreaker.DeviceKey))
            {
                // 子遮断器を親遮断器に登録
                if (!mSelectiveBranchBreakerDeviceKeys.Contains(branchBreaker.DeviceKey))
                {
                    mSelectiveBranchBreakerDeviceKeys.Add(branchBreaker.DeviceKey);
                }

                SetModelLock(true);
            }
            else if (this.DeviceKey.Equals(branchBreaker.DeviceKey))
            {
                // 親遮断器をセット
                SelectiveMainBreaker = string.Format("[{0}] {1}", mainBreaker.DispName, mainBreaker.ModelName);
                // For a main whose DispName is CB1 and whose model is X, the display string set
                // above reads "[CB1] X". A later link to another main overwrites the key, the text
                // and the capacity.
                mSelectiveMainBreakerDeviceKey = mainBreaker.DeviceKey;
                mSelectiveBreakingCapacity = capacity;

                // Both sides lock MODELNAME while linked. RemoveSelectiveBranchBreakerInfo and the
                // clear methods release the lock.
                SetModelLock(true);
            }
        }

        /// <summary>
        /// 選択協調情報をクリア
        /// </summary>
        public virtual void ClearSelectiveBreakingInfo()
        {
            // Clears both directions of the selective link but leaves this breaker's model lock as
            // it is. Branch breakers are still unlocked.
            ClearSelectiveBreakingInfo(false, false);
        }

        /// <summary>
        /// 選択協調情報をクリア(ロック解除有り)
        /// </summary>
        public virtual void ClearSelectiveBreakingInfoWithUnlock()
        {
            // Does the same teardown, then also unlocks this breaker unless it still has a cascade
            // link.
            ClearSelectiveBreakingInfo(false, true);
        }

        /// <summary>
        /// 選択協調の子遮断器情報を削除
        /// </summary>
        /// <param name="deviceKey">子遮断器のdeviceKey</param>
        public virtual void RemoveSelectiveBranchBreakerInfo(string deviceKey)
        {
            // Removing a key that is absent changes nothing. The lock is released only when no
            // selective or cascade link of either role remains.
            SelectiveBranchBreakerDeviceKeys.Remove(deviceKey);

            if (!IsSelectiveBreaking && !IsCascadeBreaking)
            {
                SetModelLock(false);
            }
        }

        /// <summary>
        /// カスケード協調情報を設定
        /// </summary>
        /// <param name="mainBreaker">親遮断器</param>
        /// <param name="branchBreaker">子遮断器</param>
        /// <param name="capacity">遮断容量</param>
        public virtual void SetCascadeBreakingInfo(ClsBreakerInfo mainBreaker, ClsBreakerInfo branchBreaker, string capacity)
        {
            // Mirrors SetSelectiveBreakingInfo for cascade links: it writes the cascade fields and
            // locks MODELNAME on whichever side this breaker is.
            if (mainBreaker == null || branchBreaker == null)
            {
                return;
            }

            // 呼び出し元が親遮断器か
            if (this.DeviceKey.Equals(mainBreaker.DeviceKey))
            {
                // 子遮断器を親遮断器に登録
                if (!mCascadeBranchBreakerDeviceKeys.Contains(branchBreaker.DeviceKey))
                {
                    mCascadeBranchBreakerDeviceKeys.Add(branchBreaker.DeviceKey);
                }

                SetModelLock(true);
            }
            else if (this.DeviceKey.Equals(branchBreaker.DeviceKey))
            {
                // 親遮断器をセット
                CascadeMainBreaker = string.Format("[{0}] {1}", mainBreaker.DispName, mainBreaker.ModelName);
                mCascadeMainBreakerDeviceKey = mainBreaker.DeviceKey;
                mCascadeBreakingCapacity = capacity;

                SetModelLock(true);
            }
        }

        /// <summary>
        /// カスケード協調情報をクリア
        /// </summary>
        public virtual void ClearCascadeBreakingInfo()
        {
            // 親子で相互に解除する都合上、ここでClearCascadeBreakingInfo(false, true)
            // を呼ぶと結局2回解除することになって、子が子供を探し歩くことになる。
            // そこでこのようにする。
            List<string> backupList = new List<string>();
            // Iterates over a copy of the branch keys. Each child clears its own cascade data and
            // unlocks itself. This device's own cascade fields are then cleared without unlocking
            // its model.
            backupList.AddRange(CascadeBranchBreakerDeviceKeys);
            // Iterating the copy matters: each child's clear runs with isRecall false and calls
            // RemoveCascadeBranchBreakerInfo on this breaker, which removes keys from the live
            // list during the loop.
            foreach (string destDevKey in backupList)
            {
                ClsBreakerInfo destDev = GetDestDevice(destDevKey) as ClsBreakerInfo;
                if (destDev != null)
                {
                    destDev.ClearCascadeBreakingInfo(false, true);
                }
                // RemoveCascadeBranchBreakerInfo may unlock this breaker once its last child is
                // removed, so the model is locked again after each child.
                SetModelLock(true);
            }
            // With the list emptied first, the private clear below finds no children to recurse
            // into. It still detaches this breaker from its own cascade main.
            this.CascadeBranchBreakerDeviceKeys = new List<string>();
            ClearCascadeBreakingInfo(false, false);
        }

        /// <summary>
        /// カスケード協調情報をクリア(ロック解除有り)
        /// </summary>
        public virtual void ClearCascadeBreakingInfoWithUnlock()
        {
            // Unlocks this breaker at the end unless a selective link remains.
            ClearCascadeBreakingInfo(false, true);
        }

        /// <summary>
        /// カスケード協調の子遮断器情報を削除
        /// </summary>
        /// <param name="deviceKey">子遮断器のdeviceKey</param>
        public virtual void RemoveCascadeBranchBreakerInfo(string deviceKey)
        {
            // Cascade counterpart of RemoveSelectiveBranchBreakerInfo. The unlock needs both kinds
            // of link to be gone.
            CascadeBranchBreakerDeviceKeys.Remove(deviceKey);

            if (!IsSelectiveBreaking && !IsCascadeBreaking)
            {
                SetModelLock(false);
            }
        }

        /// <summary>
        /// 組合せ遮断の情報を初期化
        /// </summary>
        public virtual void InitializeCombinationBreaking()
        {
            /* 選択協調連系情報 */
            this.SelectiveMainBreaker = string.Empty;
            // Resets both coordination sets on this breaker only. Partners are not notified, and
            // the MODELNAME lock is left untouched.
            this.SelectiveMainBreakerDeviceKey = string.Empty;
            this.SelectiveBranchBreakerDeviceKeys = new List<string>();
            this.SelectiveBreakingCapacity = string.Empty;

            /* カスケード協調連系情報 */
            this.CascadeMainBreaker = string.Empty;
            this.CascadeMainBreakerDeviceKey = string.Empty;
            this.CascadeBranchBreakerDeviceKeys = new List<string>();
            this.CascadeBreakingCapacity = string.Empty;
        }

        #region 内部使用

        /// <summary>
        /// プロパティ値を設定する
        /// </summary>
        /// <param name="targetID">対象ID</param>
        /// <param name="value">値</param>
        protected void SetPropertyValue(string targetID, string value)
        {
            // This hides the inherited SetPropertyValue. Every ID-keyed setter and UpdateProperty
            // here, and the setters in ClsCouplingInfo, reach it: it stores the value first and
            // then runs the side effect tied to the ID.
            base.SetPropertyValue(targetID, value);

            switch (targetID)
            {
                // A new trip device discards the previous relay settings. The replacement passes
                // through the RelayInfo setter, which subscribes to it.
                case "TRIPPINGRELAY":
                    {
                        /* リレー情報はここ（遮断器クラス）にしか残らないので、TRIPPINGRELAYに対して特殊処理を行う */
                        this.RelayInfo = new ClsRelayInfo();
                        break;
                    }

                case "MODELNAME":
                    {
                        // 選択協調(マスタ/スレーブ)関係と、カスケード協調(マスタ/スレーブ)関係 の初期化
                        if (string.IsNullOrEmpty(value))
                        {
                            // Clearing the model name also clears the lower-limit value; a
                            // non-empty model name keeps it.
                            this.MinRatedCurrent = string.Empty;
                        }

                        // Any model write, even one that repeats the same value, resets the relay
                        // info and dissolves selective and cascade links on both sides. This uses
                        // the public clear methods, which do not run this breaker's own unlock
                        // step.
                        this.RelayInfo = new ClsRelayInfo();
                        ClearSelectiveBreakingInfo();
                        ClearCascadeBreakingInfo();
                        break;
                    }

                default:
                    break;
            }
        }

        /// <summary>
        /// リレー情報イベント呼び出し元コールバック
        /// </summary>
        private void CallBackEventProgressForRelayInfo()
        {
            // Each progress notification from the relay info reads its E_IN value into
            // RatedCurrent again.
            RefreshRelayInfo();
        }

        /// <summary>
        /// 読み込み後、リレー情報の進捗イベントを購読し直す（プロジェクトファイルのデリゲートは復元されない）
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedRelayInfo(StreamingContext context)
        {
            // The serializer calls this after the object graph is restored. Without it, progress
            // events from a loaded relay info would no longer update RatedCurrent. RatedCurrent
            // itself is not refreshed here.
            if (mRelayInfo != null)
            {
                mRelayInfo.RelayInfoProgressEvent += new ClsRelayInfo.RelayInfoEventHandler(
                    CallBackEventProgressForRelayInfo);
            }
        }

        /// <summary>
        /// リレー情報リフレッシュ
        /// </summary>
        private void RefreshRelayInfo()
        {
            // Only an E_IN property that is present and non-empty replaces RatedCurrent. For
            // example, an E_IN of "100" sets RatedCurrent to "100", while an empty value keeps the
            // previous one.
            if (RelayInfo != null && RelayInfo.GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IN) != null)
            {
                string tempRatedCurrent = RelayInfo.GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IN);
                if (!string.IsNullOrEmpty(tempRatedCurrent))
                {
                    RatedCurrent = tempRatedCurrent;
                }
            }
        }

        /// <summary>
        /// 遮断器情報をクリア
        /// </summary>
        /// <param name="isRecall">クリアの再帰処理かどうか</param>
        /// <param name="isUnlock">ロックを解除するためのクリアかどうか</param>
        private void ClearSelectiveBreakingInfo(bool isRecall, bool isUnlock)
        {
            // 連系情報をクリアするときは、親子で相互に解除する
            if (!isRecall)
            {
                // The main breaker is looked up by key through GetSrcDevice and told to drop this
                // breaker, which may unlock it. When the lookup yields no ClsBreakerInfo, the step
                // is skipped.
                ClsBreakerInfo mainBreaker = GetSrcDevice(SelectiveMainBreakerDeviceKey) as ClsBreakerInfo;
                if (mainBreaker != null)
                {
                    mainBreaker.RemoveSelectiveBranchBreakerInfo(this.DeviceKey);
                }
            }

            // Each branch clears with isRecall true, so it does not call back into this breaker's
            // RemoveSelectiveBranchBreakerInfo while this list is being enumerated. It also clears
            // with isUnlock true, so it unlocks unless it keeps a cascade link.
            foreach (string branchBreakerDeviceKey in SelectiveBranchBreakerDeviceKeys)
            {
                ClsBreakerInfo branchBreaker = GetDestDevice(branchBreakerDeviceKey) as ClsBreakerInfo;
                if (branchBreaker != null)
                {
                    branchBreaker.ClearSelectiveBreakingInfo(true, true);
                }
            }

            // This breaker's own state is reset only after its partners are handled, because the
            // main lookup and the loop above both read these keys.
            this.SelectiveMainBreakerDeviceKey = string.Empty;
            this.SelectiveBranchBreakerDeviceKeys = new List<string>();
            this.SelectiveBreakingCapacity = string.Empty;
            this.SelectiveMainBreaker = string.Empty;

            // The unlock is skipped while a cascade link remains, because that link also holds the
            // MODELNAME lock.
            if (isUnlock && !IsCascadeBreaking)
            {
                SetModelLock(false);
            }
        }

        /// <summary>
        /// 遮断器情報をクリア
        /// </summary>
        /// <param name="isRecall">クリアの再帰処理かどうか</param>
        /// <param name="isUnlock">ロックを解除するためのクリアかどうか</param>
        private void ClearCascadeBreakingInfo(bool isRecall, bool isUnlock)
        {
            // 連系情報をクリアするときは、親子で相互に解除する
            if (!isRecall)
            {
                // Cascade counterpart of the main-side detach above, found through GetSrcDevice by
                // the cascade main key.
                ClsBreakerInfo mainBreaker = GetSrcDevice(CascadeMainBreakerDeviceKey) as ClsBreakerInfo;
                if (mainBreaker != null)
                {
                    mainBreaker.RemoveCascadeBranchBreakerInfo(this.DeviceKey);
                }
            }

            // Children clear with isRecall true, so they do not modify this list while it is being
            // enumerated.
            foreach (string branchBreakerDeviceKey in CascadeBranchBreakerDeviceKeys)
            {
                ClsBreakerInfo branchBreaker = GetDestDevice(branchBreakerDeviceKey) as ClsBreakerInfo;
                if (branchBreaker != null)
                {
                    branchBreaker.ClearCascadeBreakingInfo(true, true);
                }
            }

            // The cascade fields are reset only after the partners have been handled.
            this.CascadeMainBreakerDeviceKey = string.Empty;
            this.CascadeBranchBreakerDeviceKeys = new List<string>();
            this.CascadeBreakingCapacity = string.Empty;
            this.CascadeMainBreaker = string.Empty;

            // The unlock is skipped while a selective link still holds the lock.
            if (isUnlock && !IsSelectiveBreaking)
            {
                SetModelLock(false);
            }
        }

        /// <summary>
        /// モデルロック
        /// </summary>
        /// <param name="value">ロックかどうか</param>
        private void SetModelLock(bool value)
        {
            // Toggles the Locked flag on the MODELNAME property. When the property does not exist,
            // the call has no effect.
            ClsPropertyInfo property = GetProperty("MODELNAME");
            if (property != null)
            {
                property.Locked = value;
            }
        }
        #endregion
    }//public class ClsBreakerInfo : ClsDeviceInfo
}
