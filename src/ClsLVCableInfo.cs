/*
 * Holds the data for one low-voltage cable device, which can be a plain cable, a busbar or a
 * busduct depending on the TYPE property value "0", "1" or "2". Most members are string views over
 * the base class property store, read and written through GetPropertyValue and SetPropertyValue by
 * main ID, while the per-type shape IDs, the option lists, the short-circuit strings and the total
 * section area live in fields. The earthing property's SubID feeds derived flags for neutral and
 * PE conductors, and those flags, together with the pole count of nearby breakers found along
 * device routes, feed the base helpers that decide which short-circuit currents apply. Equals and
 * Clone extend the base versions so that every field-held member is compared and copied, and two
 * overrides classify property main IDs for unset-value checks and locking.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace TelroVia
{
    /// <summary>
    /// Device type for low-voltage cables; the constructor fixes Type to E_LV_CABLE, and the cable
    /// kind (cable, busbar or busduct) is chosen later through CableType rather than by
    /// subclassing.
    /// </summary>
    [Serializable]
    public class ClsLVCableInfo : ClsDeviceInfo
    {
        #region 定義
        /// <summary> ケーブルタイプ（ケーブル）定義 </summary>
        public const string C_PARAM_CABLE_TYPE_CABLE = "0";
        /// <summary> ケーブルタイプ（母線）定義 </summary>
        public const string C_PARAM_CABLE_TYPE_BUSBAR = "1";
        /// <summary> ケーブルタイプ（母線ダクト）定義 </summary>
        public const string C_PARAM_CABLE_TYPE_BUSDUCT = "2";

        #region パラメータデフォルト値定義

        /// <summary> 線心数規定値 </summary>
        public const string C_PARAM_WIRES_NUMBER_DEFAULT_VALUE = "1";

        /// <summary> パラメータ値「断面積」未選択値 </summary>
        public const string C_PARAM_SECTION_AREA_NO_SELECTION_VALUE = "0";

        #endregion

        /// <summary> ＰＥ線ケーブル名 </summary>
        public const string C_CABLE_SN_PROTECTIVE_EARTH_CABLE = "PE";
        /// <summary> ＰＥＮ線ケーブル名 </summary>
        public const string C_CABLE_SN_PROTECTIVE_EARTH_AND_NEUTRAL_CONDUCTOR = "PEN";

        #endregion

        #region 変数定義

        /// <summary> 低圧ケーブルShapeID </summary>
        private string mLVCableShapeID = "";
        /// <summary> 母線ShapeID </summary>
        private string mBusbarShapeID = "";

        #endregion

        #region プロパティ

        /// <summary> デバイスID </summary>
        public override string DeviceID
        {
            // For E_LV_CABLE the ID depends on CableType: "1" gives the busbar ID, "2" the busduct
            // ID, and any other value, including "0", empty or unknown, falls through to the
            // low-voltage cable ID. For example, CableType "2" returns C_DEVICE_ID_BUSDUCT.
            get
            {
                string strID = "";
                switch (Type)
                {
                    case E_DEVICE_TYPES.E_LV_CABLE:
                        // IsBusbar and IsBusduct compare the same TYPE value against different
                        // constants, so at most one can be true and the order of these two tests
                        // does not change the result.
                        if (IsBusbar == true)
                        {
                            strID = C_DEVICE_ID_BUSBAR;
                        }
                        else if (IsBusduct == true)
                        {
                            strID = C_DEVICE_ID_BUSDUCT;
                        }
                        else
                        {
                            strID = C_DEVICE_ID_LV_CABLE;
                        }
                        break;

                    default:
                        // Only reached when Type has been changed away from E_LV_CABLE; the base
                        // rule then decides the ID.
                        return base.DeviceID;
                }
                return strID;
            }
        }

        /// <summary> デバイスショートネーム </summary>
        public override string ShortName
        {
            // Same branching as DeviceID, but the plain-cable case returns the literal "CABLE"
            // instead of a named constant, so the short name and the device ID of a plain cable
            // can differ.
            get
            {
                string strTableID = "";
                switch (Type)
                {
                    case E_DEVICE_TYPES.E_LV_CABLE:
                        if (IsBusbar == true)
                        {
                            strTableID = C_DEVICE_SN_BUSBAR;
                        }
                        else if (IsBusduct == true)
                        {
                            strTableID = C_DEVICE_SN_BUSDUCT;
                        }
                        else
                        {
                            strTableID = "CABLE";
                        }
                        break;

                    default:
                        return base.ShortName;
                }
                return strTableID;
            }
        }

        /// <summary> 低圧ケーブルか判定する </summary>
        public bool IsLVCable
        {
            get
            {
                // Only the exact value "0" counts; an empty or unknown TYPE makes IsLVCable,
                // IsBusbar and IsBusduct all false, which in CableShapeID sends reads and writes
                // to the base ShapeID.
                return (CableType == C_PARAM_CABLE_TYPE_CABLE );
            }
        }

        /// <summary> 母線か判定する </summary>
        public bool IsBusbar
        {
            get
            {
                return CableType == C_PARAM_CABLE_TYPE_BUSBAR;
            }
        }

        /// <summary> 母線ダクトか判定する </summary>
        public bool IsBusduct
        {
            get
            {
                return CableType == C_PARAM_CABLE_TYPE_BUSDUCT;
            }
        }
        /// <summary>断面積警告対象判定</summary>
        public bool CheckSectionArea
        {
            // Returns false as soon as either conductor matches the ClsCommon warning list, and
            // true otherwise. The phase test applies only to plain cables, so a busbar or busduct
            // with a listed SectionArea value still passes this first step. Example: CableType "0"
            // with a SectionArea in the list returns false without looking at the neutral.
            get
            {
                // 低圧ケーブルかつ断面積で警告対象である場合、警告対象外
                if ((IsLVCable == true)
                    && (ClsCommon.C_CABLE_WARN_SECTION_AREA_LIST.Contains(SectionArea)))
                {
                    return false;
                }

                // 中性線ありかつ中性線タイプが【ケーブル】かつ中性線断面積が警告対象である場合
                if (HasNeutralCable
                    && CableTypeOfNeutralCable == C_PARAM_CABLE_TYPE_CABLE
                    && ClsCommon.C_CABLE_WARN_SECTION_AREA_LIST.Contains(SectionAreaOfNeutralCable))
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary> ケーブルタイプ </summary>
        public string CableType
        {
            get
            {
                // Changing this value switches IsLVCable, IsBusbar and IsBusduct, and with them
                // DeviceID, ShortName and the CableShapeID slot; nothing in this class rewrites
                // ShapeID when only CableType changes.
                return GetPropertyValue("TYPE");
            }
            set
            {
                SetPropertyValue("TYPE", value);
            }
        }

        /// <summary> 低圧ケーブル図形ID </summary>
        public string CableShapeID
        {
            // Reads the shape ID stored for the current cable type, so each type keeps its own
            // shape; when the type is none of the three, the base ShapeID is used. Example: after
            // CableType changes from "0" to "1", this returns BusbarShapeID, and LVCableShapeID
            // keeps its old value.
            get
            {
                if (IsLVCable == true)
                {
                    return LVCableShapeID;
                }
                else if(IsBusbar == true)
                {
                    return BusbarShapeID;
                }
                else if (IsBusduct == true)
                {
                    return BusductShapeID;
                }
                return ShapeID;
            }
            set
            {
                // Writes only the slot for the current type; those slot setters also copy the
                // value into ShapeID, so ShapeID follows whichever type is active when the write
                // happens.
                if (IsLVCable == true)
                {
                    LVCableShapeID = value;
                }
                else if (IsBusbar == true)
                {
                    BusbarShapeID = value;
                }
                else if (IsBusduct == true)
                {
                    BusductShapeID = value;
                }
                else
                {
                    ShapeID = value;
                }
            }
        }

        /// <summary> 低圧ケーブル図形ID </summary>
        public string LVCableShapeID
        {
            get
            {
                return mLVCableShapeID;
            }
            set
            {
                // The slot is always stored, even when the cable is not currently a plain cable,
                // so it can be read again after a later type switch; ShapeID is only overwritten
                // while the type matches.
                mLVCableShapeID = value;
                if (IsLVCable == true) ShapeID = value;
            }
        }

        /// <summary> 母線図形ID </summary>
        public string BusbarShapeID
        {
            get
            {
                return mBusbarShapeID;
            }
            set
            {
                // Same rule as LVCableShapeID: stored unconditionally, mirrored into ShapeID only
                // while CableType is "1".
                mBusbarShapeID = value;
                if (IsBusbar == true) ShapeID = value;
            }
        }

        /// <summary>
        /// Backing field for the busduct shape slot; the constructor resets it, Clone copies it and
        /// Equals compares it directly rather than through the getter.
        /// </summary>
        string mBusductShapeID = string.Empty;

        /// <summary> 母線ダクト図形ID </summary>
        public string BusductShapeID
        {
            get
            {
                // The setter accepts null, so the getter turns a null field into an empty string
                // before returning; readers of the property therefore never get null.
                if (string.IsNullOrEmpty(mBusductShapeID)) mBusductShapeID = string.Empty;
                return mBusductShapeID;
            }
            set
            {
                mBusductShapeID = value;
                // Mirrored into ShapeID only while CableType is "2".
                if (IsBusduct == true) ShapeID = value;
            }
        }

        /// <summary> ケーブルサブパラメータ</summary>
        public string CableSubParam
        {
            get
            {
                return GetPropertyValue("CABLESUBPARAMETER");
            }
            set
            {
                SetPropertyValue("CABLESUBPARAMETER", value);
            }
        }

        /// <summary> 断面積・母線サイズ？（判断基準の電流値） </summary>
        public string SizeWithCurrent
        {
            get
            {
                return GetPropertyValue("SIZEWITHCURRENT");
            }
            set
            {
                SetPropertyValue("SIZEWITHCURRENT", value);
            }
        }

        /// <summary> 亘長（テキストボックス）</summary>
        public string Length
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

        /// <summary> 定格電流値 </summary>
        public string RatedCurrent
        {
            get
            {
                return GetPropertyValue("RATEDCURRENT");
            }
            set
            {
                SetPropertyValue("RATEDCURRENT", value);
            }
        }

        /// <summary> 接地方式 </summary>
        public string TypeOfSystemEarthing
        {
            get
            {
                return GetPropertyValue("TYPEOFSYSTEMEARTHING");
            }
            set
            {
                SetPropertyValue("TYPEOFSYSTEMEARTHING", value);
            }
        }

        /// <summary> 極数 </summary>
        public string NumberOfPoles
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

        /// <summary> 相線導体材質 </summary>
        public string ConductorMaterialOfPhase
        {
            get
            {
                return GetPropertyValue("CONDUCTORMATERIALOFPHASE");
            }
            set
            {
                SetPropertyValue("CONDUCTORMATERIALOFPHASE", value);
            }
        }

        /// <summary> 中性線導体材質 </summary>
        public virtual string ConductorMaterialOfNeutralCable
        {
            get
            {
                return GetPropertyValue("CONDUCTORMATERIALOFN");
            }
            set
            {
                SetPropertyValue("CONDUCTORMATERIALOFN", value);
            }
        }

        /// <summary> ＰＥ線導体材質 </summary>
        public string ConductorMaterialOfPE
        {
            get
            {
                return GetPropertyValue("CONDUCTORMATERIALOFPE");
            }
            set
            {
                SetPropertyValue("CONDUCTORMATERIALOFPE", value);
            }
        }

        /// <summary> 絶縁物 </summary>
        public string Insulation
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

        /// <summary> 施工方法 </summary>
        public string InstallationMethod
        {
            get
            {
                return GetPropertyValue("INSTALLATIONMETHOD");
            }
            set
            {
                SetPropertyValue("INSTALLATIONMETHOD", value);
            }
        }

        /// <summary> 水平配置補正 </summary>
        public string HorizontalAlignmentCorrection
        {
            get
            {
                return GetPropertyValue("HORIZONTALALIGNMENTCORRECTION");
            }
            set
            {
                SetPropertyValue("HORIZONTALALIGNMENTCORRECTION", value);
            }
        }

        /// <summary> 近接影響係数 </summary>
        public string NeighborhoodEffectCorrection
        {
            get
            {
                return GetPropertyValue("NEIGHBORHOODEFFECTCORRECTION");
            }
            set
            {
                SetPropertyValue("NEIGHBORHOODEFFECTCORRECTION", value);
            }
        }

        /// <summary> 母線ダクトサイズ </summary>
        public string BusductSize
        {
            get
            {
                return GetPropertyValue("BUSDUCTSIZE");
            }
            set
            {
                SetPropertyValue("BUSDUCTSIZE", value);
            }
        }

        /// <summary> 母線ダクトサイズリスト </summary>
        private List<string> mBusductSizeList = new List<string>();
        /// <summary>
        /// The setter accepts null, so the getter recreates an empty list when needed; Equals and
        /// Clone rely on this to read Count and enumerate safely.
        /// </summary>
        public List<string> BusductSizeList
        {
            get
            {
                if (mBusductSizeList == null)
                    mBusductSizeList = new List<string>();
                return mBusductSizeList;
            }
            set
            {
                mBusductSizeList = value;
            }
        }

        /// <summary> 母線サイズ </summary>
        public string BusbarSize
        {
            get
            {
                return GetPropertyValue("BUSBARSIZE");
            }
            set
            {
                SetPropertyValue("BUSBARSIZE", value);
            }
        }
        /// <summary> 母線サイズリスト </summary>
        private List<string> mBusbarSizeList = new List<string>();
        /// <summary>
        /// Same null-to-empty-list rule as BusductSizeList.
        /// </summary>
        public List<string> BusbarSizeList
        {
            get
            {
                if (mBusbarSizeList == null)
                    mBusbarSizeList = new List<string>();
                return mBusbarSizeList;
            }
            set
            {
                mBusbarSizeList = value;
            }
        }

        /// <summary> 断面積 </summary>
        public string SectionArea
        {
            get
            {
                return GetPropertyValue("CROSSSECTIONAREA");
            }
            set
            {
                SetPropertyValue("CROSSSECTIONAREA", value);
            }
        }
        /// <summary> 断面積リスト </summary>
        public List<string> SectionAreaList { get; set; }

        /// <summary> 線心数 </summary>
        public string NumberOfWires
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
        /// <summary>
        /// Plain auto-property with no null guard, unlike the lists backed by fields; the
        /// constructor sets it to an empty list, and Clone checks it for null before copying.
        /// </summary>
        public List<string> NumberOfWiresList { get; set; }

        /// <summary> 充電導体数 </summary>
        public string LiveConductors
        {
            get
            {
                return GetPropertyValue("LIVECONDUCTORS");
            }
            set
            {
                SetPropertyValue("LIVECONDUCTORS", value);
            }
        }

        /// <summary> 施設条件 </summary>
        public string FacilityCondition
        {
            get
            {
                return GetPropertyValue("FACILITYCONDITION");
            }
            set
            {
                SetPropertyValue("FACILITYCONDITION", value);
            }
        }

        /// <summary> 敷設条件１ </summary>
        public string InstallationCondition1
        {
            get
            {
                return GetPropertyValue("INSTALLATIONCONDITION1");
            }
            set
            {
                SetPropertyValue("INSTALLATIONCONDITION1", value);
            }
        }

        /// <summary> 敷設条件２ </summary>
        public string InstallationCondition2
        {
            get
            {
                return GetPropertyValue("INSTALLATIONCONDITION2");
            }
            set
            {
                SetPropertyValue("INSTALLATIONCONDITION2", value);
            }
        }

        /// <summary> 配置条件１ </summary>
        public string PlacementCondition1
        {
            get
            {
                return GetPropertyValue("PLACEMENTCONDITION1");
            }
            set
            {
                SetPropertyValue("PLACEMENTCONDITION1", value);
            }
        }

        /// <summary> 配置条件２ </summary>
        public string PlacementCondition2
        {
            get
            {
                return GetPropertyValue("PLACEMENTCONDITION2");
            }
            set
            {
                SetPropertyValue("PLACEMENTCONDITION2", value);
            }
        }

        /// <summary> 周囲温度 </summary>
        public string AmbientTemperature
        {
            get
            {
                return GetPropertyValue("AMBIENTTEMPERATURE");
            }
            set
            {
                SetPropertyValue("AMBIENTTEMPERATURE", value);
            }
        }

        /// <summary> 段数 </summary>
        public string NumberOfTrays
        {
            get
            {
                return GetPropertyValue("NUMBEROFTRAYS");
            }
            set
            {
                SetPropertyValue("NUMBEROFTRAYS", value);
            }
        }

        /// <summary> 回路数 </summary>
        public string NumberOfCircuits
        {
            get
            {
                return GetPropertyValue("NUMBEROFCIRCUITS");
            }
            set
            {
                SetPropertyValue("NUMBEROFCIRCUITS", value);
            }
        }

        /// <summary> 明細図番号・運転条件電流表番号 </summary>
        public string ItemNumber
        {
            get
            {
                return GetPropertyValue("ITEMNUMBER");
            }
            set
            {
                SetPropertyValue("ITEMNUMBER", value);
            }
        }

        /// <summary> 図番・機器仕様書番号</summary>
        public string ReferenceNumber
        {
            get
            {
                return GetPropertyValue("REFERENCENUMBER");
            }
            set
            {
                SetPropertyValue("REFERENCENUMBER", value);
            }
        }

        /// <summary> 図面表示画像名 </summary>
        public string ImageName
        {
            get
            {
                return GetPropertyValue("IMAGENAME");
            }
            set
            {
                SetPropertyValue("IMAGENAME", value);
            }
        }

        /// <summary> 装柱№・避雷器№／盤照明 </summary>
        public string InstallationNumber
        {
            get
            {
                return GetPropertyValue("INSTALLATIONNUMBER");
            }
            set
            {
                SetPropertyValue("INSTALLATIONNUMBER", value);
            }
        }

        /// <summary> 相線単位長抵抗ｒ </summary>
        public virtual string ResistancePerMeterOfPhaseCable
        {
            get
            {
                // Per-meter and total impedance values are kept as strings in the property store;
                // this class does not compute the totals from the per-meter values and the length.
                return GetPropertyValue("RESISTANCEPERMETERFORPH");
            }
            set
            {
                SetPropertyValue("RESISTANCEPERMETERFORPH", value);
            }
        }

        /// <summary> 相線抵抗ｒ</summary>
        public virtual string ResistanceOfPhaseCable
        {
            get
            {
                return GetPropertyValue("RESISTANCEFORPH");
            }
            set
            {
                SetPropertyValue("RESISTANCEFORPH", value);
            }
        }

        /// <summary> 相線単位長リアクタンスｘ</summary>
        public virtual string ReactancePerMeterOfPhaseCable
        {
            get
            {
                return GetPropertyValue("REACTANCEPERMETERFORPH");
            }
            set
            {
                SetPropertyValue("REACTANCEPERMETERFORPH", value);
            }
        }

        /// <summary>相線リアクタンスｘ </summary>
        public virtual string ReactanceOfPhaseCable
        {
            get
            {
                return GetPropertyValue("REACTANCEFORPH");
            }
            set
            {
                SetPropertyValue("REACTANCEFORPH", value);
            }
        }

        /// <summary> 中性線断面積比 </summary>
        public virtual string NeutralSectionAreaRatioSettings
        {
            get
            {
                return GetPropertyValue("NEUTRALRATIOSETTINGS");
            }
            set
            {
                SetPropertyValue("NEUTRALRATIOSETTINGS", value);
            }
        }

        /// <summary> 中性線ケーブル / バスバー </summary>
        public virtual string CableTypeOfNeutralCable
        {
            get
            {
                return GetPropertyValue("TYPEFORN");
            }
            set
            {
                SetPropertyValue("TYPEFORN", value);
            }
        }

        /// <summary> バスバーサイズ（中性線） </summary>
        public virtual string BusbarSizeOfNeutralCable
        {
            get
            {
                return GetPropertyValue("BUSBARSIZEFORN");
            }
            set
            {
                SetPropertyValue("BUSBARSIZEFORN", value);
            }
        }

        /// <summary> バスバーサイズ（中性線）リスト </summary>
        private List<string> mBusbarSizeListOfNeutralCable = new List<string>();

        /// <summary>
        /// The neutral-conductor lists follow the same rule as the phase lists: a null from the
        /// setter becomes an empty list on the next read.
        /// </summary>
        public virtual List<string> BusbarSizeListOfNeutralCable
        {
            get
            {
                if (mBusbarSizeListOfNeutralCable == null)
                    mBusbarSizeListOfNeutralCable = new List<string>();
                return mBusbarSizeListOfNeutralCable;
            }
            set
            {
                mBusbarSizeListOfNeutralCable = value;
            }
        }

        /// <summary> 断面積（中性線） </summary>
        public virtual string SectionAreaOfNeutralCable
        {
            get
            {
                return GetPropertyValue("CROSSSECTIONAREAFORN");
            }
            set
            {
                SetPropertyValue("CROSSSECTIONAREAFORN", value);
            }
        }

        /// <summary> 断面積（中性線）リスト </summary>
        private List<string> mSectionAreaListOfNeutralCable = new List<string>();

        public virtual List<string> SectionAreaListOfNeutralCable
        {
            get
            {
                if (mSectionAreaListOfNeutralCable == null)
                    mSectionAreaListOfNeutralCable = new List<string>();
                return mSectionAreaListOfNeutralCable;
            }
            set
            {
                mSectionAreaListOfNeutralCable = value;
            }
        }

        /// <summary> 線心数（中性線） </summary>
        public virtual string NumberOfWiresOfNeutralCable
        {
            get
            {
                return GetPropertyValue("NUMBEROFWIRESFORN");
            }
            set
            {
                SetPropertyValue("NUMBEROFWIRESFORN", value);
            }
        }

        /// <summary> 線心数（中性線）リスト </summary>

        private List<string> mNumberOfWiresListOfNeutralCable = new List<string>();
        public virtual List<string> NumberOfWiresListOfNeutralCable
        {
            get
            {
                if (mNumberOfWiresListOfNeutralCable == null)
                    mNumberOfWiresListOfNeutralCable = new List<string>();
                return mNumberOfWiresListOfNeutralCable;
            }
            set
            {
                mNumberOfWiresListOfNeutralCable = value;
            }
        }

        /// <summary> 中性線単位長抵抗ｒ</summary>
        public virtual string ResistancePerMeterOfNeutralCable
        {
            get
            {
                return GetPropertyValue("RESISTANCEPERMETERFORN");
            }
            set
            {
                SetPropertyValue("RESISTANCEPERMETERFORN", value);
            }
        }

        /// <summary> 中性線抵抗ｒ</summary>
        public virtual string ResistanceOfNeutralCable
        {
            get
            {
                return GetPropertyValue("RESISTANCEFORN");
            }
            set
            {
                SetPropertyValue("RESISTANCEFORN", value);
            }
        }

        /// <summary> 中性線単位長リアクタンスｘ</summary>
        public virtual string ReactancePerMeterOfNeutralCable
        {
            get
            {
                return GetPropertyValue("REACTANCEPERMETERFORN");
            }
            set
            {
                SetPropertyValue("REACTANCEPERMETERFORN", value);
            }
        }

        /// <summary>中性線リアクタンスｘ</summary>
        public virtual string ReactanceOfNeutralCable
        {
            get
            {
                return GetPropertyValue("REACTANCEFORN");
            }
            set
            {
                SetPropertyValue("REACTANCEFORN", value);
            }
        }

        /// <summary>
        /// These four strings are held on the object, not in the property store, so Equals and
        /// Clone handle them by hand; the constructor sets each to an empty string so Equals can
        /// call Equals on them.
        /// </summary>
        public string ShortCircuit { get; set; }
        public string ShortCircuitWithLine { get; set; }
        public string ShortCircuitWithNeutral { get; set; }
        public string GroundFault { get; set; }

        /// <summary> 接地方式種別 </summary>
        public virtual string TypeOfSystemEarthingType
        {
            // Uses the SubID of the TYPEOFSYSTEMEARTHING property object, not its value, and
            // shifts it down by one: "1" to "0", "2" to "1", "3" to "2", "4" to "3". A missing
            // property or any other SubID gives an empty string, which every consumer below treats
            // as no neutral, no PE and no pole value. Example: SubID "3" returns "2".
            get
            {
                string ret = string.Empty;
                ClsPropertyInfo p = GetProperty("TYPEOFSYSTEMEARTHING");

                if (p != null)
                {
                    switch (p.SubID)
                    {
                        case "1":
                            ret = "0";
                            break;

                        case "2":
                            ret = "1";
                            break;

                        case "3":
                            ret = "2";
                            break;

                        case "4":
                            ret = "3";
                            break;
                    }
                }

                return ret;
            }
        }

        /// <summary> 遮断器接続時極数 </summary>
        public virtual string NumberOfPolesByConnectBreaker
        {
            // Empty when the cable has no parent module. Otherwise it collects at most two
            // breakers, one upstream and one downstream, keeps each only if its route has no
            // transformer and the breaker sits in this cable's module, and then returns a pole
            // count from them.
            get
            {
                string ret = string.Empty;

                if (ParentModule == null)
                {
                    return ret;
                }

                List<ClsBreakerInfo> list = new List<ClsBreakerInfo>();

                //製品②：「遮断器＋低圧ケーブル」
                //①低圧ケーブルから上流にたどる方向で、出力側に変圧器を持たない最初の遮断器を取る
                List<ClsDeviceInfo> routes1 = GetSrcDevicesRoutes(new List<E_DEVICE_TYPES>() { E_DEVICE_TYPES.E_BREAKER }).FirstOrDefault();
                // Only the first upstream route to a breaker is examined; the last device on that
                // route is taken as the breaker.
                if (routes1 != null)
                {
                    // A transformer anywhere on the route, or a breaker in a different module
                    // (compared by ModuleKey), excludes that breaker.
                    if (routes1.Find(target => target.Type == E_DEVICE_TYPES.E_TRANSFORMER) == null
                        && routes1.LastOrDefault().ParentModule.ModuleKey == this.ParentModule.ModuleKey)
                    {
                        list.Add((ClsBreakerInfo)(routes1.LastOrDefault()));
                    }
                }

                //②低圧ケーブルから下流にたどる方向で、最上流の遮断器を取る
                List<ClsDeviceInfo> routes2 = GetDestDevicesRoutes(E_DEVICE_TYPES.E_BREAKER).FirstOrDefault();
                // The downstream side is handled the same way: first route only, last device
                // treated as the breaker, same transformer and module checks.
                if (routes2 != null)
                {
                    if (routes2.Find(target => target.Type == E_DEVICE_TYPES.E_TRANSFORMER) == null
                        && routes2.LastOrDefault().ParentModule.ModuleKey == this.ParentModule.ModuleKey)
                    {
                        list.Add((ClsBreakerInfo)(routes2.LastOrDefault()));
                    }
                }

                // Takes each breaker's NumberOfPoles in order, upstream first, and stops at the
                // first value that is not "1". Examples: upstream "1" and downstream "3" give "3";
                // upstream "4" and downstream "3" give "4"; both "1" give "1"; no breaker kept
                // gives an empty string.
                foreach (ClsBreakerInfo breaker in list)
                {
                    ret = breaker.NumberOfPoles;
                    if (breaker.NumberOfPoles != "1")
                    {
                        break;
                    }
                }

                return ret;
            }
        }

        /// <summary> 接地方式より極数 </summary>
        public virtual string NumberOfPolesBySystemEarthing
        {
            // Maps the earthing type to a pole value: "0" and "2" give "0", "1" and "3" give "1",
            // anything else gives empty. Traced from the SubID, SubID "4" becomes type "3" and
            // then "1".
            get
            {
                string ret = string.Empty;

                switch (this.TypeOfSystemEarthingType)
                {
                    case "0":
                        ret = "0";
                        break;
                    case "1":
                        ret = "1";
                        break;
                    case "2":
                        ret = "0";
                        break;
                    case "3":
                        ret = "1";
                        break;
                }

                return ret;
            }
        }

        /// <summary> 相線線路総断面積 </summary>
        public virtual decimal PhaseCableTotalSectionalArea
        {
            // Backed by the public field mPhaseCableTotalSectionalArea, so code can bypass this
            // property; the constructor sets it to 0, and Equals and Clone handle it explicitly.
            get
            {
                return mPhaseCableTotalSectionalArea;
            }
            set
            {
                mPhaseCableTotalSectionalArea = value;
            }
        }

        /// <summary> 断面積選択状態(TRUE:設定値が存在する、FALSE:0を含み設定値が存在しない) </summary>
        public bool IsSectionAreaSelected
        {
            get
            {
                // The no-selection value "0" counts as unselected, as does null or empty. Example:
                // "0" returns false and "2.5" returns true.
                return !string.IsNullOrEmpty(SectionArea) && !SectionArea.Equals(C_PARAM_SECTION_AREA_NO_SELECTION_VALUE);
            }
        }

        /// <summary> バスバーサイズ選択状態(TRUE:設定値が存在する、FALSE:設定値が存在しない) </summary>
        public bool IsBusbarSizeSelected
        {
            get
            {
                // Unlike the section area, any non-empty value counts as selected here, including
                // "0".
                return !string.IsNullOrEmpty(BusbarSize);
            }
        }

        /// <summary> 母線ダクトサイズ選択状態(TRUE:設定値が存在する、FALSE:設定値が存在しない) </summary>
        public bool IsBusductSizeSelected
        {
            get
            {
                return !string.IsNullOrEmpty(BusductSize);
            }
        }

        /// <summary> 定格電流値選択状態(TRUE:設定値が存在する、FALSE:設定値が存在しない) </summary>
        public bool IsBusductRatedCurrentSelected
        {
            get
            {
                // Checks only that RatedCurrent is non-empty; IsPhaseCableSelected does not use
                // this flag.
                return !string.IsNullOrEmpty(RatedCurrent);
            }
        }

        /// <summary> 相線線心数選択済み </summary>
        public virtual bool IsPhaseCableSelected
        {
            get
            {
                // True if any one of the three phase sizes is set, whatever the current CableType;
                // a busbar size left over from an earlier type choice still makes a plain cable
                // count as selected.
                return (IsSectionAreaSelected == true || IsBusbarSizeSelected == true || IsBusductSizeSelected == true);
            }
        }

        /// <summary>中性線選択がある場合はTUREを返却 </summary>
        public virtual bool HasNeutralCable
        {
            get
            {
                bool ret = false;
                // Earthing types "0" and "2" have a neutral; "1", "3", empty and unknown types do
                // not.
                switch (TypeOfSystemEarthingType)
                {
                    case "0":
                        ret = true;
                        break;
                    case "1":
                        ret = false;
                        break;
                    case "2":
                        ret = true;
                        break;
                    case "3":
                        ret = false;
                        break;
                }
                return ret;
            }
        }

        /// <summary> ＰＥ線選択がある場合はTUREを返却 </summary>
        public virtual bool HasProtectiveEarthCable
        {
            get
            {
                bool ret = false;
                // Earthing types "0" and "1" have a PE conductor; "2", "3", empty and unknown
                // types do not.
                switch (TypeOfSystemEarthingType)
                {
                    case "0":
                        ret = true;
                        break;
                    case "1":
                        ret = true;
                        break;
                    case "2":
                        ret = false;
                        break;
                    case "3":
                        ret = false;
                        break;
                }
                return ret;
            }
        }

        /// <summary> ＰＥ線ケーブル名 </summary>
        public virtual string ProtectiveEarthCableName
        {
            get
            {
                string ret = string.Empty;
                // Names the earth conductor by earthing type: "0" gives "PE", "1" gives "PEN", and
                // all other types give an empty string, matching HasProtectiveEarthCable being
                // false for them.
                switch (TypeOfSystemEarthingType)
                {
                    case "0":
                        ret = C_CABLE_SN_PROTECTIVE_EARTH_CABLE;
                        break;
                    case "1":
                        ret = C_CABLE_SN_PROTECTIVE_EARTH_AND_NEUTRAL_CONDUCTOR;
                        break;
                    case "2":
                        break;
                    case "3":
                        break;
                }
                return ret;
            }
        }

        /// <summary> ケーブルタイプ（中性線）がケーブルか判定する </summary>
        public virtual bool IsCableOfNeutralCable
        {
            get
            {
                // Compares the neutral's TYPEFORN value with "0"; the busduct value "2" has no
                // neutral counterpart in this class.
                return CableTypeOfNeutralCable.Equals(C_PARAM_CABLE_TYPE_CABLE);
            }
        }

        /// <summary> ケーブルタイプ（中性線）母線か判定する </summary>
        public virtual bool IsBusbarOfNeutralCable
        {
            get
            {
                return CableTypeOfNeutralCable.Equals(C_PARAM_CABLE_TYPE_BUSBAR);
            }
        }

        /// <summary> 中性線選択済み判定 </summary>
        public virtual bool IsNeutralCableSelected
        {
            // Without a neutral there is nothing to select, so this returns true. With a neutral,
            // a cable neutral needs a section area, a busbar neutral needs a busbar size, and any
            // other neutral type, such as empty or "2", returns false.
            get
            {
                //中性線選択がありの場合はすべての指定項目が選択済みの時に限りTRUEを返却する
                if (HasNeutralCable == false)
                {
                    return true;
                }
                else
                {
                    if (IsCableOfNeutralCable == true)
                    {
                        return IsSectionAreaSelectedOfNeutralCable;
                    }
                    else if (IsBusbarOfNeutralCable == true)
                    {
                        return IsBusbarSizeSelectedOfNeutralCable;
                    }
                }
                return false;
            }
        }

        /// <summary> 断面積（中性線）選択状態(TRUE:設定値が存在する、FALSE:0を含み設定値が存在しない) </summary>
        public virtual bool IsSectionAreaSelectedOfNeutralCable
        {
            get
            {
                // Uses the same rule as the phase section area: null, empty or "0" means
                // unselected.
                return !string.IsNullOrEmpty(SectionAreaOfNeutralCable) && !SectionAreaOfNeutralCable.Equals(C_PARAM_SECTION_AREA_NO_SELECTION_VALUE);
            }
        }

        /// <summary> バスバーサイズ（中性線）選択状態(TRUE:設定値が存在する、FALSE:設定値が存在しない) </summary>
        public virtual bool IsBusbarSizeSelectedOfNeutralCable
        {
            get
            {
                // Any non-empty neutral busbar size counts as selected.
                return !string.IsNullOrEmpty(BusbarSizeOfNeutralCable);
            }
        }

        /// <summary> 三相短絡電流算定箇所記号 </summary>
        public virtual bool HasIk3
        {
            get
            {
                // A cable in a feeder module whose SubType is "VERTICAL_CONDUCTOR" always has a
                // three-phase point, and the three checks below return false for it; other cables
                // go to the base helper with the earthing type and the breaker pole count.
                if (ParentModule != null && ParentModule.Type == E_MODULE_TYPES.E_FEEDER
                    && ParentModule.SubType == "VERTICAL_CONDUCTOR")
                    return true;

                // NumberOfPolesByConnectBreaker walks the device routes again on each read, so
                // each Ik flag repeats that search.
                return HasIk3WithEarthingTypeAndPoles(this.TypeOfSystemEarthingType, this.NumberOfPolesByConnectBreaker);
            }
        }

        /// <summary> 二相短絡電流算定箇所記号 </summary>
        public virtual bool HasIk2
        {
            get
            {
                if (ParentModule != null && ParentModule.Type == E_MODULE_TYPES.E_FEEDER
                    && ParentModule.SubType == "VERTICAL_CONDUCTOR")
                    return false;

                // Same vertical-conductor shortcut as HasIk3, but returning false; otherwise the
                // base helper decides from earthing type and poles.
                return HasIk2ByEarthingTypeAndPoles(this.TypeOfSystemEarthingType, this.NumberOfPolesByConnectBreaker);
            }
        }

        /// <summary> 一相短絡（相－中性線間）電流算定箇所記号 </summary>
        public virtual bool HasIk1
        {
            get
            {
                if (ParentModule != null && ParentModule.Type == E_MODULE_TYPES.E_FEEDER
                    && ParentModule.SubType == "VERTICAL_CONDUCTOR")
                    return false;

                // Vertical-conductor feeder cables never get a phase-to-neutral point; other cases
                // are decided by the base helper.
                return HasIk1ByEarthingTypeAndPoles(this.TypeOfSystemEarthingType, this.NumberOfPolesByConnectBreaker);
            }
        }

        /// <summary> 一相短絡（相－ＰＥ線間）電流算定箇所記号 </summary>
        public virtual bool HasIk1PE
        {
            get
            {
                if (ParentModule != null && ParentModule.Type == E_MODULE_TYPES.E_FEEDER
                    && ParentModule.SubType == "VERTICAL_CONDUCTOR")
                    return false;

                // Vertical-conductor feeder cables never get a phase-to-PE point; other cases are
                // decided by the base helper.
                return HasIk1PEByEarthingTypeAndPoles(this.TypeOfSystemEarthingType, this.NumberOfPolesByConnectBreaker);
            }
        }

        #region フィールド
        /// <summary>
        /// Public backing store for PhaseCableTotalSectionalArea.
        /// </summary>
        public Decimal mPhaseCableTotalSectionalArea;
        #endregion




        #endregion


        #region メソッド

        /// <summary> 
        /// コンストラクタ 
        /// </summary>
        /// <param name="parent">親モジュールクラス</param>
        /// <param name="shapeID">図形ID</param>
        public ClsLVCableInfo(ClsModuleInfo parent, string shapeID) : base(parent, shapeID)
        {
            //デバイス種別
            Type = E_DEVICE_TYPES.E_LV_CABLE;
            // 初期化
            ShortCircuit = string.Empty;
            // Each string that Equals later calls Equals on is set to empty here, so a freshly
            // built instance can be compared without null checks.
            ShortCircuitWithNeutral = string.Empty;
            GroundFault = string.Empty;
            mLVCableShapeID = string.Empty;
            mBusbarShapeID = string.Empty;
            mBusductShapeID = string.Empty;
            // Every list starts empty so that Count and enumeration in Equals and Clone work on a
            // new instance, including SectionAreaList and NumberOfWiresList, which have no null
            // guard in their getters.
            BusductSizeList = new List<string>();
            BusbarSizeList = new List<string>();
            SectionAreaList = new List<string>();
            ShortCircuitWithLine = string.Empty;
            NumberOfWiresList = new List<string>();
            PhaseCableTotalSectionalArea = 0;
            BusbarSizeListOfNeutralCable = new List<string>();
            SectionAreaListOfNeutralCable = new List<string>();
            NumberOfWiresListOfNeutralCable = new List<string>();
        }

        /// <summary> 
        /// デバイス情報の一致をチェックする
        /// </summary>
        /// <param name="obj">デバイスインスタンス</param>
        /// <returns>true:一致、false:不一致</returns>
        public override bool Equals(object obj)
        {
            // The field-held members are compared only after the base comparison passes; the cast
            // result x is then used directly.
            if (!base.Equals(obj)) return false;

            // オブジェクトが変数定義を行っているクラスに変換
            ClsLVCableInfo x = obj as ClsLVCableInfo;

            // メンバ変数
            if (!ShortCircuit.Equals(x.ShortCircuit)
                || !ShortCircuitWithLine.Equals(x.ShortCircuitWithLine)
                || !ShortCircuitWithNeutral.Equals(x.ShortCircuitWithNeutral)
                || !GroundFault.Equals(x.GroundFault)
                || !mLVCableShapeID.Equals(x.mLVCableShapeID)
                || !mBusbarShapeID.Equals(x.mBusbarShapeID)
                || !mBusductShapeID.Equals(x.mBusductShapeID)
                || BusductSizeList.Count != x.BusductSizeList.Count
                || BusbarSizeList.Count != x.BusbarSizeList.Count
                || !ShortCircuitWithLine.Equals(x.ShortCircuitWithLine)
                || SectionAreaList.Count != x.SectionAreaList.Count
                || NumberOfWiresList.Count != x.NumberOfWiresList.Count
                || PhaseCableTotalSectionalArea != x.PhaseCableTotalSectionalArea
                || BusbarSizeListOfNeutralCable.Count != x.BusbarSizeListOfNeutralCable.Count
                || SectionAreaListOfNeutralCable.Count != x.SectionAreaListOfNeutralCable.Count
                || NumberOfWiresListOfNeutralCable.Count != x.NumberOfWiresListOfNeutralCable.Count)
                return false;
            // The element loops run only after every count has matched, so index i is valid in
            // both instances. Order matters: lists with the same items in a different order are
            // not equal.
            if (0 < BusductSizeList.Count)
            {
                for (int i = 0; i < BusductSizeList.Count; i++)
                {
                    if (BusductSizeList[i] != x.BusductSizeList[i])
                    {
                        return false;
                    }
                }
            }
            if (0 < BusbarSizeList.Count)
            {
                for (int i = 0; i < BusbarSizeList.Count; i++)
                {
                    if (BusbarSizeList[i] != x.BusbarSizeList[i])
                    {
                        return false;
                    }
                }
            }
            if (0 < SectionAreaList.Count)
            {
                for (int i = 0; i < SectionAreaList.Count; i++)
                {
                    if (SectionAreaList[i] != x.SectionAreaList[i])
                    {
                        return false;
                    }
                }
            }
            if (0 < NumberOfWiresList.Count)
            {
                for (int i = 0; i < NumberOfWiresList.Count; i++)
                {
                    if (NumberOfWiresList[i] != x.NumberOfWiresList[i])
                    {
                        return false;
                    }
                }
            }
            if (0 < BusbarSizeListOfNeutralCable.Count)
            {
                for (int i = 0; i < BusbarSizeListOfNeutralCable.Count; i++)
                {
                    // The neutral lists compare elements with Equals, while the phase lists above
                    // use the string != operator; for non-null strings both compare values.
                    if (!BusbarSizeListOfNeutralCable[i].Equals(x.BusbarSizeListOfNeutralCable[i]))
                    {
                        return false;
                    }
                }
            }
            if (0 < SectionAreaListOfNeutralCable.Count)
            {
                for (int i = 0; i < SectionAreaListOfNeutralCable.Count; i++)
                {
                    if (!SectionAreaListOfNeutralCable[i].Equals(x.SectionAreaListOfNeutralCable[i]))
                    {
                        return false;
                    }
                }
            }
            if (0 < NumberOfWiresListOfNeutralCable.Count)
            {
                for (int i = 0; i < NumberOfWiresListOfNeutralCable.Count; i++)
                {
                    if (!NumberOfWiresListOfNeutralCable[i].Equals(x.NumberOfWiresListOfNeutralCable[i]))
                    {
                        return false;
                    }
                }
            }
            // Reached only when every scalar, every count and every list element matched.
            return true;
        }

        /// <summary>
        /// GetHashCode使用時の警告メッセージを抑止
        /// </summary>
        /// <returns>GetHashCodeメソッド継承値</returns>
        public override int GetHashCode()
        {
            // Returns only the base hash, so the members compared in this Equals do not change the
            // hash.
            return base.GetHashCode();
        }

        /// <summary>
        /// インスタンスの複製
        /// </summary>
        /// <returns>デバイスインスタンスの複製</returns>
        public override ClsDeviceInfo Clone()
        {
            // The base copy is cast back to this type and then every field-held member is copied.
            // Strings are assigned directly, and each list is rebuilt as a new list, so adding to
            // a list on the clone does not change the original.
            ClsLVCableInfo ret = (ClsLVCableInfo)base.Clone();
            // メンバ変数
            ret.ShortCircuit = this.ShortCircuit;
            ret.ShortCircuitWithNeutral = this.ShortCircuitWithNeutral;
            ret.GroundFault = this.GroundFault;
            ret.mLVCableShapeID = this.mLVCableShapeID;
            ret.mBusbarShapeID = this.mBusbarShapeID;
            ret.ShortCircuitWithLine = this.ShortCircuitWithLine;
            ret.mBusductShapeID = this.mBusductShapeID;
            ret.BusductSizeList = new List<string>();
            foreach (var item in this.BusductSizeList)
            {
                ret.BusductSizeList.Add(item);
            }
            ret.BusbarSizeList = new List<string>();
            foreach (var item in this.BusbarSizeList)
            {
                ret.BusbarSizeList.Add(item);
            }
            ret.SectionAreaList = new List<string>();
            foreach (var item in this.SectionAreaList)
            {
                ret.SectionAreaList.Add(item);
            }
            ret.NumberOfWiresList = new List<string>();
            // NumberOfWiresList is an auto-property that may be null on the source; the clone
            // still gets an empty list in that case.
            if (this.NumberOfWiresList != null)
            {
                foreach (var item in this.NumberOfWiresList)
                {
                    ret.NumberOfWiresList.Add(item);
                }
            }
            ret.PhaseCableTotalSectionalArea = this.PhaseCableTotalSectionalArea;
            // The copy constructor keeps item order, so Equals on the clone and the original sees
            // the same element sequence.
            ret.BusbarSizeListOfNeutralCable = new List<string>(this.BusbarSizeListOfNeutralCable);
            ret.SectionAreaListOfNeutralCable = new List<string>(this.SectionAreaListOfNeutralCable);
            ret.NumberOfWiresListOfNeutralCable = new List<string>(this.NumberOfWiresListOfNeutralCable);
            return ret;
        }

        /// <summary> 未設定チェックの是非を判定 </summary>
        /// <param name="mainID">項目メインID</param> 
        /// <returns>true:未設定エラーチェック対象外、false:未設定エラーチェック対象</returns>
        public override bool CheckNecessityToCheckedUnsetValue(string mainID)
        {
            // Every ID not listed returns true; only the listed phase and neutral sizing,
            // wire-count and impedance IDs return false. Example: "LENGTH" returns true and
            // "CROSSSECTIONAREAFORN" returns false.
            bool ret = true;

            switch (mainID)
            {
                case "CROSSSECTIONAREA":
                case "NUMBEROFWIRES":
                case "BUSBARSIZE":
                case "BUSDUCTSIZE":
                case "RESISTANCEPERMETERFORPH":
                case "RESISTANCEFORPH":
                case "REACTANCEPERMETERFORPH":
                case "REACTANCEFORPH":
                case "NEUTRALLINESETTINGS":
                case "NEUTRALLINELABEL":
                case "CROSSSECTIONAREAFORN":
                case "NUMBEROFWIRESFORN":
                case "BUSBARSIZEFORN":
                case "RESISTANCEPERMETERFORN":
                case "RESISTANCEFORN":
                case "REACTANCEPERMETERFORN":
                case "REACTANCEFORN":
                    ret = false;
                    break;
            }
            return ret;
        }

        /// <summary> ロック式の項目を判定 </summary>
        /// <param name="mainID">項目メインID</param> 
        /// <returns>true:ロック可能な項目、false:上記以外</returns>
        public override bool CheckLockableProperty(string mainID)
        {
            // Exactly nine IDs return true: five for the phase (section area, busbar size, busduct
            // size, per-meter resistance and reactance) and four for the neutral (section area,
            // busbar size, per-meter resistance and reactance). Totals such as RESISTANCEFORPH,
            // wire counts and every other ID return false.
            bool ret = false;

            switch (mainID)
            {
                case "CROSSSECTIONAREA":
                case "BUSBARSIZE":
                case "BUSDUCTSIZE":
                case "RESISTANCEPERMETERFORPH":
                case "REACTANCEPERMETERFORPH":

                case "CROSSSECTIONAREAFORN":
                case "BUSBARSIZEFORN":
                case "RESISTANCEPERMETERFORN":
                case "REACTANCEPERMETERFORN":
                    ret = true;
                    break;

                default:
                    ret = false;
                    break;
            }

            return ret;
        }

        #endregion
    }
}
