/*
 * Represents one module as a node in a graph of modules: an ordered chain of device records, a
 * list of connections to other modules, and a key, name, number, type and subtype. The constructor
 * fills the device chain for each module type through AddDevice. AddDevice renumbers priorities
 * 1..n, so the list stays in priority order, and AddConnection does the same for connections. The
 * traversal methods follow each connection's ConnectedModule upstream or downstream, filter by
 * connection type, skip the module they came from, and pass through modules until a wanted type is
 * found. Clone, NewClone and CopyTo produce copies with fresh device and connection objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelroVia
{
    /// <summary>
    /// デバイスの情報クラス
    /// </summary>
    [Serializable()]
    public class ClsModuleInfo
    {
        /// <summary>
        /// 接続情報リストを取得する。
        /// </summary>
        private List<ClsConnectionInfo> mConnectionList;
        /// <summary>
        /// デバイスリストを取得する。
        /// </summary>
        private List<ClsDeviceInfo> mDeviceList;

        /// <summary>
        /// シェイプの無し
        /// </summary>
        public const string C_SHAPE_NONE = "";
        /// <summary>
        /// シェイプのBUSBAR
        /// </summary>
        public const string C_SHAPE_BUSBAR = "BUSBAR";
        /// <summary>
        /// シェイプのBreaker
        /// </summary>
        public const string C_SHAPE_BREAKER = "BREAKER";// CB Circuit Breaker
        /// <summary>
        /// シェイプのCAPACITOR_BANK
        /// </summary>
        public const string C_SHAPE_CAPACITOR_BANK = "CAPACITOR_BANK";// Shunt capacitor (2011/12/09:No.42 Upd.)
        /// <summary>
        /// シェイプのGENERAL_LOAD
        /// </summary>
        public const string C_SHAPE_GENERAL_LOAD = "GENERAL_LOAD";		// General load (2011/12/09:No.42 Upd.)
        /// <summary>
        /// シェイプのGENERATOR
        /// </summary>
        public const string C_SHAPE_GENERATOR = "GENERATOR";// Generator (2011/12/09:No.42 Upd.)
        /// <summary>
        /// シェイプのLV_CABLE4P
        /// </summary>
        public const string C_SHAPE_LV_CABLE4P = "LV_CABLE4PTNS";// LVケーブル 4P(3P+N T-N-S)系
        /// <summary>
        /// シェイプのLV_CABLE3P
        /// </summary>
        public const string C_SHAPE_LV_CABLE3P = "LV_CABLE3PTNS";// LVケーブル 3P T-N-S(サーキットブレーカ付み)系
        /// <summary>
        /// シェイプのLV_CABLE2P
        /// </summary>
        public const string C_SHAPE_LV_CABLE2P = "LV_CABLE2P";// LVケーブル 2P 系
        /// <summary>
        /// シェイプのLV_CABLE1PN
        /// </summary>
        public const string C_SHAPE_LV_CABLE1PN = "LV_CABLE1PN";// LVケーブル 1P+N 系
        /// <summary>
        /// シェイプのLV_CABLE3PNTNC
        /// </summary>
        public const string C_SHAPE_LV_CABLE3PNTNC = "LV_CABLE3PNTNC";// LVケーブル 4P(3P+N T-N-C)系
        /// <summary>
        /// シェイプのLV_CABLE3PTNC
        /// </summary>
        public const string C_SHAPE_LV_CABLE3PTNC = "LV_CABLE3PTNC";// LVケーブル 3P T-N-C(サーキットブレーカ付み)系
        /// <summary>
        /// シェイプのLV_CABLE2PTNC
        /// </summary>
        public const string C_SHAPE_LV_CABLE2PTNC = "LV_CABLE2PTNC";// LVケーブル 2P T-N-C 系
        /// <summary>
        /// シェイプのLV_CABLE1PNTNC
        /// </summary>
        public const string C_SHAPE_LV_CABLE1PNTNC = "LV_CABLE1PNTNC";// LVケーブル 1P+N T-N-C 系
        /// <summary>
        /// シェイプのLV_CABLE3P_CAPACITOR_BANK
        /// </summary>
        public const string C_SHAPE_LV_CABLE3P_CAPACITOR_BANK = "LV_CABLE3PTNS_CAP";// 20130622 3P+Nケーブル
        /// <summary>
        /// シェイプのMOTOR
        /// </summary>
        public const string C_SHAPE_MOTOR = "MOTOR";// Motor (2011/12/09:No.42 Upd.)
        /// <summary>
        /// シェイプのMC
        /// </summary>
        public const string C_SHAPE_MC = "MC";// Mコンタクタ
        /// <summary>
        /// シェイプのMV_CABLE
        /// </summary>
        public const string C_SHAPE_MV_CABLE = "MV_CABLE";
        /// <summary>
        /// MVコンポーネント
        /// </summary>
        public const string C_SHAPE_MV_COMPONENT = "MV_COMPONENT";// MV Component
        /// <summary>
        /// シェイプのSOURCE
        /// </summary>
        public const string C_SHAPE_SOURCE = "SOURCE";// Source Terminator
        /// <summary>
        /// シェイプのTRANSFORMER
        /// </summary>
        public const string C_SHAPE_TRANSFORMER = "TRANSFORMER";// Two windings transformer
        /// <summary>
        /// シェイプのゼロインピーダンス導線
        /// </summary>
        public const string C_SHAPE_ZERO_IMPEDANCE_CONDUCTOR = "ZERO_IMPEDANCE_CONDUCTOR";// Zero Impedance Condactor
        /// <summary>
        /// Numbered variants of the zero-impedance conductor shape. In this class V2 and V3 appear
        /// in the vertical and long feeder chains, and V4 only as the last device of the
        /// VERTICAL_CONDUCTOR chain.
        /// </summary>
        public const string C_SHAPE_ZERO_IMPEDANCE_CONDUCTOR_V2 = "ZERO_IMPEDANCE_CONDUCTOR_V2";// Zero Impedance Condactor
        public const string C_SHAPE_ZERO_IMPEDANCE_CONDUCTOR_V3 = "ZERO_IMPEDANCE_CONDUCTOR_V3";// Zero Impedance Condactor
        public const string C_SHAPE_ZERO_IMPEDANCE_CONDUCTOR_V4 = "ZERO_IMPEDANCE_CONDUCTOR_V4";// Zero Impedance Condactor
        /// <summary>
        /// カップリング名
        /// </summary>
        public const string C_SHAPE_COUPLING = "COUPLING";// Coupling
        /// <summary>
        /// シェイプのインバータ
        /// </summary>
        public const string C_SHAPE_INVERTER = "INVERTER";// Inverter
        /// <summary>
        /// シェイプのインバータケーブル
        /// </summary>
        public const string C_SHAPE_INV_CABLE = "INV_CABLE";


        /// <summary>
        /// ModuleKEY属性を取得/設定する。
        /// </summary>
        public string ModuleKey { get; set; }
        /// <summary>
        /// Name属性を取得/設定する。
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// No属性を取得/設定する。
        /// </summary>
        public int No { get; set; }

        /// <summary>
        /// DispName属性を取得/設定する。
        /// </summary>
        public string DispName
        {
            get
            {
                // Joins Name and No with one space; e.g. Name "Feeder" and No 3 give "Feeder 3".
                // Initialize sets No to 0, so a freshly built feeder shows "Feeder 0" until No is
                // assigned. The traversal methods use this text in their console log lines.
                return string.Format("{0} {1}",this.Name,this.No);
            }
        }

        /// <summary>
        /// データの種類を取得/設定する。
        /// </summary>
        public E_MODULE_TYPES Type { get; set; }

        /// <summary>
        /// サブデータの種類：Content属性を取得/設定する。
        ///     For load  devices content contains a string "RECTIFIER","INVERTER"
        /// </summary>
        public virtual string SubType { get; set; }

        /// <summary>
        /// 接続情報リストを取得する。
        /// </summary>
        public List<ClsConnectionInfo> Connections { get {return mConnectionList;} }

        /// <summary>
        /// デバイスリストを取得する。
        /// </summary>
        public List<ClsDeviceInfo> Devices { get { return mDeviceList; } }

        /// <summary>
        /// Set to false by Initialize, compared in Equals, and carried over by Clone and NewClone
        /// (through MemberwiseClone) and by CopyTo.
        /// </summary>
        public bool IsOverlap { get; set; }

        /// <summary>
        /// Builds a module of the given type with its default device chain. Each AddDevice call
        /// appends one device, so the order of the calls in a case becomes priorities 1, 2, 3 and
        /// so on. GetFirstDevice, GetLastDevice and ExistTransformerUnderside depend on that order.
        /// A type with no case leaves Name empty and the device list empty.
        /// </summary>
        public ClsModuleInfo(E_MODULE_TYPES type, string subType = "")
        {
            // Must run first: it creates both lists that AddDevice appends to, gives the module a
            // new GUID key, and sets Type to E_NONE, which the next line then overwrites.
            this.Initialize();

            this.Type = type;
            // Stored as given; the E_FEEDER case reads the parameter again below to choose which
            // chain to build.
            this.SubType = subType;

            switch(type)
            {
                case E_MODULE_TYPES.E_CONDUCTOR:// 20141127:No.48
                    this.Name = "Conductor";
                    this.AddDevice(new ClsCondactorInfo(this, C_SHAPE_ZERO_IMPEDANCE_CONDUCTOR));
                    break;

                case E_MODULE_TYPES.E_COUPLING:
                    this.Name = "Coupling";
                    this.AddDevice(new ClsCouplingInfo(this, C_SHAPE_COUPLING));
                    break;

                // Seven devices, priorities 1 to 7: source, MV component, MV cable, transformer,
                // LV cable, breaker, LV cable. ExistTransformerUnderside called with the MV cable
                // (3) finds the transformer at 4, but called with the breaker (6) it finds none.
                case E_MODULE_TYPES.E_MV_SUPPLY:
                    this.Name = "MV Supply";
                    this.AddDevice(new ClsSourceInfo(this, C_SHAPE_SOURCE));
                    this.AddDevice(new ClsMVComponent(this, C_SHAPE_MV_COMPONENT));// 20150226 No.49_50_53
                    this.AddDevice(new ClsMVCableInfo(this, C_SHAPE_MV_CABLE));// No.10
                    this.AddDevice(new ClsTransformerInfo(this, C_SHAPE_TRANSFORMER));
                    this.AddDevice(new ClsLVCableInfo(this, C_SHAPE_LV_CABLE4P)); // 4P=(3P+N)のケーブル
                    this.AddDevice(new ClsBreakerInfo(this, C_SHAPE_BREAKER)); // 20140623 No50
                    this.AddDevice(new ClsLVCableInfo(this, C_SHAPE_LV_CABLE4P));// 4P=(3P+N)のケーブル
                    break;

                case E_MODULE_TYPES.E_GENERATOR:
                    this.Name = "Generator";
                    this.AddDevice(new ClsGeneratorInfo(this, C_SHAPE_GENERATOR));
                    this.AddDevice(new ClsLVCableInfo(this, C_SHAPE_LV_CABLE4P));// 4P=(3P+N)のケーブル
                    this.AddDevice(new ClsBreakerInfo(this, C_SHAPE_BREAKER));
                    this.AddDevice(new ClsLVCableInfo(this, C_SHAPE_LV_CABLE4P));// 4P=(3P+N)のケーブル
                    break;

                case E_MODULE_TYPES.E_CAPACITOR_BANK:
                    this.Name = "Capacitor bank";
                    // Both cables in this chain use the LV_CABLE3PTNS_CAP shape, and the capacitor
                    // bank device comes last, at priority 4.
                    this.AddDevice(new ClsLVCableInfo(this, C_SHAPE_LV_CABLE3P_CAPACITOR_BANK));// 4P=(3P+N)のケーブル
                    // The breaker's SubType is set by the object initializer before AddDevice
                    // runs, so a lookup by device type and subtype can single out this breaker.
                    this.AddDevice(new ClsBreakerInfo(this, C_SHAPE_BREAKER) { SubType = C_SHAPE_CAPACITOR_BANK} );
                    this.AddDevice(new ClsLVCableInfo(this, C_SHAPE_LV_CABLE3P_CAPACITOR_BANK));// 4P=(3P+N)のケーブル
                    this.AddDevice(new ClsCapacitorBankInfo(this, C_SHAPE_CAPACITOR_BANK));
                    break;

                // Seven devices: a cable–breaker–cable run on each side of the transformer, which
                // sits in the middle at priority 4.
                case E_MODULE_TYPES.E_LV_TRANSFORMER:// 20140623 No50
                    this.Name = "LV Transformer";
                    this.AddDevice(new ClsLVCableInfo(this, C_SHAPE_LV_CABLE4P));// 4P=(3P+N)のケーブル
                    this.AddDevice(new ClsBreakerInfo(this, C_SHAPE_BREAKER));
                    this.AddDevice(new ClsLVCableInfo(this, C_SHAPE_LV_CABLE4P));// 4P=(3P+N)のケーブル
                    this.AddDevice(new ClsTransformerInfo(this, C_SHAPE_TRANSFORMER));
                    this.AddDevice(new ClsLVCableInfo(this, C_SHAPE_LV_CABLE4P));// 4P=(3P+N)のケーブル
                    this.AddDevice(new ClsBreakerInfo(this, C_SHAPE_BREAKER));
                    this.AddDevice(new ClsLVCableInfo(this, C_SHAPE_LV_CABLE4P));// 4P=(3P+N)のケーブル
                    break;

                case E_MODULE_TYPES.E_FEEDER:
                    // The subtype string picks one of four feeder chains. Matching is exact and
                    // case-sensitive, and any other value, including the default empty string,
                    // gives the plain three-device feeder.
                    if (subType == "VERTICAL_CONDUCTOR")
                    {
                        this.Name = "Conductor-V";
                        // Conductor devices in the feeder variants all get SubType "V" and a
                        // DispType that differs by position in the chain.
                        this.AddDevice(new ClsCondactorInfo(this, C_SHAPE_ZERO_IMPEDANCE_CONDUCTOR_V3) { SubType = "V", DispType = "TYPE2" });
                        // This cable is tagged NO_CONSIDER_BREAKER through SubType; it is the only
                        // cable built in the constructor that gets a subtype.
                        this.AddDevice(new ClsLVCableInfo(this, C_SHAPE_LV_CABLE4P) { SubType = "NO_CONSIDER_BREAKER" });
                        this.AddDevice(new ClsCondactorInfo(this, C_SHAPE_ZERO_IMPEDANCE_CONDUCTOR_V4) { SubType = "V", DispType = "TYPE3" });
                    }
                    else if (subType == "VERTICAL")
                    {
                        this.Name = "Feeder-V";
                        // Both breakers of the vertical feeder get SubType FEEDER_V. The chain is
                        // breaker (1), conductor V2 (2), cable (3), conductor V3 (4), breaker (5).
                        this.AddDevice(new ClsBreakerInfo(this, C_SHAPE_BREAKER) { SubType = "FEEDER_V" });
                        this.AddDevice(new ClsCondactorInfo(this, C_SHAPE_ZERO_IMPEDANCE_CONDUCTOR_V2) { SubType = "V", DispType = "TYPE1" });
                        this.AddDevice(new ClsLVCableInfo(this, C_SHAPE_LV_CABLE4P));// 4P=(3P+N)のケーブル
                        this.AddDevice(new ClsCondactorInfo(this, C_SHAPE_ZERO_IMPEDANCE_CONDUCTOR_V3) { SubType = "V", DispType = "TYPE2" });
                        this.AddDevice(new ClsBreakerInfo(this, C_SHAPE_BREAKER) { SubType = "FEEDER_V" });
                    }
                    else if (subType == "LONG")
                    {
                        // The long feeder wraps the plain cable–breaker–cable run in a V2
                        // conductor at priority 1 and a V3 conductor at priority 5.
                        this.Name = "Feeder-L";
                        this.AddDevice(new ClsCondactorInfo(this, C_SHAPE_ZERO_IMPEDANCE_CONDUCTOR_V2) { SubType = "V", DispType = "TYPE1" });
                        this.AddDevice(new ClsLVCableInfo(this, C_SHAPE_LV_CABLE4P));// 4P=(3P+N)のケーブル
                        this.AddDevice(new ClsBreakerInfo(this, C_SHAPE_BREAKER));
                        this.AddDevice(new ClsLVCableInfo(this, C_SHAPE_LV_CABLE4P));// 4P=(3P+N)のケーブル
                        this.AddDevice(new ClsCondactorInfo(this, C_SHAPE_ZERO_IMPEDANCE_CONDUCTOR_V3) { SubType = "V", DispType = "TYPE2" });
                    }
                    else
                    {
                        this.Name = "Feeder";
                        this.AddDevice(new ClsLVCableInfo(this, C_SHAPE_LV_CABLE4P));// 4P=(3P+N)のケーブル
                        this.AddDevice(new ClsBreakerInfo(this, C_SHAPE_BREAKER));
                        this.AddDevice(new ClsLVCableInfo(this, C_SHAPE_LV_CABLE4P));// 4P=(3P+N)のケーブル
                    }
                    break;

                case E_MODULE_TYPES.E_MOTOR:
                    this.Name = "Motor";
                    this.AddDevice(new ClsLVCableInfo(this, C_SHAPE_LV_CABLE3P));// 3P=Ｔ－Ｓのケーブル
                    // The breaker is marked with the motor shape name in SubType before it is
                    // added, as the capacitor bank breaker is. The chain is 3P cable (1), breaker
                    // (2), contactor (3), 3P cable (4), motor (5).
                    ClsBreakerInfo breaker = new ClsBreakerInfo(this, C_SHAPE_BREAKER);
                    breaker.SubType = C_SHAPE_MOTOR;
                    this.AddDevice(breaker);
                    this.AddDevice(new ClsMCInfo(this, C_SHAPE_MC));
                    this.AddDevice(new ClsLVCableInfo(this, C_SHAPE_LV_CABLE3P));// 3P=Ｔ－Ｓのケーブル
                    this.AddDevice(new ClsMotorInfo(this, C_SHAPE_MOTOR));
                    break;

                case E_MODULE_TYPES.E_GENERAL_LOAD:
                    this.Name = "General load";
                    this.AddDevice(new ClsLVCableInfo(this, C_SHAPE_LV_CABLE4P));// 4P=(3P+N)のケーブル
                    this.AddDevice(new ClsBreakerInfo(this, C_SHAPE_BREAKER));
                    this.AddDevice(new ClsLVCableInfo(this, C_SHAPE_LV_CABLE4P));// 4P=(3P+N)のケーブル
                    this.AddDevice(new ClsGeneralLoadInfo(this, C_SHAPE_GENERAL_LOAD));
                    break;

                default:
                    // Unhandled types, including E_NONE, get an empty name and no devices.
                    this.Name = string.Empty;
                    break;
            }
            return;
        }

        /// <summary>
        /// オブジェクトの比較を行う。
        /// </summary>
        /// <param name="obj">情報</param>
        /// <returns>同一の場合はTrue違う場合はFalse</returns>
        public override bool Equals(Object obj)
        {
            // Requires the exact same runtime type, so a derived module never equals a base
            // ClsModuleInfo or another subclass. This also guarantees the as-cast below cannot
            // yield null.
            if (obj == null || GetType() != obj.GetType())
                return false;

            ClsModuleInfo info = obj as ClsModuleInfo;
            // Cheap checks come first: the scalar fields and the two list counts. DispName needs
            // no separate check because it is derived from Name and No.
            if (this.No != info.No ||
                this.ModuleKey != info.ModuleKey ||
                this.Name != info.Name ||
                this.Type != info.Type ||
                this.SubType != info.SubType ||
                this.IsOverlap != info.IsOverlap ||
                this.Connections.Count != info.Connections.Count ||
                this.Devices.Count != info.Devices.Count)
            {
                return false;
            }
            // Lists are compared position by position with each element's Equals, so the same
            // connections in a different order make the modules unequal. The counts already match,
            // so each index is valid in both lists.
            for (int i = 0; i < this.mConnectionList.Count; i++)
            {
                if (!this.mConnectionList[i].Equals(info.mConnectionList[i]))
                {
                    return false;
                }
            }

            for (int i = 0; i < this.mDeviceList.Count; i++)
            {
                if (!this.mDeviceList[i].Equals(info.mDeviceList[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// ハッシュコードを取得する。
        /// </summary>
        /// <returns>ハッシュコード</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// クローンを作成する。
        /// </summary>
        /// <returns>クローン</returns>
        public ClsModuleInfo Clone()
        {
            // MemberwiseClone copies every field, including ModuleKey, so the clone keeps the
            // original key. Only the two lists are replaced below, so the clone shares no list
            // with the original.
            ClsModuleInfo newInfo = (ClsModuleInfo)this.MemberwiseClone();
            newInfo.mConnectionList = new List<ClsConnectionInfo>();
            foreach (ClsConnectionInfo connectionInfo in this.mConnectionList)
            {
                ClsConnectionInfo info = connectionInfo.Clone();
                // ConnectedModule is cleared on each copy. The traversal methods skip connections
                // whose ConnectedModule is null, so the clone reports no source or destination
                // modules until those references are set again.
                info.ConnectedModule = null;
                newInfo.mConnectionList.Add(info);
            }
            newInfo.mDeviceList = new List<ClsDeviceInfo>();
            foreach (ClsDeviceInfo deviceInfo in this.mDeviceList)
            {
                ClsDeviceInfo info = deviceInfo.Clone();
                // AddDevice on the next line sets ParentModule again, to newInfo, and gives each
                // copy a Priority by the order in which it is added.
                info.ParentModule = this;
                newInfo.AddDevice(info);
            }
            return newInfo;
        }

        /// <summary>
        /// クローンを作成する。
        /// </summary>
        /// <returns>クローン</returns>
        public ClsModuleInfo NewClone()
        {
            ClsModuleInfo newInfo = (ClsModuleInfo)this.MemberwiseClone();
            // Unlike Clone, the copy gets a new GUID ModuleKey and each device a new DeviceKey.
            // Key comparisons in GetDevice and in the traversals' caller checks therefore tell the
            // copy and the original apart. Connections in other modules that still hold the old
            // key can be moved with ChangeConnectedModule.
            newInfo.ModuleKey = Guid.NewGuid().ToString();
            newInfo.mConnectionList = new List<ClsConnectionInfo>();
            foreach (ClsConnectionInfo connectionInfo in this.mConnectionList)
            {
                ClsConnectionInfo info = connectionInfo.Clone();
                info.ConnectedModule = null;
                newInfo.mConnectionList.Add(info);
            }
            newInfo.mDeviceList = new List<ClsDeviceInfo>();
            foreach (ClsDeviceInfo deviceInfo in this.mDeviceList)
            {
                ClsDeviceInfo info = deviceInfo.Clone();
                info.DeviceKey = Guid.NewGuid().ToString();
                info.ParentModule = this;
                newInfo.AddDevice(info);
            }
            return newInfo;
        }

        /// <summary>
        /// オブジェクトの値をコピーする。
        /// </summary>
        /// <param name="info">情報</param>
        public void CopyTo(ClsModuleInfo info)
        {
            // Does nothing for a null target. No is not copied, so the target keeps its own number
            // and its DispName can differ from this module's.
            if (info != null)
            {
                info.Name = this.Name;
                info.ModuleKey = this.ModuleKey;
                info.Type = this.Type;
                info.SubType = this.SubType;
                info.IsOverlap = this.IsOverlap;

                // The target's lists are replaced with new lists, not appended to. Connection
                // copies here are put in as Clone returns them, without clearing ConnectedModule
                // as Clone and NewClone do.
                List<ClsConnectionInfo> connectionList = new List<ClsConnectionInfo>();
                foreach (ClsConnectionInfo connectionInfo in  this.mConnectionList)
                {
                    connectionList.Add(connectionInfo.Clone());
                }
                info.mConnectionList = connectionList;

                // Devices are cloned straight into the new list without AddDevice, so their
                // Priority values stay as they are. ParentModule is pointed at the target.
                List<ClsDeviceInfo> deviceList = new List<ClsDeviceInfo>();
                foreach (ClsDeviceInfo deviceInfo in this.mDeviceList)
                {
                    ClsDeviceInfo newDeviceInfo = deviceInfo.Clone();
                    newDeviceInfo.ParentModule = info;
                    deviceList.Add(newDeviceInfo);
                }
                info.mDeviceList = deviceList;
            }
            return;


        }

        /// <summary>
        /// 接続先モジュールのキーを新しいものに変更する。
        /// </summary>
        /// <param name="oldKey">変更するキー</param>
        /// <param name="newKey">新しいキー</param>
        public void ChangeConnectedModule(string oldKey, string newKey)
        {
            // 条件に合致する全てのKeyを置換する。
            foreach (ClsConnectionInfo connection in
                this.Connections.FindAll(delegate(ClsConnectionInfo value) { return (value.ConnectedModuleKey == oldKey); }))
            {
                // FindAll returns a separate list, so changing keys inside the loop does not
                // disturb the search. ConnectedModule is cleared on each match, so the traversals
                // ignore that connection until a module is linked back in. If no connection holds
                // oldKey, nothing changes.
                connection.ConnectedModuleKey = newKey;
                connection.ConnectedModule = null;
            }
        }

        /// <summary>
        /// モジュールの接続先を追加する。
        /// </summary>
        /// <param name="info">情報</param>
        public void AddConnection(ClsConnectionInfo info)
        {
            // Example: existing priorities 5, 2, 9 are sorted to 2, 5, 9 and renumbered 1, 2, 3,
            // and the new connection gets 4; on an empty list it gets 1. The list ends in
            // ascending priority order with the new entry last. List.Sort is not stable, so
            // entries with equal priorities may swap places before renumbering.
            int newPriority = 1;
            // その時点までに登録されているﾘｽﾄを優先度式に並べ替えておく。
            mConnectionList.Sort(
                delegate(ClsConnectionInfo left, ClsConnectionInfo right)
                {
                    return left.Priority.CompareTo(right.Priority);
                });
            // 優先度の再設定
            for (int i = 0; i < mConnectionList.Count; i++)
            {
                mConnectionList[i].Priority = newPriority;
                newPriority++;
            }

            // 新規登録するリンクの優先度を登録済みの中で一番大きいもの + 1 の値にして登録する
            info.Priority = newPriority;
            mConnectionList.Add(info);
        }

        /// <summary>
        /// モジュールの接続情報を全て削除する。
        /// </summary>
        public void ClearConnections()
        {
            // Clears only this module's list; connections held by other modules that point here
            // are left as they are.
            this.mConnectionList.Clear();
        }

        /// <summary>
        /// 指定したKEYのデバイス情報を取得する。
        /// </summary>
        /// <param name="deviceKey">デバイスのKEY</param>
        /// <returns>デバイス情報</returns>
        public ClsDeviceInfo GetDevice(string deviceKey)
        {
            // Returns the first device whose DeviceKey equals the argument, or null when none
            // does.
            ClsDeviceInfo value = mDeviceList.Find(delegate(ClsDeviceInfo info) { return info.DeviceKey == deviceKey; });
            return value;
        }

        /// <summary>
        /// モジュールのデバイス情報を追加する。
        /// </summary>
        /// <param name="info">情報</param>
        public void AddDevice(ClsDeviceInfo info)
        {
            // Uses the same renumbering as AddConnection; e.g. three devices become 1, 2, 3 and
            // the new one gets 4. Besides Priority, the device's ParentModule is set to this
            // module, so every device added here points back to its owner.
            int newPriority = 1;
            // その時点までに登録されているﾘｽﾄを優先度式に並べ替えておく。
            mDeviceList.Sort(
                delegate(ClsDeviceInfo left, ClsDeviceInfo right)
                {
                    return left.Priority.CompareTo(right.Priority);
                });

            // 優先度の再設定
            for (int i = 0; i < mDeviceList.Count; i++)
            {
                mDeviceList[i].Priority = newPriority;
                newPriority++;
            }

            // 新規登録するリンクの優先度を登録済みの中で一番大きいもの + 1 の値にして登録する
            info.Priority = newPriority;
            info.ParentModule = this;
            mDeviceList.Add(info);
        }

        /// <summary>
        /// 優先度が一番若いデバイス情報を取得する。
        /// </summary>
        /// <returns>デバイス情報</returns>
        public ClsDeviceInfo GetFirstDevice()
        {
            // Returns the list's first entry, or null when the list is empty. AddDevice leaves the
            // list sorted by Priority, so this is the lowest priority while the list is changed
            // only through AddDevice.
            ClsDeviceInfo info = mDeviceList.FirstOrDefault();
            return info;
        }

        /// <summary>
        /// 優先度が一番大きいデバイス情報を取得する。
        /// </summary>
        /// <returns>デバイス情報</returns>
        public ClsDeviceInfo GetLastDevice()
        {
            // Returns the list's last entry, or null when empty; after AddDevice this is the
            // device with the highest Priority, the end of the chain.
            ClsDeviceInfo info = mDeviceList.LastOrDefault();
            return info;
        }

        /// <summary>
        /// 指定したデバイスタイプの最初のデバイス情報を取得する
        /// </summary>
        /// <param name="type">デバイスタイプ</param>
        /// <returns>デバイス情報</returns>
        public ClsDeviceInfo GetDevice(E_DEVICE_TYPES type)
        {
            // Returns the first device of the type in list order, or null when there is none.
            ClsDeviceInfo value = Devices.Find(delegate(ClsDeviceInfo info) { return info.Type == type; });
            return value;
        }

        /// <summary>
        /// 指定したデバイスタイプのデバイス情報を取得する
        /// </summary>
        /// <param name="type">デバイスタイプ</param>
        /// <returns>デバイス情報</returns>
        public List<ClsDeviceInfo> GetDevices(E_DEVICE_TYPES type)
        {
            // Returns a new list of all devices of the type, sorted by Priority. OrderBy keeps
            // list order for equal priorities, and the list is empty when nothing matches.
            return new List<ClsDeviceInfo>(Devices.FindAll(delegate(ClsDeviceInfo value) { return value.Type == type; })
                .OrderBy(value => value.Priority));
        }

        /// <summary>
        /// 指定したデバイスタイプのデバイス情報を取得する
        /// </summary>
        /// <param name="type">デバイスタイプ</param>
        /// <returns>デバイス情報</returns>
        public List<ClsDeviceInfo> GetSrcDevices(E_DEVICE_TYPES type)
        {
            // Searches upstream from this module. Each source branch stops at the first module
            // that holds a device of the type, and that module's first such device is collected.
            return GetSrcDevices(this, this, type);
        }

        /// <summary>
        /// 接続元モジュールリストを取得する。
        /// </summary>
        /// <returns></returns>
        public List<ClsModuleInfo> GetSrcModules()
        {
            List<ClsModuleInfo> moduleList = new List<ClsModuleInfo>();

            // Direct sources only, one hop, with this module acting as both caller and target.
            return GetSrcModules(this, this);
        }

        /// <summary>
        /// 接続元モジュールリストを取得する。
        /// </summary>
        /// <param name="type">デバイスタイプ</param>
        /// <returns></returns>
        public List<ClsModuleInfo> GetSrcModules(E_MODULE_TYPES type)
        {
            List<ClsModuleInfo> moduleList = new List<ClsModuleInfo>();

            // Walks upstream until a module of the given type is met on each branch; modules of
            // any other type are passed through.
            return GetSrcModules(this, this, type);
        }

        /// <summary>
        /// 接続元モジュールリストを取得する。
        /// </summary>
        /// <returns></returns>
        public List<ClsModuleInfo> GetSrcModulesWithoutCC()
        {
            List<ClsModuleInfo> moduleList = new List<ClsModuleInfo>();

            // Direct sources, looking through conductor and coupling modules to the first other
            // module on each branch.
            return GetSrcModulesWithoutCC(this, this);
        }

        /// <summary>
        /// 接続先モジュールリストを取得する。
        /// </summary>
        /// <returns></returns>
        public List<ClsModuleInfo> GetDestModules()
        {
            List<ClsModuleInfo> moduleList = new List<ClsModuleInfo>();

            // Direct destinations only, one hop, with this module acting as both caller and
            // target.
            return GetDestModules(this, this);
        }

        /// <summary>
        /// 接続先モジュールリストを取得する。
        /// </summary>
        /// <param name="type">デバイスタイプ</param>
        /// <returns></returns>
        public List<ClsModuleInfo> GetDestModules(E_MODULE_TYPES type)
        {
            // Walks downstream until a module of the given type is met on each branch; modules of
            // any other type are passed through.
            return GetDestModules(this, this, type);
        }

        /// <summary>
        /// 接続先モジュールリストを取得する。
        /// </summary>
        /// <returns></returns>
        public List<ClsModuleInfo> GetDestModulesWithoutCC()
        {
            List<ClsModuleInfo> moduleList = new List<ClsModuleInfo>();

            // Direct destinations, looking through conductor and coupling modules to the first
            // other module on each branch.
            return GetDestModulesWithoutCC(this, this);
        }

        /// <summary>
        /// 接続先モジュールリストを取得する。
        /// </summary>
        /// <param name="type">デバイスタイプ</param>
        /// <returns></returns>
        public List<ClsModuleInfo> GetDirectDestModules(E_MODULE_TYPES type)
        {
            List<ClsModuleInfo> moduleList = new List<ClsModuleInfo>();

            // Only the first layer of destinations past conductors and couplings is checked
            // against the type. Unlike GetDestModules(type), the search does not go beyond modules
            // of other types.
            moduleList = GetDestModulesWithoutCC();
            return moduleList.FindAll(delegate(ClsModuleInfo value) { return value.Type == type; });
        }

        /// <summary>
        /// このモジュールと同じ階層のモジュールを取得する
        /// </summary>
        /// <param name="type">モジュールタイプ</param>
        /// <returns></returns>
        public List<ClsModuleInfo> GetSameLevelModules(E_MODULE_TYPES type)
        {
            List<ClsModuleInfo> moduleList = new List<ClsModuleInfo>();

            // Takes the first source found past conductors and couplings, then returns that
            // module's destinations of the type. This module is itself in the result when its type
            // matches, because the second search runs with the source as caller. With no source
            // the list is empty, and with several sources only the first is used.
            ClsModuleInfo srcModule = GetSrcModulesWithoutCC().FirstOrDefault();
            if (srcModule != null)
            {
                moduleList = srcModule.GetDestModulesWithoutCC().FindAll(delegate(ClsModuleInfo value) { return value.Type == type; });
            }

            return moduleList;
        }

        /// <summary>
        /// コンダクタの接続先モジュールと同じ階層のモジュールを取得する
        /// </summary>
        /// <param name="typeList">モジュールタイプ</param>
        /// <returns></returns>
        public List<ClsModuleInfo> GetSameLevelModulesByDestModule(List<E_MODULE_TYPES> typeList)
        {
            List<ClsModuleInfo> moduleList = new List<ClsModuleInfo>();

            // Finds the first conductor downstream, passing through modules of any other type,
            // then lists that conductor's sources past conductors and couplings. This module can
            // be among them. A null typeList, or no conductor found, gives an empty list.
            ClsModuleInfo destModule = GetDestModules(E_MODULE_TYPES.E_CONDUCTOR).FirstOrDefault();
            if (destModule != null)
            {
                List<ClsModuleInfo> sameLevelModules = destModule.GetSrcModulesWithoutCC();
                if (typeList != null)
                {
                    moduleList = sameLevelModules.FindAll(delegate(ClsModuleInfo value) { return typeList.Contains(value.Type); });
                }
            }

            return moduleList;
        }

        /// <summary>
        /// コンダクタの接続先モジュールと同じ階層のモジュールを取得する
        /// </summary>
        /// <returns></returns>
        public List<ClsModuleInfo> GetSameLevelModulesByDestModule()
        {
            List<ClsModuleInfo> moduleList = new List<ClsModuleInfo>();
            List<E_MODULE_TYPES> types = new List<E_MODULE_TYPES>();
            // Collects every E_MODULE_TYPES value, so the type filter in the overload keeps every
            // module it finds.
            foreach (E_MODULE_TYPES type in Enum.GetValues(typeof(E_MODULE_TYPES)))
            {
                types.Add(type);
            }
            return GetSameLevelModulesByDestModule(types);
        }

        /// <summary>
        /// 指定したデバイスタイプの最初のデバイス情報を取得する
        /// </summary>
        /// <param name="type">デバイスタイプ</param>
        /// <param name="subType">サブタイプ</param>
        /// <returns>デバイス情報</returns>
        public virtual ClsDeviceInfo GetDevice(E_DEVICE_TYPES type, string subType)
        {
            ClsDeviceInfo value = Devices.Find(delegate(ClsDeviceInfo info)
            {
                // Both type and subtype must match. The string comparison is ordinal, so a null
                // subtype and an empty one count as different.
                return info.Type == type && info.SubType == subType;
            });
            return value;
        }

        /// <summary>
        /// 接続元モジュールリストを取得する。
        /// </summary>
        /// <param name="types">デバイスタイプ</param>
        /// <returns></returns>
        public List<ClsModuleInfo> GetSrcModules(List<E_MODULE_TYPES> types)
        {
            // Upstream search that stops on any type in the list; a null list gives an empty
            // result.
            return GetSrcModules(this, this, types);
        }

        /// <summary>
        /// 接続先モジュールリストを取得する。
        /// </summary>
        /// <param name="types">デバイスタイプ</param>
        /// <returns></returns>
        public List<ClsModuleInfo> GetDestModules(List<E_MODULE_TYPES> types)
        {
            // Downstream search that stops on any type in the list; a null list gives an empty
            // result.
            return GetDestModules(this, this, types);
        }

        /// <summary>
        /// 自モジュールに変圧器のデバイスがあるかチェックする(False = 無い True = ある)
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <returns></returns>
        public virtual bool ExistTransformerUnderside(ClsDeviceInfo deviceInfo)
        {
            bool ret = false;

            if (deviceInfo == null)
            {
                return ret;
            }

            // Looks only at this module's devices with a higher Priority than the given one, i.e.
            // later in the chain. In an LV Transformer module, passing the first breaker (2) finds
            // the transformer at 4, while passing the second breaker (6) finds none. A null device
            // gives false.
            List<ClsDeviceInfo> devices = Devices.FindAll(delegate(ClsDeviceInfo rec)
            {
                return rec.Priority > deviceInfo.Priority;
            });

            foreach(ClsDeviceInfo device in devices)
            {
                if(device.Type == E_DEVICE_TYPES.E_TRANSFORMER)
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        #region private関数
        /// <summary>
        /// 初期化する
        /// </summary>
        private void Initialize()
        {
            // SubType is not set here; the constructor assigns it right after this call.
            this.No = 0;
            this.ModuleKey = Guid.NewGuid().ToString();
            this.Name = string.Empty;
            this.Type = E_MODULE_TYPES.E_NONE;
            this.mConnectionList = new List<ClsConnectionInfo>();
            this.mDeviceList = new List<ClsDeviceInfo>();
            this.IsOverlap = false;
        }

        /// <summary>
        /// 接続元のモジュールを取得する。
        /// </summary>
        /// <param name="callerModule">呼び出し元のモジュール</param>
        /// <param name="targetModule">取得対象のモジュール</param>
        /// <returns></returns>
        private List<ClsModuleInfo> GetSrcModules(ClsModuleInfo callerModule, ClsModuleInfo targetModule)
        {
            List<ClsModuleInfo> moduleList = new List<ClsModuleInfo>();
            List<ClsConnectionInfo> connectionList = new List<ClsConnectionInfo>();

            //接続情報を取得する
            connectionList = targetModule.Connections.FindAll(delegate(ClsConnectionInfo info)
            {
                // The source direction takes E_C_IN, E_S_IN and E_C_OUT connections that have a
                // linked ConnectedModule. FindAll returns a new list, so the sort below does not
                // reorder Connections itself.
                return info.ConnectedModule != null && 
                    (info.Type == E_CONNECTION_TYPES.E_C_IN || info.Type == E_CONNECTION_TYPES.E_S_IN || info.Type == E_CONNECTION_TYPES.E_C_OUT);
            });

            if (connectionList.Count <= 0)
            {
                return moduleList;
            }

            // Results follow connection Priority, so callers that take FirstOrDefault get the
            // source on the lowest-priority link.
            connectionList.Sort(
            delegate(ClsConnectionInfo left, ClsConnectionInfo right)
            {
                return left.Priority.CompareTo(right.Priority);
            });

            // Any link back to callerModule is dropped by key, so the recursive walks do not step
            // straight back to the module they came from. An E_C_OUT link is also dropped when
            // either the caller or the linked module is a coupling. At the top level the caller is
            // this module, so a coupling never reports its E_C_OUT links as sources.
            foreach (ClsConnectionInfo connection in connectionList)
            {
                //接続先のモジュールが呼び出し元でない場合
                if (callerModule.ModuleKey != connection.ConnectedModule.ModuleKey)
                {
                    // カップリングの特殊考慮
                    if ((callerModule.Type == E_MODULE_TYPES.E_COUPLING || 
                        connection.ConnectedModule.Type == E_MODULE_TYPES.E_COUPLING) && connection.Type == E_CONNECTION_TYPES.E_C_OUT)
                    {
                        // Skip for connection both coupling in termination
                    }
                    else
                    {
                        moduleList.Add(connection.ConnectedModule);
                    }
                }
            }
            return moduleList;
        }

        /// <summary>
        /// 接続元のモジュールを取得する。
        /// </summary>
        /// <param name="callerModule">呼び出し元のモジュール</param>
        /// <param name="targetModule">取得対象のモジュール</param>
        /// <param name="type">モジュールタイプ</param>
        /// <returns></returns>
        private List<ClsModuleInfo> GetSrcModules(ClsModuleInfo callerModule, ClsModuleInfo targetModule, E_MODULE_TYPES type)
        {
            List<ClsModuleInfo> moduleList = new List<ClsModuleInfo>();
            List<ClsConnectionInfo> connectionList = new List<ClsConnectionInfo>();

            // For each direct source, a match is collected and its branch ends there. Any other
            // module is searched further, with targetModule passed as caller so the next step does
            // not return to it.
            foreach (ClsModuleInfo module in GetSrcModules(callerModule, targetModule))
            {
                if (module.Type == type)
                {
                    moduleList.Add(module);
                    ClsLogger.WriteConsole("GetSrcModules(Typpe:{0}) [{1}] -> [{2}]", type.GetType().ToString(), targetModule.DispName, module.DispName);
                }
                else
                {
                    moduleList.AddRange(GetSrcModules(targetModule, module, type));
                }
            }

            return moduleList;
        }

        /// <summary>
        /// 接続元のモジュールを取得する。
        /// </summary>
        /// <param name="callerModule">呼び出し元のモジュール</param>
        /// <param name="targetModule">取得対象のモジュール</param>
        /// <returns></returns>
        private List<ClsModuleInfo > GetSrcModulesWithoutCC(ClsModuleInfo callerModule, ClsModuleInfo targetModule)
        {
            List<ClsModuleInfo> moduleList = new List<ClsModuleInfo>();

            // Conductor and coupling modules are stepped through, and the first other module on
            // each branch is collected and logged. For example, if this module's source is a
            // conductor whose source is a feeder, the feeder is returned, not the conductor.
            foreach (ClsModuleInfo module in GetSrcModules(callerModule, targetModule))
            {
                if (module.Type != E_MODULE_TYPES.E_CONDUCTOR && module.Type != E_MODULE_TYPES.E_COUPLING ) // 有効なﾓｼﾞｭｰﾙが見つかった
                {
                    moduleList.Add(module);
                    ClsLogger.WriteConsole("GetSrcModulesWithoutCC [{0}] -> [{1}]", targetModule.DispName, module.DispName);
                }
                else  // 導線だったらもう一つ上に向かって検索する
                {
                    moduleList.AddRange(GetSrcModulesWithoutCC(targetModule, module));
                }
            }

            return moduleList;
        }

        /// <summary>
        /// 呼び出し元のﾓｼﾞｭｰﾙに上下流の優先度が高いﾓｼﾞｭｰﾙから出力先に向かっての方向のモジュールリストを取得する 
        /// </summary>
        /// <param name="callerModule">呼び出し元のモジュール</param>
        /// <param name="targetModule">取得対象のモジュール</param>
        /// <returns></returns>
        private List<ClsModuleInfo > GetDestModules(ClsModuleInfo callerModule, ClsModuleInfo targetModule)
        {
            List<ClsModuleInfo> moduleList = new List<ClsModuleInfo>();
            List<ClsConnectionInfo> connectionList = new List<ClsConnectionInfo>();

            //接続情報を取得する
            connectionList = targetModule.Connections.FindAll(delegate(ClsConnectionInfo info)
            {
                // The destination direction takes E_C_IN, E_S_OUT and E_C_OUT links. E_C_IN and
                // E_C_OUT appear in both directions, and the coupling rule below drops E_C_IN here
                // where the source walk drops E_C_OUT.
                return info.ConnectedModule != null && 
                    (info.Type == E_CONNECTION_TYPES.E_C_IN || info.Type == E_CONNECTION_TYPES.E_S_OUT || info.Type == E_CONNECTION_TYPES.E_C_OUT);
            });

            if (connectionList.Count <= 0)
            {
                return moduleList;
            }

            connectionList.Sort(
            delegate(ClsConnectionInfo left, ClsConnectionInfo right)
            {
                return left.Priority.CompareTo(right.Priority);
            });

            // Same rules as the source walk: links back to callerModule are skipped by key, and an
            // E_C_IN link is skipped when the caller or the linked module is a coupling.
            foreach (ClsConnectionInfo connection in connectionList)
            {
                //接続先のモジュールが呼び出し元でない場合
                if (callerModule.ModuleKey != connection.ConnectedModule.ModuleKey)
                {
                    // カップリングの特殊考慮
                    if ((callerModule.Type == E_MODULE_TYPES.E_COUPLING ||
                        connection.ConnectedModule.Type == E_MODULE_TYPES.E_COUPLING) && connection.Type == E_CONNECTION_TYPES.E_C_IN)
                    {
                        // Skip for connection both coupling in termination
                    }
                    else
                    {
                        moduleList.Add(connection.ConnectedModule);
                    }
                }
            }
            return moduleList;
        }

        /// <summary>
        /// 接続先のモジュールを取得する。
        /// </summary>
        /// <param name="callerModule">呼び出し元のモジュール</param>
        /// <param name="targetModule">取得対象のモジュール</param>
        /// <returns></returns>
        private List<ClsModuleInfo> GetDestModulesWithoutCC(ClsModuleInfo callerModule, ClsModuleInfo targetModule)
        {
            List<ClsModuleInfo> moduleList = new List<ClsModuleInfo>();

            // Steps through conductor and coupling modules downstream; the first other module on
            // each branch is collected and logged.
            foreach (ClsModuleInfo module in GetDestModules(callerModule, targetModule))
            {
                if (module.Type != E_MODULE_TYPES.E_CONDUCTOR && module.Type != E_MODULE_TYPES.E_COUPLING) // 有効なﾓｼﾞｭｰﾙが見つかった
                {
                    moduleList.Add(module);
                    ClsLogger.WriteConsole("GetDestModulesWithoutCC [{0}] -> [{1}]", targetModule.DispName, module.DispName );
                }
                else  // 導線だったらもう一つ先に向かって検索する
                {
                    moduleList.AddRange(GetDestModulesWithoutCC(targetModule, module));
                }
            }
            return moduleList;
        }

        /// <summary>
        /// 呼び出し元のﾓｼﾞｭｰﾙに上下流の優先度が高いﾓｼﾞｭｰﾙから出力先に向かっての方向のモジュールリストを取得する 
        /// </summary>
        /// <param name="callerModule">呼び出し元のモジュール</param>
        /// <param name="targetModule">取得対象のモジュール</param>
        /// <param name="type">モジュールタイプ</param>
        /// <returns></returns>
        private List<ClsModuleInfo > GetDestModules(ClsModuleInfo callerModule, ClsModuleInfo targetModule, E_MODULE_TYPES type)
        {
            List<ClsModuleInfo> moduleList = new List<ClsModuleInfo>();

            //　接続先のﾓｼﾞｭｰﾙから順に走査する
            foreach (ClsModuleInfo module in GetDestModules(callerModule, targetModule))
            {
                // A match ends its branch; any other module is searched further downstream, even
                // one that is neither a conductor nor a coupling.
                if (module.Type == type)
                {
                    moduleList.Add(module);
                    ClsLogger.WriteConsole( "GetDestModules(Typpe:{0}) [{1}] -> [{2}]", type.GetType().ToString(), targetModule.DispName, module.DispName );
                }
                else
                {
                    moduleList.AddRange(GetDestModules(targetModule, module, type));
                }
            }
            return moduleList;
        }

        /// <summary>
        /// 指定したデバイスタイプのデバイス情報を取得する
        /// </summary>
        /// <param name="type">デバイスタイプ</param>
        /// <returns>デバイス情報</returns>
        private List<ClsDeviceInfo> GetSrcDevices(ClsModuleInfo callerModule, ClsModuleInfo targetModule, E_DEVICE_TYPES type)
        {
            List<ClsDeviceInfo> deviceList = new List<ClsDeviceInfo>();

            //　接続元のモジュールから順に走査する
            foreach (ClsModuleInfo module in targetModule.GetSrcModules())
            {
                // targetModule.GetSrcModules uses targetModule as its own caller, so the module
                // the walk came from is removed here by key.
                if (callerModule.ModuleKey == module.ModuleKey)
                {
                    continue;
                }
                // The first device of the type in that module ends the branch. Only when the
                // module has none does the search go further upstream.
                ClsDeviceInfo device = module.GetDevice(type);
                if (device != null)
                {
                    deviceList.Add(device);
                    continue;
                }
                List<ClsDeviceInfo> deviceInfoList = GetSrcDevices(targetModule, module, type);
                if (deviceInfoList != null)
                {
                    deviceList.AddRange(deviceInfoList);
                }
            }
            return deviceList;
        }

        /// <summary>
        /// 指定したモジュールタイプの接続元モジュールを取得する
        /// </summary>
        /// <param name="types">モジュールタイプ</param>
        /// <returns>モジュール情報</returns>
        private List<ClsModuleInfo > GetSrcModules(ClsModuleInfo callerModule, ClsModuleInfo targetModule, List<E_MODULE_TYPES> types)
        {
            List<ClsModuleInfo> moduleList = new List<ClsModuleInfo>();
            if (types == null)
            {
                return moduleList;
            }

            foreach (ClsModuleInfo module in GetSrcModules(callerModule, targetModule))
            {
                // A module whose type is in the list is collected and its branch stops there; all
                // other modules are passed through upstream.
                if (types.Contains(module.Type))
                {
                    moduleList.Add(module);
                    continue;
                }
                moduleList.AddRange(GetSrcModules(targetModule, module, types));
            }
            return moduleList;
        }

        /// <summary>
        /// 指定したモジュールタイプの接続先モジュールを取得する
        /// </summary>
        /// <param name="types">モジュールタイプ</param>
        /// <returns>モジュール情報</returns>
        private List<ClsModuleInfo> GetDestModules(ClsModuleInfo callerModule, ClsModuleInfo targetModule, List<E_MODULE_TYPES> types)
        {
            List<ClsModuleInfo> moduleList = new List<ClsModuleInfo>();
            if (types == null)
            {
                return moduleList;
            }

            foreach (ClsModuleInfo module in GetDestModules(callerModule, targetModule))
            {
                // A module whose type is in the list is collected and its branch stops there; all
                // other modules are passed through downstream.
                if (types.Contains(module.Type))
                {
                    moduleList.Add(module);
                    continue;
                }
                moduleList.AddRange(GetDestModules(targetModule, module, types));
            }
            return moduleList;
        }

        #endregion
    }
}
