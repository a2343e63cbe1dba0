/*
 * Represents one E_INV_CABLE device. Most values are strings kept in the base class's property
 * store under fixed keys such as TYPE, LENGTH or CROSSSECTIONAREA, while the section-area list,
 * wire-count list and short-circuit text live in fields of this class. Equals and Clone first
 * defer to the base class and then cover those fields, so a field added here must be added to
 * both. Two override hooks tell callers which property keys need an unset-value warning and which
 * can be locked. NumberOfPolesByConnectBreaker walks the device routes on both sides of the cable
 * to read a pole count from a breaker in the same module.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelroVia
{
    /// <summary>
    /// インバータ端子台ケーブル情報クラス
    /// 集中クラスやストリングユニットテーブルと直接値のやり取りをするのは
    /// このオブジェクト
    /// </summary>
    [Serializable]
    public class ClsInvCableInfo : ClsDeviceInfo
    {
        /// <summary> 断面積名称 </summary>
        public const String C_PARAM_SECTION_AREA_NO_SELECTION_VALUE = "0";

        /// <summary> ケーブルの定数 </summary>
        public const string C_PARAM_CABLE_TYPE_CABLE = "0";

        /// <summary> 断面積一覧 </summary>
        private List<string> mSectionAreaList = null;

        /// <summary> 重心数一覧 </summary>
        private List<string> mNumberOfWiresList = null;

        /// <summary> ケーブル種別 </summary>
        public virtual String CableType
        {
            get
            {
                // Stored under the key TYPE; IsCable compares this value against
                // C_PARAM_CABLE_TYPE_CABLE.
                return GetPropertyValue("TYPE");
            }
            set
            {
                SetPropertyValue("TYPE", value);
            }
        }

        /// <summary> ケーブル長さ </summary>
        public virtual String Length
        {
            get
            {
                return GetPropertyValue("LENGTH");
            }
            set
            {
                SetPropertyValue("LENGTH", value);
            }

        }

        /// <summary> 絶縁性能 </summary>
        public virtual String Insulation
        {
            get
            {
                return GetPropertyValue("INSULATION");
            }
            set
            {
                SetPropertyValue("INSULATION", value);
            }
        }

        /// <summary> 断面積 </summary>
        public virtual String SectionArea
        {
            get
            {
                // Stored under CROSSSECTIONAREA, which is also one of the keys
                // CheckNecessityToCheckedUnsetValue treats as needing a warning;
                // IsSectionAreaSelected reads it.
                return GetPropertyValue("CROSSSECTIONAREA");
            }
            set
            {
                SetPropertyValue("CROSSSECTIONAREA", value);
            }
        }

        /// <summary> 断面積一覧 </summary>
        public virtual List<string> SectionAreaList
        {
            get
            {
                // The list is created on first read, so this getter never returns null even after
                // the setter was given null, and items a caller adds to the returned list stay in
                // this instance.
                if (mSectionAreaList == null)
                {
                    mSectionAreaList = new List<string>();
                }
                return mSectionAreaList;
            }
            set
            {
                mSectionAreaList = value;
            }
        }
        /// <summary> 心数 </summary>
        public virtual String NumberOfWires
        {
            get
            {
                return GetPropertyValue("NUMBEROFWIRES");
            }
            set
            {
                SetPropertyValue("NUMBEROFWIRES", value);
            }
        }

        /// <summary> 重心数一覧 </summary>
        public virtual List<string> NumberOfWiresList
        {
            get
            {
                // Same lazy creation as SectionAreaList: a null set here becomes a new empty list
                // on the next read.
                if (mNumberOfWiresList == null)
                {
                    mNumberOfWiresList = new List<string>();
                }
                return mNumberOfWiresList;
            }
            set
            {
                mNumberOfWiresList = value;
            }
        }

        /// <summary> 抵抗(Ω/m) </summary>
        public virtual String ResistancePerMeter
        {
            get
            {
                // Stored under RESISTANCEPERMETER; this key and REACTANCEPERMETER are the only
                // ones CheckLockableProperty reports as lockable.
                return GetPropertyValue("RESISTANCEPERMETER");
            }
            set
            {
                SetPropertyValue("RESISTANCEPERMETER", value);
            }
        }
        /// <summary> 抵抗(Ω) </summary>
        public virtual String Resistance
        {
            get
            {
                return GetPropertyValue("RESISTANCE");
            }
            set
            {
                SetPropertyValue("RESISTANCE", value);
            }
        }

        /// <summary> リアクタンス(Ω/m) </summary>
        public virtual String ReactancePerMeter
        {
            get
            {
                return GetPropertyValue("REACTANCEPERMETER");
            }
            set
            {
                SetPropertyValue("REACTANCEPERMETER", value);
            }
        }

        /// <summary> リアクタンス(Ω) </summary>
        public virtual String Reactance
        {
            get
            {
                return GetPropertyValue("REACTANCE");
            }
            set
            {
                SetPropertyValue("REACTANCE", value);
            }
        }

        /// <summary> （字句） </summary>
        public virtual String ShortCircuit
        {
            get
            {
                // Null or empty is normalised to empty here, so Equals can call
                // ShortCircuit.Equals on either side without a null check even after the setter
                // was given null.
                if (string.IsNullOrEmpty(mShortCircuit))
                {
                    mShortCircuit = string.Empty;
                }
                return mShortCircuit;
            }
            set
            {
                mShortCircuit = value;
            }
        }

        /// <summary> 
        /// 断路器を介してインバータから入力ケーブルであるか判定 
        /// trueの場合：インバータ入力ケーブル
        /// falseの場合：インバータ出力ケーブル
        /// </summary>
        public virtual bool IsInputByInverter
        {
            get
            {
                bool inputByInv = true;
                // True only when SubType matches C_DEVICE_SUB_TYPE_INPUT exactly; any other
                // subtype value gives false.
                if (SubType != C_DEVICE_SUB_TYPE_INPUT)
                {
                    inputByInv = false;
                }
                return inputByInv;
            }
        }

        /// <summary>
        /// ケーブルの場合True
        /// </summary>
        public virtual bool IsCable
        {
            get
            {
                // Ordinal string match: a CableType of "0" gives true, while an empty value or any
                // other code gives false.
                if (CableType.Equals(C_PARAM_CABLE_TYPE_CABLE))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary> 字句表示文言 </summary>
        private string mShortCircuit = string.Empty;

        /// <summary>
        /// ケーブルの断面が選択されている場合True
        /// </summary>
        public virtual bool IsSectionAreaSelected
        {
            get
            {
                // Both an empty value and the no-selection marker "0" count as not selected; for
                // example "" and "0" give false, while "5.5" gives true.
                if (!string.IsNullOrEmpty(SectionArea) && !SectionArea.Equals(C_PARAM_SECTION_AREA_NO_SELECTION_VALUE))
                {
                    return true;
                }
                return false;
            }
        }
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsInvCableInfo(ClsModuleInfo parent, string shapeID)
            : base(parent, shapeID)
        {
            // The base constructor runs first; the type is fixed here, and the remaining lines
            // reset the subtype, both lists and both display strings so a new instance starts from
            // empty values rather than null.
            Type = E_DEVICE_TYPES.E_INV_CABLE;

            SubType = string.Empty;
            SectionAreaList = new List<String>();
            NumberOfWiresList = new List<string>();
            ShortCircuit = string.Empty;
            DispVoltageDropResult = string.Empty;
        }

        #endregion

        #region インターフェース

        /// <summary>
        /// 等価判定
        /// </summary>
        /// <param name="obj">比較対象オブジェクト</param>
        /// <returns>true : 一致, false : 不一致</returns>
        public override bool Equals(object obj)
        {
            //親クラスによる判定
            if (!base.Equals(obj))
            {
                return false;
            }

            ClsInvCableInfo target = obj as ClsInvCableInfo;

            //断面積
            if (SectionAreaList.Count != target.SectionAreaList.Count)
            {
                return false;
            }
            // The counts matched above, so indexing target's list by i stays in range; items are
            // compared in order, so ["2","3.5"] and ["3.5","2"] are unequal even with the same
            // contents.
            for (int i = 0; i < SectionAreaList.Count; i++)
            {
                if (!SectionAreaList[i].Equals(target.SectionAreaList[i]))
                {
                    return false;
                }
            }

            //心数
            if (NumberOfWiresList.Count != target.NumberOfWiresList.Count)
            {
                return false;
            }
            for (int i = 0; i < NumberOfWiresList.Count; i++)
            {
                if (!NumberOfWiresList[i].Equals(target.NumberOfWiresList[i]))
                {
                    return false;
                }
            }

            //字句
            if (!ShortCircuit.Equals(target.ShortCircuit))
            {
                return false;
            }

            //表示文言
            if (!DispVoltageDropResult.Equals(target.DispVoltageDropResult))
            {
                return false;
            }

            // Reaching here means the base state, both lists, the short-circuit text and the
            // voltage-drop display text all match.
            return true;
        }

        /// <summary>
        /// 比較に使うハッシュ値を作る
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }


        /// <summary>
        /// ディープコピー生成
        /// </summary>
        /// <returns>生成オブジェクト</returns>
        public override ClsDeviceInfo Clone()
        {
            // base.Clone produces the copy, cast back to this type; the lists are then replaced
            // with new List objects built from the current items, so adding to or removing from
            // the clone's lists leaves this instance unchanged.
            ClsInvCableInfo info = (ClsInvCableInfo)base.Clone();
            info.SectionAreaList = new List<string>(SectionAreaList);
            info.NumberOfWiresList = new List<string>(NumberOfWiresList);
            // Strings are immutable, so plain assignment is enough for the two text values; the
            // field is set directly, bypassing the getter's normalisation.
            info.mShortCircuit = mShortCircuit;
            info.DispVoltageDropResult = DispVoltageDropResult;
            return info;
        }

        /// <summary>
        /// 警告チェック不要なカラムを判定
        /// True：必須チェック不要
        /// False：必須チェック必要
        /// </summary>
        /// <param name="mainID">大項目</param>
        /// <returns>判定結果</returns>
        public override bool CheckNecessityToCheckedUnsetValue(string mainID)
        {
            // Starts as true (no warning needed) and turns false only for the six electrical keys
            // below; for example "LENGTH" returns true and "RESISTANCE" returns false. Matching is
            // exact and case-sensitive.
            bool isNotWarningTargetProp = true;

            //断面積
            if (mainID == "CROSSSECTIONAREA")
            {
                isNotWarningTargetProp = false;
            }
            //心数
            else if (mainID == "NUMBEROFWIRES")
            {
                isNotWarningTargetProp = false;
            }
            //抵抗/m
            else if (mainID == "RESISTANCEPERMETER")
            {
                isNotWarningTargetProp = false;
            }
            //抵抗
            else if (mainID == "RESISTANCE")
            {
                isNotWarningTargetProp = false;
            }
            //リアクタンス/m
            else if (mainID == "REACTANCEPERMETER")
            {
                isNotWarningTargetProp = false;
            }
            //リアクタンス
            else if (mainID == "REACTANCE")
            {
                isNotWarningTargetProp = false;
            }
            return isNotWarningTargetProp;
        }

        /// <summary>
        /// ロック対象カラムの文字列判定
        /// True：ロック対象
        /// False：ロック対象外
        /// </summary>
        /// <param name="mainID">大項目</param>
        /// <returns>判定結果</returns>
        public override bool CheckLockableProperty(string mainID)
        {
            // Only the two per-meter keys are lockable; the totals RESISTANCE and REACTANCE return
            // false.
            bool lockableProp = false;
            //抵抗/m
            if (mainID == "RESISTANCEPERMETER")
            {
                lockableProp = true;
            }
            //リアクタンス/m
            else if (mainID == "REACTANCEPERMETER")
            {
                lockableProp = true;
            }
            else
            {
                lockableProp = false;
            }
            return lockableProp;
        }

        #endregion

        #region 規格値計算用

        /// <summary> 接続ブレーカの数の合算極数 </summary>
        public virtual String NumberOfPolesByConnectBreaker
        {
            get
            {
                // Stays empty when there is no parent module or when neither side yields a
                // qualifying breaker.
                string numberOfPoles = string.Empty;

                if (ParentModule == null)
                {
                    return numberOfPoles;
                }

                List<ClsBreakerInfo> breakerList = new List<ClsBreakerInfo>();

                // Only the first route toward a breaker on the source side is used, and its last
                // device is taken as the breaker reached.
                List<ClsDeviceInfo> route = GetSrcDevicesRoutes(new List<E_DEVICE_TYPES> { E_DEVICE_TYPES.E_BREAKER }).FirstOrDefault();
                if (route != null)
                {
                    // A route that passes through a transformer is ignored, and the breaker must
                    // belong to the same module as this cable, compared by ModuleKey; the cast
                    // expects that last device to be a ClsBreakerInfo and throws
                    // InvalidCastException otherwise.
                    if (route.Find(target => target.Type == E_DEVICE_TYPES.E_TRANSFORMER) == null)
                    {
                        if (route.LastOrDefault().ParentModule.ModuleKey == ParentModule.ModuleKey)
                        {
                            breakerList.Add((ClsBreakerInfo)route.LastOrDefault());
                        }
                    }
                }

                // The destination side is handled the same way, using its first route toward a
                // breaker, so at most two breakers are collected, source first.
                route = GetDestDevicesRoutes(E_DEVICE_TYPES.E_BREAKER).FirstOrDefault();
                if (route != null)
                {
                    if (route.Find(target => target.Type == E_DEVICE_TYPES.E_TRANSFORMER) == null)
                    {
                        if (route.LastOrDefault().ParentModule.ModuleKey == ParentModule.ModuleKey)
                        {
                            breakerList.Add((ClsBreakerInfo)route.LastOrDefault());
                        }
                    }
                }

                // Each breaker overwrites the result and the loop stops at the first count other
                // than "1": source "1" with destination "3" gives "3", source "2" with destination
                // "4" gives "2", and two single-pole breakers give "1".
                foreach (ClsBreakerInfo breaker in breakerList)
                {
                    numberOfPoles = breaker.NumberOfPoles;
                    if (breaker.NumberOfPoles != "1")
                    {
                        break;
                    }
                }

                return numberOfPoles;
            }
        }

        #endregion
    }
}
