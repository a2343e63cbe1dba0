namespace TelroVia
{
	using System;
	using System.Collections.Generic;
	using System.Linq;


	/// <summary>
	/// 機器情報のベースクラス
	/// </summary>
	[Serializable]
	public class ClsDeviceInfo
	{
		#region Fields

		/// <summary>
		/// This is DeviceID constant for breaker.
		/// </summary>
		public const string C_DEVICE_ID_BREAKER = "BREAKER";

		/// <summary>
		/// This is DeviceID constant for busbar.
		/// </summary>
		public const string C_DEVICE_ID_BUSBAR = "BUSBAR";

		/// <summary>
		/// This is DeviceID constant for busduct.
		/// </summary>
		public const string C_DEVICE_ID_BUSDUCT = "BUSDUCT";

		/// <summary>
		/// This is DeviceID constant for capacitor bank.
		/// </summary>
		public const string C_DEVICE_ID_CAPACITOR_BANK = "CAPACITOR_BANK";

		/// <summary>
		/// This is DeviceID constant for general load.
		/// </summary>
		public const string C_DEVICE_ID_GENERAL_LOAD = "GENERAL_LOAD";

		/// <summary>
		/// This is DeviceID constant for generator.
		/// </summary>
		public const string C_DEVICE_ID_GENERATOR = "GENERATOR";

		/// <summary>
		/// This is DeviceID constant for low voltage cable.
		/// </summary>
		public const string C_DEVICE_ID_LV_CABLE = "LV_CABLE";

		/// <summary>
		/// This is DeviceID constant for motor.
		/// </summary>
		public const string C_DEVICE_ID_MOTOR = "MOTOR";

		/// <summary>
		/// This is DeviceID constant for motor control center (MCC).
		/// </summary>
		public const string C_DEVICE_ID_MC = "MC";

		/// <summary>
		/// This is DeviceID constant for medium voltage cable.
		/// </summary>
		public const string C_DEVICE_ID_MV_CABLE = "MV_CABLE";

		/// <summary>
		/// This is DeviceID constant for medium voltage relay.
		/// </summary>
		public const string C_DEVICE_ID_MV_COMPONENT = "MV_COMPONENT";

		/// <summary>
		/// This is DeviceID constant for source.
		/// </summary>
		public const string C_DEVICE_ID_SOURCE = "SOURCE";

		/// <summary>
		/// This is DeviceID constant for transformer.
		/// </summary>
		public const string C_DEVICE_ID_TRANSFORMER = "TRANSFORMER";

		/// <summary>
		/// This is DeviceID constant for zero impedance conductor.
		/// </summary>
		public const string C_DEVICE_ID_ZERO_IMPEDANCE_CONDUCTOR = "ZERO_IMPEDANCE_CONDUCTOR";

		/// <summary>
		/// This is DeviceID constant for bus coupling.
		/// </summary>
		public const string C_DEVICE_ID_COUPLING = "COUPLING";

		/// <summary>
		/// This is DeviceID constant for inverter.
		/// </summary>
		public const string C_DEVICE_ID_INVERTER = "INVERTER";

		/// <summary>
		/// This is DeviceID constant for inverter cable.
		/// </summary>
		public const string C_DEVICE_ID_INV_CABLE = "INV_CABLE";

		/// <summary>
		/// This is DeviceSubType constant for input
		/// </summary>
		public const string C_DEVICE_SUB_TYPE_INPUT = "INPUT";

		/// <summary>
		/// This is DeviceSubType constant for output
		/// </summary>
		public const string C_DEVICE_SUB_TYPE_OUTPUT = "OUTPUT";

		/// <summary>
		/// This is DeviceShortName constant for breaker.
		/// </summary>
		public const string C_DEVICE_SN_BREAKER = "CB";

		/// <summary>
		/// This is DeviceShortName constant for busbar.
		/// </summary>
		public const string C_DEVICE_SN_BUSBAR = "BB";

		/// <summary>
		/// This is DeviceShortName constant for busduct.
		/// </summary>
		public const string C_DEVICE_SN_BUSDUCT = "BD";

		/// <summary>
		/// This is DeviceShortName constant for capacitor bank.
		/// </summary>
		public const string C_DEVICE_SN_CAPACITOR_BANK = "C";

		/// <summary>
		/// This is DeviceShortName constant for general load.
		/// </summary>
		public const string C_DEVICE_SN_GENERAL_LOAD = "L";

		/// <summary>
		/// This is DeviceShortName constant for generator.
		/// </summary>
		public const string C_DEVICE_SN_GENERATOR = "G";

		/// <summary>
		/// This is DeviceShortName constant for low voltage cable.
		/// </summary>
		public const string C_DEVICE_SN_LV_CABLE = "CABLE";

		/// <summary>
		/// This is DeviceShortName constant for motor.
		/// </summary>
		public const string C_DEVICE_SN_MOTOR = "M";

		/// <summary>
		/// This is DeviceShortName constant for motor control center (MCC).
		/// </summary>
		public const string C_DEVICE_SN_MC = "MC";

		/// <summary>
		/// This is DeviceShortName constant for medium voltage cable.
		/// MV_CABLEは現状使用していません。
		/// </summary>
		public const string C_DEVICE_SN_MV_CABLE = "";

		/// <summary>
		/// This is DeviceShortName constant for medium voltage relay.
		/// </summary>
		public const string C_DEVICE_SN_MV_COMPONENT = "OCR";

		/// <summary>
		/// This is DeviceShortName constant for source.
		/// </summary>
		public const string C_DEVICE_SN_SOURCE = "SOURCE";

		/// <summary>
		/// This is DeviceShortName constant for transformer.
		/// </summary>
		public const string C_DEVICE_SN_TRANSFORMER = "TR";

		/// <summary>
		/// This is DeviceShortName constant for zero impedance conductor.
		/// ZERO_IMPEDANCE_CONDUCTORは現状使用していません。
		/// </summary>
		public const string C_DEVICE_SN_ZERO_IMPEDANCE_CONDUCTOR = "";

		/// <summary>
		/// This is DeviceShortName constant for bus couplingr.
		/// </summary>
		public const string C_DEVICE_SN_COUPLING = "CB";

		/// <summary>
		/// This is DeviceShortName constant for inverter.
		/// </summary>
		public const string C_DEVICE_SN_INVERTER = "INV";

		/// <summary>
		///  This is DeviceShortName constant for inv_cable.
		/// </summary>
		public const string C_DEVICE_SN_INV_CABLE = "CABLE";

		/// <summary>
		/// This is DeviceSubType constant for motor.
		/// </summary>
		public const string C_DEVICE_SUB_TYPE_MOTOR = "MOTOR";

		/// <summary>
		/// This is DeviceSubType constant for capacitor bank.
		/// </summary>
		public const string C_DEVICE_SUB_TYPE_CAPACITOR_BANK = "CAPACITOR_BANK";

		/// <summary>
		/// This is DeviceSubType constant for V.
		/// </summary>
		public const string C_DEVICE_SUB_TYPE_V = "V";

		/// <summary>
		/// 先端がV状で支線フィーダの場合の、上位電線を含んだ遮断器をV状で計算する場合であるかどうかの判別用
		/// </summary>
		public const string C_DEVICE_SUB_TYPE_FEEDER_V = "FEEDER_V";

		/// <summary>
		/// これは遮断器をV返線で接続使用とした場合、SRC_BREAKER電線品番決定時、
		///　遮断器による制限を無視させるためのフラグとして設定する値
		/// 電線品番決定には使用しない
		/// 外部表示用の属性値としても使用しない
		/// </summary>
		public const string C_DEVICE_SUB_TYPE_NO_CONSIDER_BREAKER = "NO_CONSIDER_BREAKER";

		#endregion

		#region Properties

		/// <summary>
		/// インスペクタに表示するNo
		/// </summary>
		public int No
		{
			get;
			set;
		}

		/// <summary>
		/// 優先順
		/// </summary>
		public int Priority
		{
			get;
			set;
		}

		/// <summary>
		/// IDKey
		/// </summary>
		public string DeviceKey
		{
			get;
			set;
		}

		/// <summary>
		/// デバイスID
		/// </summary>
		public virtual string DeviceID
		{
			get
			{
				return GetDeviceID(this.Type);
			}
		}

		/// <summary>
		/// 機器名略名
		/// </summary>
		public virtual string ShortName
		{
			get
			{
				return GetShortName(this.Type);
			}
		}

		/// <summary>
		/// 表示用Name
		/// </summary>
		public string DispName
		{
			get
			{
				string name = string.Empty;
				// A device whose type has no short name, or an empty one, shows an empty display
				// name instead of a bare number.
				if (!string.IsNullOrEmpty(this.ShortName))
				{
					// For example, a breaker with No 3 is shown as "CB 3".
					name = string.Format("{0} {1}", this.ShortName, this.No);
				}

				return name;
			}
		}

		/// <summary>
		/// 機器タイプ
		/// </summary>
		public E_DEVICE_TYPES Type
		{
			get;
			set;
		}

		/// <summary>
		/// サブタイプ
		/// </summary>
		public string SubType
		{
			get;
			set;
		}

		/// <summary>
		/// 形状ID
		/// </summary>
		public string ShapeID
		{
			get;
			set;
		}

		/// <summary>
		/// 親モジュール
		/// </summary>
		public ClsModuleInfo ParentModule
		{
			get;
			set;
		}

		/// <summary>
		/// 表示用文字列
		/// </summary>
		public string DispValue
		{
			get;
			set;
		}

		/// <summary>
		/// 選定結果用表示文字列
		/// </summary>
		public string DispSelectResult
		{
			get;
			set;
		}

		/// <summary>
		/// 計算結果用表示文字列
		/// </summary>
		public string DispCalcResult
		{
			get;
			set;
		}

		/// <summary>
		/// 電圧降下結果用表示値
		/// </summary>
		public string DispVoltageDropResult
		{
			get
			{
				// A null value that was assigned is read back as an empty string. This keeps the
				// Equals calls on these strings from throwing.
				if (string.IsNullOrEmpty(this.mDispVoltageDropResult))
				{
					this.mDispVoltageDropResult = string.Empty;
				}

				return this.mDispVoltageDropResult;
			}

			set
			{
				this.mDispVoltageDropResult = value;
			}
		}

		/// <summary>
		/// インピーダンス
		/// </summary>
		public ClsImpedanceInfo Impedance
		{
			get;
			set;
		}

		/// <summary>
		/// 負荷電流
		/// </summary>
		public double LoadCurrent
		{
			get;
			set;
		}

		/// <summary>
		/// 降下電圧
		/// </summary>
		public string DispDroppedVoltage
		{
			get
			{
				if (string.IsNullOrEmpty(this.mDispDroppedVoltage))
				{
					this.mDispDroppedVoltage = string.Empty;
				}

				return this.mDispDroppedVoltage;
			}

			set
			{
				this.mDispDroppedVoltage = value;
			}
		}

		/// <summary>
		/// ルート電圧降下率
		/// </summary>
		public string DispRouteVoltageDropPercentage
		{
			get
			{
				if (string.IsNullOrEmpty(this.mDispRouteVoltageDropPercentage))
				{
					this.mDispRouteVoltageDropPercentage = string.Empty;
				}

				return this.mDispRouteVoltageDropPercentage;
			}

			set
			{
				this.mDispRouteVoltageDropPercentage = value;
			}
		}

		/// <summary>
		/// 外部表示用機器表示値
		/// </summary>
		public string DispType { get; set; } = string.Empty;

		/// <summary>
		/// 最後に更新した属性ID
		/// </summary>
		public string LastUpdatePropertyID
		{
			get;
			set;
		}

		/// <summary>
		/// 最後に更新した属性サブID
		/// </summary>
		public string LastUpdatePropertySubID
		{
			get;
			set;
		}

		/// <summary>
		/// アラートリスト
		/// </summary>
		public List<E_PROPERTY_ALERT_KIND> AlertList
		{
			get
			{
				return this.mAlertList;
			}
		}

		/// <summary>
		/// 計算結果文字列のフォーマット用の文字列
		/// </summary>
		private string mDispVoltageDropResult = string.Empty;

		/// <summary>
		/// 降下電圧文字列のフォーマット用の文字列
		/// </summary>
		private string mDispDroppedVoltage = string.Empty;

		/// <summary>
		/// ルート電圧降下率のフォーマット用の文字列
		/// </summary>
		private string mDispRouteVoltageDropPercentage = string.Empty;

		/// <summary>
		/// 属性情報リスト
		/// </summary>
		public List<ClsPropertyInfo> Properties
		{
			get
			{
				return this.mPropertyList;
			}
		}

		/// <summary>
		/// Gets or sets a value of ImpedanceIk1.
		/// </summary>
		public ClsImpedanceInfo ImpedanceIk1
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value of ImpedanceIk1PE.
		/// </summary>
		public virtual ClsImpedanceInfo ImpedanceIk1PE
		{
			get
			{
				// This creates an empty impedance on first read, so callers never see null here
				// unless the getter is overridden.
				if (this.mImpedanceIk1PE == null)
				{
					this.mImpedanceIk1PE = new ClsImpedanceInfo();
				}

				return this.mImpedanceIk1PE;
			}

			set
			{
				this.mImpedanceIk1PE = value;
			}
		}

		#endregion

		/// <summary>
		/// 属性情報を管理するリスト
		/// </summary>
		private List<ClsPropertyInfo> mPropertyList;

		/// <summary>
		/// アラートリスト
		/// </summary>
		private List<E_PROPERTY_ALERT_KIND> mAlertList;

		/// <summary>
		/// Ik1PEを計算するのに使うインピーダンス
		/// </summary>
		private ClsImpedanceInfo mImpedanceIk1PE;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ClsDeviceInfo"/> class.
		/// </summary>
		/// <param name="parent">このクラスの親モジュール</param>
		public ClsDeviceInfo(ClsModuleInfo parent)
		{
			this.Initialize();
			this.ParentModule = parent;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ClsDeviceInfo"/> class.
		/// </summary>
		/// <param name="parent">このクラスの親モジュール</param>
		/// <param name="shapeID">このクラスに関連づいたShapeID</param>
		public ClsDeviceInfo(ClsModuleInfo parent, string shapeID)
		{
			this.Initialize();
			this.ParentModule = parent;
			this.ShapeID = shapeID;
		}

		#endregion

		#region Methods

		/// <summary>
		/// このオブジェクトが、指定したオブジェクトに等しいかどうかを判断します。
		/// </summary>
		/// <param name="obj">このインスタンスと比較するオブジェクト。</param>
		/// <returns>指定したオブジェクトがこのインスタンスと等しい場合は true。それ以外の場合は false。</returns>
		public override bool Equals(object obj)
		{
			// Only objects of exactly the same runtime type can be equal, so a derived device
			// never equals a base instance.
			if (obj == null || this.GetType() != obj.GetType())
			{
				return false;
			}

			ClsDeviceInfo target = obj as ClsDeviceInfo;

			if (this.No != target.No)
			{
				return false;
			}

			if (this.Priority != target.Priority)
			{
				return false;
			}

			if (this.DeviceKey != target.DeviceKey)
			{
				return false;
			}

			if (this.DeviceID != target.DeviceID)
			{
				return false;
			}

			if (this.Type != target.Type)
			{
				return false;
			}

			// SubType, ShapeID, the impedances and the last-update IDs are compared by calling
			// Equals on this instance's value. If any of them is null, this throws instead of
			// returning false.
			if (!this.SubType.Equals(target.SubType))
			{
				return false;
			}

			if (!this.ShapeID.Equals(target.ShapeID))
			{
				return false;
			}

			if (this.DispType != target.DispType)
			{
				return false;
			}

			// The property counts are checked first so that the element-by-element loop below
			// cannot index past the end of the target's list.
			if (this.Properties.Count != target.Properties.Count)
			{
				return false;
			}

			if (this.DispValue != target.DispValue)
			{
				return false;
			}

			if (this.DispSelectResult != target.DispSelectResult)
			{
				return false;
			}

			if (this.DispCalcResult != target.DispCalcResult)
			{
				return false;
			}

			if (!this.Impedance.Equals(target.Impedance))
			{
				return false;
			}

			if (!this.ImpedanceIk1.Equals(target.ImpedanceIk1))
			{
				return false;
			}

			if (!this.ImpedanceIk1PE.Equals(target.ImpedanceIk1PE))
			{
				return false;
			}

			if (!this.LastUpdatePropertyID.Equals(target.LastUpdatePropertyID))
			{
				return false;
			}

			if (!this.LastUpdatePropertySubID.Equals(target.LastUpdatePropertySubID))
			{
				return false;
			}

			if (!this.DispVoltageDropResult.Equals(target.DispVoltageDropResult))
			{
				return false;
			}

			if (!this.DispDroppedVoltage.Equals(target.DispDroppedVoltage))
			{
				return false;
			}

			if (!this.DispRouteVoltageDropPercentage.Equals(target.DispRouteVoltageDropPercentage))
			{
				return false;
			}

			// LoadCurrent is compared exactly as a double, with no tolerance.
			if (this.LoadCurrent != target.LoadCurrent)
			{
				return false;
			}

			// Properties are compared by position. The same properties in a different order count
			// as unequal.
			for (int i = 0; i < this.Properties.Count; i++)
			{
				if (!this.Properties[i].Equals(target.Properties[i]))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// インスタンスがもつハッシュキー値を取得する
		/// </summary>
		/// <returns>ハッシュ キー値</returns>
		public override int GetHashCode()
		{
			// The hash code comes from object identity while Equals compares values. Two devices
			// that are equal can therefore hash differently in a dictionary or set.
			return base.GetHashCode();
		}

		/// <summary>
		/// オブジェクトを複製します
		/// </summary>
		/// <returns>複製データ</returns>
		public virtual ClsDeviceInfo Clone()
		{
			// MemberwiseClone copies references, so the lists and impedances are rebuilt below to
			// keep the clone from sharing them with the original. ParentModule stays shared.
			ClsDeviceInfo clone = (ClsDeviceInfo)this.MemberwiseClone();
			clone.mPropertyList = new List<ClsPropertyInfo>();
			foreach (ClsPropertyInfo item in this.mPropertyList)
			{
				clone.mPropertyList.Add(item.Clone());
			}

			clone.mAlertList = new List<E_PROPERTY_ALERT_KIND>();
			foreach (E_PROPERTY_ALERT_KIND item in this.mAlertList)
			{
				clone.mAlertList.Add(item);
			}

			clone.Impedance = this.Impedance.Clone();
			clone.ImpedanceIk1 = this.ImpedanceIk1.Clone();
			clone.ImpedanceIk1PE = this.ImpedanceIk1PE.Clone();

			return clone;
		}

		/// <summary>
		/// アラートを追加する
		/// </summary>
		/// <param name="alert">アラート</param>
		public void AddAlert(E_PROPERTY_ALERT_KIND alert)
		{
			// Alerts are kept unique; adding an alert already present does nothing.
			if (!this.mAlertList.Contains(alert))
			{
				this.mAlertList.Add(alert);
			}
		}

		/// <summary>
		/// アラートを削除する
		/// </summary>
		/// <param name="alert">アラート</param>
		public void RemoveAlert(E_PROPERTY_ALERT_KIND alert)
		{
			if (this.mAlertList.Contains(alert))
			{
				this.mAlertList.Remove(alert);
			}
		}

		/// <summary>
		/// 結果にもとづいたアラートの追加/削除を行う
		/// </summary>
		/// <param name="isSuccess">処理状態</param>
		/// <param name="alert">アラート</param>
		public void UpdateAlertWithResult(bool isSuccess, E_PROPERTY_ALERT_KIND alert)
		{
			if (isSuccess)
			{
				this.RemoveAlert(alert);
			}
			else
			{
				this.AddAlert(alert);
			}
		}

		/// <summary>
		/// 属性情報を取得する
		/// </summary>
		/// <param name="id">対象のもの情報のID</param>
		/// <param name="subId">対象の属性情報のSubID</param>
		/// <returns>属性情報</returns>
		public ClsPropertyInfo GetProperty(string id, string subId)
		{
			// This returns the first match or null. The single-argument overload below ignores
			// SubID and returns the first property with that ID.
			return this.mPropertyList.Find(info => info.ID == id && info.SubID == subId);
		}

		/// <summary>
		/// 属性情報を取得する
		/// </summary>
		/// <param name="id">対象の属性情報のID</param>
		/// <returns>属性情報</returns>
		public ClsPropertyInfo GetProperty(string id)
		{
			return this.mPropertyList.Find(info => info.ID == id);
		}

		/// <summary>
		/// 属性情報を追加する
		/// </summary>
		/// <param name="info">属性情報</param>
		public void AddProperty(ClsPropertyInfo info)
		{
			int index = 1;
			// The list is sorted and renumbered 1..n before adding, so the new property always
			// gets n+1. For example, priorities 2, 5, 9 become 1, 2, 3 and the new one gets 4.
			this.mPropertyList.Sort((left, right) => { return left.Priority.CompareTo(right.Priority); });
			for (int i = 0; i < this.mPropertyList.Count; i++)
			{
				this.mPropertyList[i].Priority = index;
				index++;
			}

			info.Priority = index;
			this.mPropertyList.Add(info);
		}

		/// <summary>
		/// 属性情報を挿入する
		/// </summary>
		/// <param name="info">属性情報</param>
		public void InsertProperty(ClsPropertyInfo info)
		{
			int index = 1;
			this.mPropertyList.Sort((left, right) => { return left.Priority.CompareTo(right.Priority); });
			// The target position must be between 1 and Count-1. A priority of 0, or one equal to
			// or above Count, falls back to appending at the end. For example, with 3 properties,
			// priority 3 appends as 4th rather than inserting as 3rd.
			if ((0 < info.Priority) && (info.Priority < this.mPropertyList.Count))
			{
				this.mPropertyList.Insert(info.Priority - 1, info);
				for (int i = 0; i < this.mPropertyList.Count; i++)
				{
					this.mPropertyList[i].Priority = index;
					index++;
				}
			}
			else
			{
				this.AddProperty(info);
			}
		}

		/// <summary>
		/// 属性情報を更新する
		/// </summary>
		/// <param name="info">属性情報</param>
		public virtual void UpdateProperty(ClsPropertyInfo info)
		{
			this.SetPropertyValue(info.ID, info.Value);
		}

		/// <summary>
		/// 属性情報をクリアする
		/// </summary>
		public void ClearProperties()
		{
			this.mPropertyList.Clear();
		}

		/// <summary>
		/// 属性情報を削除する
		/// </summary>
		/// <param name="id">対象のプロパティID</param>
		public void RemoveProperty(string id)
		{
			// Every property with this ID is removed, whatever its SubID. The rest are then
			// renumbered so that Priorities stay 1..n with no gaps.
			this.mPropertyList.RemoveAll(propertyInfo => propertyInfo.ID == id);

			// Priorityを振り直す
			this.mPropertyList.Sort((left, right) => { return left.Priority.CompareTo(right.Priority); });
			int index = 1;
			for (int i = 0; i < this.mPropertyList.Count; i++)
			{
				this.mPropertyList[i].Priority = index;
				index++;
			}
		}

		/// <summary>
		/// Gets devices source side.
		/// </summary>
		/// <returns>The instance of ClsDeviceInfo List.</returns>
		public List<ClsDeviceInfo> GetSrcDevices()
		{
			List<ClsDeviceInfo> devices = new List<ClsDeviceInfo>();
			return this.GetSrcDevices(this, this);
		}

		/// <summary>
		/// Gets devices source side.
		/// </summary>
		/// <param name="type">The instance of E_DEVICE_TYPES.</param>
		/// <returns>The instance of ClsDeviceInfo List.</returns>
		public List<ClsDeviceInfo> GetSrcDevices(E_DEVICE_TYPES type)
		{
			List<ClsDeviceInfo> devices = new List<ClsDeviceInfo>();
			return this.GetSrcDevices(this, this, type);
		}

		/// <summary>
		/// Gets devices source side.
		/// </summary>
		/// <param name="types">The instance of E_DEVICE_TYPES list.</param>
		/// <returns>The instance of ClsDeviceInfo List.</returns>
		public List<ClsDeviceInfo> GetSrcDevices(List<E_DEVICE_TYPES> types)
		{
			return this.GetSrcDevices(this, this, types);
		}

		/// <summary>
		/// Gets routes to combine devices source side.
		/// </summary>
		/// <param name="types">The instance of E_DEVICE_TYPES list.</param>
		/// <returns>The instance of ClsDeviceInfo List List.</returns>
		public List<List<ClsDeviceInfo>> GetSrcDevicesRoutes(List<E_DEVICE_TYPES> types)
		{
			return this.GetSrcDevicesRoutes(this, this, types);
		}

		/// <summary>
		/// Gets routes to combine devices source side.
		/// </summary>
		/// <returns>The instance of ClsDeviceInfo List List.</returns>
		public List<List<ClsDeviceInfo>> GetSrcDevicesRoutes()
		{
			return this.GetSrcDevicesRoutes(this, this);
		}

		/// <summary>
		/// Gets devices source side without CC.
		/// </summary>
		/// <returns>The instance of ClsDeviceInfo List.</returns>
		public List<ClsDeviceInfo> GetSrcDevicesWithoutCC()
		{
			List<ClsDeviceInfo> devices = new List<ClsDeviceInfo>();
			return this.GetSrcDevicesWithoutCC(this, this);
		}

		/// <summary>
		/// Gets devices destination side.
		/// </summary>
		/// <returns>The instance of ClsDeviceInfo List.</returns>
		public List<ClsDeviceInfo> GetDestDevices()
		{
			List<ClsDeviceInfo> devices = new List<ClsDeviceInfo>();
			return this.GetDestDevices(this, this);
		}

		/// <summary>
		/// Gets devices destination side.
		/// </summary>
		/// <param name="type">The instance of E_DEVICE_TYPES.</param>
		/// <returns>The instance of ClsDeviceInfo List.</returns>
		public List<ClsDeviceInfo> GetDestDevices(E_DEVICE_TYPES type)
		{
			List<ClsDeviceInfo> devices = new List<ClsDeviceInfo>();
			return this.GetDestDevices(this, this, type);
		}

		/// <summary>
		/// Gets devices destination side.
		/// </summary>
		/// <param name="types">The instance of E_DEVICE_TYPES list.</param>
		/// <returns>The instance of ClsDeviceInfo List.</returns>
		public List<ClsDeviceInfo> GetDestDevices(List<E_DEVICE_TYPES> types)
		{
			return this.GetDestDevices(this, this, types);
		}

		/// <summary>
		/// Gets routes to combine devices destination side.
		/// </summary>
		/// <param name="type">The instance of E_DEVICE_TYPES.</param>
		/// <returns>The instance of ClsDeviceInfo List List.</returns>
		public List<List<ClsDeviceInfo>> GetDestDevicesRoutes(E_DEVICE_TYPES type)
		{
			return this.GetDestDevicesRoutes(this, this, type);
		}

		/// <summary>
		/// Gets routes to combine devices destination side.
		/// </summary>
		/// <returns>The instance of ClsDeviceInfo List List.</returns>
		public List<List<ClsDeviceInfo>> GetDestDevicesRoutes()
		{
			return this.GetDestDevicesRoutes(this, this);
		}

		/// <summary>
		/// Gets devices destination side without CC.
		/// </summary>
		/// <returns>The instance of ClsDeviceInfo List.</returns>
		public List<ClsDeviceInfo> GetDestDevicesWithoutCC()
		{
			List<ClsDeviceInfo> devices = new List<ClsDeviceInfo>();
			return this.GetDestDevicesWithoutCC(this, this);
		}

		/// <summary>
		/// Gets first source device.
		/// </summary>
		/// <param name="type">The instance of E_DEVICE_TYPES.</param>
		/// <returns>The instance of ClsDeviceInfo.</returns>
		public ClsDeviceInfo GetSrcFirstDevice(E_DEVICE_TYPES type)
		{
			ClsDeviceInfo obj = null;

			ClsDeviceInfo info = this.GetSrcDevices(type).FirstOrDefault();
			if (info != null)
			{
				obj = info;
			}

			return obj;
		}

		/// <summary>
		/// Gets first destination device.
		/// </summary>
		/// <param name="type">The instance of E_DEVICE_TYPES.</param>
		/// <returns>The instance of ClsDeviceInfo.</returns>
		public ClsDeviceInfo GetDestFirstDevice(E_DEVICE_TYPES type)
		{
			ClsDeviceInfo obj = null;

			ClsDeviceInfo info = this.GetDestDevices(type).FirstOrDefault();
			if (info != null)
			{
				obj = info;
			}

			return obj;
		}

		/// <summary>
		/// 機器がインバータ二次側であるかどうかを判定する
		/// </summary>
		/// <returns>インバータ二次側の場合はTrue,それ以外はFalse</returns>
		public virtual bool CheckDeviceOnInverterRoute()
		{
			// The device counts as being on an inverter route when it is an inverter itself, or
			// when any upstream branch reaches an inverter.
			bool retBool = false;

			// ①自機器がInvタイプ
			// ②上流側のいずれかにInvが存在
			if (this.Type == E_DEVICE_TYPES.E_INVERTER ||
				this.GetSrcDevices(E_DEVICE_TYPES.E_INVERTER).Count > 0)
			{
				// ①、②いずれかに該当する場合
				retBool = true;
			}

			return retBool;
		}

		/// <summary>
		/// 未設定定義がチェック可能かどうかを確認する
		/// </summary>
		/// <param name="mainID">機器IDなど大項目で利用可能かどうかの格納ができている、属性情報を含む機器または属性情報の纏まり</param>
		/// <returns>True:確認可能、False：確認を行わない</returns>
		public virtual bool CheckNecessityToCheckedUnsetValue(string mainID)
		{
			// 派生クラスで実装の場合はオーバーライドしてください。
			return true;
		}

		/// <summary>
		/// 属性情報に確定可能な項目が存在するかどうかを判定する
		/// </summary>
		/// <param name="mainID">機器IDなど大項目で利用可能かどうかの格納ができている、属性情報を含む機器または属性情報の纏まり</param>
		/// <returns>True:確定可能項目あり、False：確定不能項目</returns>
		public virtual bool CheckLockableProperty(string mainID)
		{
			// 派生クラスで実装の場合はオーバーライドしてください。
			return false;
		}

		/// <summary>
		/// 属性情報が確定状態かどうかを確認する
		/// </summary>
		/// <param name="mainID">機器IDなど大項目で利用可能かどうかの格納ができている、属性情報を含む機器または属性情報の纏まり</param>
		/// <returns>True:確定状態、False：確定状態ではない</returns>
		public virtual bool CheckLocked(string mainID)
		{
			bool ret = false;

			// This returns false when no property has mainID. A property with a null ID throws
			// here.
			ClsPropertyInfo info = this.Properties.Find(target => target.ID.Equals(mainID));
			if (info != null)
			{
				ret = info.Locked;
			}

			return ret;
		}

		/// <summary>
		/// Gets device source side.
		/// </summary>
		/// <param name="deviceKey">The device key of search instance.</param>
		/// <returns>The instance of ClsDeviceInfo.</returns>
		public virtual ClsDeviceInfo GetSrcDevice(string deviceKey)
		{
			return this.GetSrcDevice(this, this, deviceKey);
		}

		/// <summary>
		/// Gets device destination side.
		/// </summary>
		/// <param name="deviceKey">The device key of search instance.</param>
		/// <returns>The instance of ClsDeviceInfo.</returns>
		public virtual ClsDeviceInfo GetDestDevice(string deviceKey)
		{
			return this.GetDestDevice(this, this, deviceKey);
		}

		/// <summary>
		/// 機器の両端電圧を取得する
		/// </summary>
		/// <returns>機器の両端電圧</returns>
		public virtual string GetSuppliedVoltage()
		{
			string suppliedVoltage = string.Empty;

			return this.GetSuppliedVoltage(this);
		}

		/// <summary>
		/// 属性情報の値を取得する
		/// </summary>
		/// <param name="targetID">属性情報のID</param>
		/// <returns>取得した値</returns>
		protected string GetPropertyValue(string targetID)
		{
			string propertyValue = string.Empty;

			// A missing property reads as an empty string, the same as an empty value.
			ClsPropertyInfo propertyInfo = this.mPropertyList.Find(info => info.ID == targetID);
			if (propertyInfo != null)
			{
				propertyValue = propertyInfo.Value;
			}

			return propertyValue;
		}

		/// <summary>
		/// 値を設定する
		/// </summary>
		/// <param name="targetID">属性情報のID</param>
		/// <param name="value">設定する値</param>
		protected void SetPropertyValue(string targetID, string value)
		{
			// Setting a value for an ID that has no property does nothing, and no error is raised.
			ClsPropertyInfo propertyInfo = this.mPropertyList.Find(info => info.ID == targetID);
			if (propertyInfo != null)
			{
				propertyInfo.Value = value;
			}
		}

		private void Initialize()
		{
			this.Priority = 0;
			// A new GUID gives each device a distinct DeviceKey, which GetSrcDevice and
			// GetDestDevice use for lookup. A clone copies the key, so clone and original share
			// it.
			this.DeviceKey = Guid.NewGuid().ToString();
			this.No = 0;
			this.Priority = 0;
			this.Type = E_DEVICE_TYPES.E_NONE;
			this.SubType = string.Empty;
			this.ShapeID = string.Empty;
			this.ParentModule = null;
			this.DispValue = string.Empty;
			this.DispSelectResult = string.Empty;
			this.DispCalcResult = string.Empty;

			this.DispVoltageDropResult = string.Empty;
			this.DispDroppedVoltage = string.Empty;
			this.DispRouteVoltageDropPercentage = string.Empty;
			this.Impedance = new ClsImpedanceInfo();
			this.ImpedanceIk1 = new ClsImpedanceInfo();
			this.ImpedanceIk1PE = new ClsImpedanceInfo();
			this.LoadCurrent = 0;
			this.LastUpdatePropertyID = string.Empty;
			this.LastUpdatePropertySubID = string.Empty;

			// Both lists are created here, and Clone replaces them, so the list-returning
			// properties never return null.
			this.mAlertList = new List<E_PROPERTY_ALERT_KIND>();
			this.mPropertyList = new List<ClsPropertyInfo>();
		}

		#region GetDeviceID()

		/// <summary>
		/// Gets string DeviceID.
		/// </summary>
		/// <param name="type">The instance of E_DEVICE_TYPES.</param>
		/// <returns>The string of DeviceID.</returns>
		private string GetDeviceID(E_DEVICE_TYPES type)
		{
			string retVal = string.Empty;
			// Inverter and inverter-cable types have no entry here, so their DeviceID is an empty
			// string even though they have ID constants.
			switch (type)
			{
				case E_DEVICE_TYPES.E_LV_CABLE:
					retVal = C_DEVICE_ID_LV_CABLE;
					break;
				case E_DEVICE_TYPES.E_BREAKER:
					retVal = C_DEVICE_ID_BREAKER;
					break;
				case E_DEVICE_TYPES.E_CAPACITOR_BANK:
					retVal = C_DEVICE_ID_CAPACITOR_BANK;
					break;
				case E_DEVICE_TYPES.E_COUPLING:
					retVal = C_DEVICE_ID_COUPLING;
					break;
				case E_DEVICE_TYPES.E_GENERAL_LOAD:
					retVal = C_DEVICE_ID_GENERAL_LOAD;
					break;
				case E_DEVICE_TYPES.E_GENERATOR:
					retVal = C_DEVICE_ID_GENERATOR;
					break;
				case E_DEVICE_TYPES.E_MOTOR:
					retVal = C_DEVICE_ID_MOTOR;
					break;
				case E_DEVICE_TYPES.E_MC:
					retVal = C_DEVICE_ID_MC;
					break;
				case E_DEVICE_TYPES.E_MV_CABLE:
					retVal = C_DEVICE_ID_MV_CABLE;
					break;
				case E_DEVICE_TYPES.E_MV_COMPONENT:
					retVal = C_DEVICE_ID_MV_COMPONENT;
					break;
				case E_DEVICE_TYPES.E_SOURCE:
					retVal = C_DEVICE_ID_SOURCE;
					break;
				case E_DEVICE_TYPES.E_TRANSFORMER:
					retVal = C_DEVICE_ID_TRANSFORMER;
					break;
				case E_DEVICE_TYPES.E_ZERO_IMPEDANCE_CONDUCTOR:
					retVal = C_DEVICE_ID_ZERO_IMPEDANCE_CONDUCTOR;
					break;
				default:
					break;
			}

			return retVal;
		}
		#endregion

		#region GetShortName()

		/// <summary>
		/// Gets string ShortName.
		/// </summary>
		/// <param name="type">The instance of E_DEVICE_TYPES.</param>
		/// <returns>The string of ShortName.</returns>
		private string GetShortName(E_DEVICE_TYPES type)
		{
			string retVal = string.Empty;
			switch (type)
			{
				case E_DEVICE_TYPES.E_LV_CABLE:
					retVal = C_DEVICE_SN_LV_CABLE;
					break;
				case E_DEVICE_TYPES.E_BREAKER:
					retVal = C_DEVICE_SN_BREAKER;
					break;
				case E_DEVICE_TYPES.E_CAPACITOR_BANK:
					retVal = C_DEVICE_SN_CAPACITOR_BANK;
					break;
				case E_DEVICE_TYPES.E_COUPLING:
					retVal = C_DEVICE_SN_COUPLING;
					break;
				case E_DEVICE_TYPES.E_GENERAL_LOAD:
					retVal = C_DEVICE_SN_GENERAL_LOAD;
					break;
				case E_DEVICE_TYPES.E_GENERATOR:
					retVal = C_DEVICE_SN_GENERATOR;
					break;
				case E_DEVICE_TYPES.E_MOTOR:
					retVal = C_DEVICE_SN_MOTOR;
					break;
				case E_DEVICE_TYPES.E_MC:
					retVal = C_DEVICE_SN_MC;
					break;
				case E_DEVICE_TYPES.E_MV_CABLE:
					retVal = C_DEVICE_SN_MV_CABLE;
					break;
				case E_DEVICE_TYPES.E_MV_COMPONENT:
					retVal = C_DEVICE_SN_MV_COMPONENT;
					break;
				case E_DEVICE_TYPES.E_SOURCE:
					retVal = C_DEVICE_SN_SOURCE;
					break;
				case E_DEVICE_TYPES.E_TRANSFORMER:
					retVal = C_DEVICE_SN_TRANSFORMER;
					break;
				case E_DEVICE_TYPES.E_ZERO_IMPEDANCE_CONDUCTOR:
					retVal = C_DEVICE_SN_ZERO_IMPEDANCE_CONDUCTOR;
					break;
				case E_DEVICE_TYPES.E_INV_CABLE:
					retVal = C_DEVICE_SN_INV_CABLE;
					break;
				case E_DEVICE_TYPES.E_INVERTER:
					retVal = C_DEVICE_SN_INVERTER;
					break;
				default:
					break;
			}

			return retVal;
		}
		#endregion

		#region GetSrcDevices()

		/// <summary>
		/// Gets devices source side.
		/// </summary>
		/// <param name="callerDevice">The instance of caller instance.</param>
		/// <param name="targetDevice">The instance of target instance.</param>
		/// <returns>The instance of ClsDeviceInfo List.</returns>
		private List<ClsDeviceInfo> GetSrcDevices(ClsDeviceInfo callerDevice, ClsDeviceInfo targetDevice)
		{
			List<ClsDeviceInfo> devices = new List<ClsDeviceInfo>();
			// Priority doubles as the device's position in its module, counted from 1. Only the
			// first device in a module looks across to other modules; any other device's upstream
			// neighbour is the one whose Priority is one lower.
			if (targetDevice.Priority == 1)
			{
				foreach (ClsModuleInfo curModule in targetDevice.ParentModule.GetSrcModules())
				{
					ClsDeviceInfo devInfo = curModule.GetLastDevice();
					// The caller is skipped so that a walk never steps back onto the device it
					// just came from. A module can list the caller's module as upstream when the
					// link runs both ways.
					if (!callerDevice.Equals(devInfo))
					{
						devices.Add(devInfo);

						ClsLogger.WriteConsole(
							"SrcDevice [{0}][{1}]",
							devInfo.ParentModule.DispName,
							devInfo.DispName);
					}
				}
			}
			else
			{
				// This relies on Priorities in the module running without gaps. If a gap exists,
				// Find returns null and that null is added to the list.
				ClsDeviceInfo info = targetDevice.ParentModule.Devices.Find(value => value.Priority == targetDevice.Priority - 1);
				devices.Add(info);
			}

			return devices;
		}

		/// <summary>
		/// Gets devices source side without CC.
		/// </summary>
		/// <param name="callerDevice">The instance of caller instance.</param>
		/// <param name="targetDevice">The instance of target instance.</param>
		/// <returns>The instance of ClsDeviceInfo List.</returns>
		private List<ClsDeviceInfo> GetSrcDevicesWithoutCC(ClsDeviceInfo callerDevice, ClsDeviceInfo targetDevice)
		{
			List<ClsDeviceInfo> devices = new List<ClsDeviceInfo>();
			if (targetDevice.Priority == 1)
			{
				foreach (ClsModuleInfo curModule in targetDevice.ParentModule.GetSrcModulesWithoutCC())
				{
					ClsDeviceInfo devInfo = curModule.GetLastDevice();
					if (!callerDevice.Equals(devInfo))
					{
						devices.Add(devInfo);

						ClsLogger.WriteConsole(
							"SrcDevice [{0}][{1}]",
							devInfo.ParentModule.DispName,
							devInfo.DispName);
					}
				}
			}
			else
			{
				ClsDeviceInfo info = targetDevice.ParentModule.Devices.Find(value => value.Priority == targetDevice.Priority - 1);
				devices.Add(info);
				ClsLogger.WriteConsole(
					"SrcDevice [{0}][{1}]",
					info.ParentModule.DispName,
					info.DispName);
			}

			return devices;
		}

		/// <summary>
		/// Gets devices source side.
		/// </summary>
		/// <param name="callerDevice">The instance of caller instance.</param>
		/// <param name="targetDevice">The instance of target instance.</param>
		/// <param name="type">The type of search instance.</param>
		/// <returns>The instance of ClsDeviceInfo List.</returns>
		private List<ClsDeviceInfo> GetSrcDevices(ClsDeviceInfo callerDevice, ClsDeviceInfo targetDevice, E_DEVICE_TYPES type)
		{
			List<ClsDeviceInfo> retDevices = new List<ClsDeviceInfo>();
			List<ClsDeviceInfo> devices = new List<ClsDeviceInfo>();

			foreach (ClsDeviceInfo curDevice in this.GetSrcDevices(callerDevice, targetDevice))
			{
				if (curDevice.Type == type)
				{
					retDevices.Add(curDevice);
					ClsLogger.WriteConsole(
						"SrcDevice [{0}][{1}]",
						curDevice.ParentModule.DispName,
						curDevice.DispName);
				}
				else
				{
					// When the neighbour is not the wanted type, the search goes on from that
					// neighbour. The current target is passed as the caller so that the next step
					// ignores it. Each branch ends at the first matching device it meets, so
					// devices of that type further upstream on the same branch are not returned.
					retDevices.AddRange(this.GetSrcDevices(targetDevice, curDevice, type));
				}
			}

			return retDevices;
		}

		/// <summary>
		/// Gets devices source side.
		/// </summary>
		/// <param name="callerDevice">The instance of caller instance.</param>
		/// <param name="targetDevice">The instance of target instance.</param>
		/// <param name="types">The instance of E_DEVICE_TYPES list.</param>
		/// <returns>The instance of ClsDeviceInfo List.</returns>
		private List<ClsDeviceInfo> GetSrcDevices(ClsDeviceInfo callerDevice, ClsDeviceInfo targetDevice, List<E_DEVICE_TYPES> types)
		{
			List<ClsDeviceInfo> retDevices = new List<ClsDeviceInfo>();

			// A null type list gives an empty result rather than an exception.
			if (types == null)
			{
				return retDevices;
			}

			foreach (ClsDeviceInfo curDevice in this.GetSrcDevices(callerDevice, targetDevice))
			{
				if (types.Contains(curDevice.Type))
				{
					retDevices.Add(curDevice);
				}
				else
				{
					// This works the same way as the single-type search. A branch stops at the
					// first device whose type is in the list.
					retDevices.AddRange(this.GetSrcDevices(targetDevice, curDevice, types));
				}
			}

			return retDevices;
		}

		/// <summary>
		/// Gets routes to combine devices source side.
		/// </summary>
		/// <param name="callerDevice">The instance of caller instance.</param>
		/// <param name="targetDevice">The instance of target instance.</param>
		/// <param name="types">The instance of E_DEVICE_TYPES list.</param>
		/// <returns>The instance of ClsDeviceInfo List List.</returns>
		private List<List<ClsDeviceInfo>> GetSrcDevicesRoutes(ClsDeviceInfo callerDevice, ClsDeviceInfo targetDevice, List<E_DEVICE_TYPES> types)
		{
			List<List<ClsDeviceInfo>> retDevicesList = new List<List<ClsDeviceInfo>>();

			if (types == null)
			{
				return retDevicesList;
			}

			// 向かい合う機器の接続情報を取得する
			foreach (ClsDeviceInfo nextDevice in this.GetSrcDevices(callerDevice, targetDevice))
			{
				// Each route is ordered from the starting device outward. For example, a breaker
				// to a cable to a transformer gives [breaker, cable, transformer]. The front
				// insertions in this and every outer call keep that order.
				if (types.Contains(nextDevice.Type))
				{
					List<ClsDeviceInfo> tempDevices = new List<ClsDeviceInfo>();
					tempDevices.Insert(0, nextDevice);
					tempDevices.Insert(0, targetDevice);
					retDevicesList.Add(tempDevices);
				}
				else
				{
					// The recursive call returns routes that begin at the neighbour. The current
					// target is put in front of each of them.
					foreach (List<ClsDeviceInfo> tempDevices in this.GetSrcDevicesRoutes(targetDevice, nextDevice, types))
					{
						tempDevices.Insert(0, targetDevice);
						retDevicesList.Add(tempDevices);
					}
				}
			}

			return retDevicesList;
		}

		/// <summary>
		/// Gets routes to combine devices source side.
		/// </summary>
		/// <param name="callerDevice">The instance of caller instance.</param>
		/// <param name="targetDevice">The instance of target instance.</param>
		/// <returns>The instance of ClsDeviceInfo List List.</returns>
		private List<List<ClsDeviceInfo>> GetSrcDevicesRoutes(ClsDeviceInfo callerDevice, ClsDeviceInfo targetDevice)
		{
			List<List<ClsDeviceInfo>> retDevicesList = new List<List<ClsDeviceInfo>>();

			// 向かい合う機器の接続情報を取得する
			List<ClsDeviceInfo> nextDevicesList = this.GetSrcDevices(callerDevice, targetDevice);
			// A device with nothing upstream ends the route. Every route in the result therefore
			// runs all the way to a device with no further source.
			if (nextDevicesList.Count == 0)
			{
				List<ClsDeviceInfo> tempDevices = new List<ClsDeviceInfo>();
				tempDevices.Insert(0, targetDevice);
				retDevicesList.Add(tempDevices);
			}
			else
			{
				foreach (ClsDeviceInfo nextDevice in nextDevicesList)
				{
					foreach (List<ClsDeviceInfo> tempDevices in this.GetSrcDevicesRoutes(targetDevice, nextDevice))
					{
						tempDevices.Insert(0, targetDevice);
						retDevicesList.Add(tempDevices);
					}
				}
			}

			return retDevicesList;
		}
		#endregion

		#region GetDestDevices()
		/// <summary>
		/// Gets devices destination side.
		/// </summary>
		/// <param name="callerDevice">The instance of caller instance.</param>
		/// <param name="targetDevice">The instance of target instance.</param>
		/// <returns>The instance of ClsDeviceInfo List.</returns>
		private List<ClsDeviceInfo> GetDestDevices(ClsDeviceInfo callerDevice, ClsDeviceInfo targetDevice)
		{
			List<ClsDeviceInfo> devices = new List<ClsDeviceInfo>();
			// A device is the module's last when its Priority equals the Priority of the module's
			// last device. Only that device looks into downstream modules; the others step to
			// Priority + 1.
			if (targetDevice.Priority == targetDevice.ParentModule.GetLastDevice().Priority)
			{
				foreach (ClsModuleInfo curModule in targetDevice.ParentModule.GetDestModules())
				{
					// Each downstream module is entered at its first device. The caller is skipped
					// so that the walk does not come back on itself.
					ClsDeviceInfo devInfo = curModule.GetFirstDevice();
					if (!callerDevice.Equals(devInfo))
					{
						devices.Add(devInfo);
					}
				}
			}
			else
			{
				ClsDeviceInfo info = targetDevice.ParentModule.Devices.Find(value => value.Priority == targetDevice.Priority + 1);
				devices.Add(info);
			}

			return devices;
		}

		/// <summary>
		/// Gets devices destination side without CC.
		/// </summary>
		/// <param name="callerDevice">The instance of caller instance.</param>
		/// <param name="targetDevice">The instance of target instance.</param>
		/// <returns>The instance of ClsDeviceInfo List.</returns>
		private List<ClsDeviceInfo> GetDestDevicesWithoutCC(ClsDeviceInfo callerDevice, ClsDeviceInfo targetDevice)
		{
			List<ClsDeviceInfo> devices = new List<ClsDeviceInfo>();
			if (targetDevice.Priority == targetDevice.ParentModule.GetLastDevice().Priority)
			{
				foreach (ClsModuleInfo curModule in targetDevice.ParentModule.GetDestModulesWithoutCC())
				{
					ClsDeviceInfo devInfo = curModule.GetFirstDevice();
					if (!callerDevice.Equals(devInfo))
					{
						devices.Add(devInfo);

						ClsLogger.WriteConsole(
							"DestDevice [{0}][{1}] -> [{2}][{3}][{4}]",
							callerDevice.ParentModule.DispName,
							callerDevice.DispName,
							devInfo.ParentModule.DispName,
							devInfo.DeviceID,
							devInfo.DispName);
					}
				}
			}
			else
			{
				ClsDeviceInfo info = targetDevice.ParentModule.Devices.Find(value => value.Priority == targetDevice.Priority + 1);
				devices.Add(info);
			}

			return devices;
		}

		/// <summary>
		/// Gets devices destination side.
		/// </summary>
		/// <param name="callerDevice">The instance of caller instance.</param>
		/// <param name="targetDevice">The instance of target instance.</param>
		/// <param name="type">The type of search instance.</param>
		/// <returns>The instance of ClsDeviceInfo List.</returns>
		private List<ClsDeviceInfo> GetDestDevices(ClsDeviceInfo callerDevice, ClsDeviceInfo targetDevice, E_DEVICE_TYPES type)
		{
			List<ClsDeviceInfo> retDevices = new List<ClsDeviceInfo>();
			List<ClsDeviceInfo> devices = new List<ClsDeviceInfo>();

			foreach (ClsDeviceInfo curDevice in this.GetDestDevices(callerDevice, targetDevice))
			{
				if (curDevice.Type == type)
				{
					retDevices.Add(curDevice);
					ClsLogger.WriteConsole(
						"GetDestDevices(Type:{0}) [{1}][{2}] -> [{3}][{4}][{5}]",
						type.GetType().ToString(),
						callerDevice.ParentModule.DispName,
						callerDevice.DispName,
						curDevice.ParentModule.DispName,
						curDevice.DeviceID,
						curDevice.DispName);
				}
				else
				{
					// A branch stops at the first device of the requested type. Devices of that
					// type beyond it on the same branch are not returned.
					retDevices.AddRange(this.GetDestDevices(targetDevice, curDevice, type));
				}
			}

			return retDevices;
		}

		/// <summary>
		/// Gets devices destination side.
		/// </summary>
		/// <param name="callerDevice">The instance of caller instance.</param>
		/// <param name="targetDevice">The instance of target instance.</param>
		/// <param name="types">The instance of E_DEVICE_TYPES list.</param>
		/// <returns>The instance of ClsDeviceInfo List.</returns>
		private List<ClsDeviceInfo> GetDestDevices(ClsDeviceInfo callerDevice, ClsDeviceInfo targetDevice, List<E_DEVICE_TYPES> types)
		{
			List<ClsDeviceInfo> retDevices = new List<ClsDeviceInfo>();

			if (types == null)
			{
				return retDevices;
			}

			foreach (ClsDeviceInfo curDevice in this.GetDestDevices(callerDevice, targetDevice))
			{
				if (types.Contains(curDevice.Type))
				{
					retDevices.Add(curDevice);
				}
				else
				{
					retDevices.AddRange(this.GetDestDevices(targetDevice, curDevice, types));
				}
			}

			return retDevices;
		}

		/// <summary>
		/// Gets routes to combine devices destination side.
		/// </summary>
		/// <param name="callerDevice">The instance of caller instance.</param>
		/// <param name="targetDevice">The instance of target instance.</param>
		/// <param name="type">The type of search instance.</param>
		/// <returns>The instance of ClsDeviceInfo List List.</returns>
		private List<List<ClsDeviceInfo>> GetDestDevicesRoutes(ClsDeviceInfo callerDevice, ClsDeviceInfo targetDevice, E_DEVICE_TYPES type)
		{
			List<List<ClsDeviceInfo>> retDevicesList = new List<List<ClsDeviceInfo>>();

			// 向かい合う機器を取得する
			foreach (ClsDeviceInfo nextDevice in this.GetDestDevices(callerDevice, targetDevice))
			{
				// A route ends at the first device of the requested type. A branch that never
				// meets that type adds no route at all.
				if (nextDevice.Type == type)
				{
					List<ClsDeviceInfo> tempDevices = new List<ClsDeviceInfo>();
					tempDevices.Insert(0, nextDevice);
					tempDevices.Insert(0, targetDevice);
					retDevicesList.Add(tempDevices);
				}
				else
				{
					// 接続先にルートの種類の機器がなければ、その機器に接続されている機器を探す
					foreach (List<ClsDeviceInfo> tempDevices in this.GetDestDevicesRoutes(targetDevice, nextDevice, type))
					{
						tempDevices.Insert(0, targetDevice);
						retDevicesList.Add(tempDevices);
					}
				}
			}

			return retDevicesList;
		}

		/// <summary>
		/// Gets routes to combine devices destination side.
		/// </summary>
		/// <param name="callerDevice">The instance of caller instance.</param>
		/// <param name="targetDevice">The instance of target instance.</param>
		/// <returns>The instance of ClsDeviceInfo List List.</returns>
		private List<List<ClsDeviceInfo>> GetDestDevicesRoutes(ClsDeviceInfo callerDevice, ClsDeviceInfo targetDevice)
		{
			List<List<ClsDeviceInfo>> retDevicesList = new List<List<ClsDeviceInfo>>();

			// 向かい合う機器を取得する
			List<ClsDeviceInfo> nextDevicesList = this.GetDestDevices(callerDevice, targetDevice);
			// A device with no downstream neighbour ends the route, so each route runs to a final
			// load or open end.
			if (nextDevicesList.Count == 0)
			{
				List<ClsDeviceInfo> tempDevices = new List<ClsDeviceInfo>();
				tempDevices.Insert(0, targetDevice);
				retDevicesList.Add(tempDevices);
			}
			else
			{
				foreach (ClsDeviceInfo nextDevice in nextDevicesList)
				{
					foreach (List<ClsDeviceInfo> tempDevices in this.GetDestDevicesRoutes(targetDevice, nextDevice))
					{
						tempDevices.Insert(0, targetDevice);
						retDevicesList.Add(tempDevices);
					}
				}
			}

			return retDevicesList;
		}

		#endregion

		/// <summary>
		/// システム接地種別と極数から三相短絡電流のチェックが必要かどうか判定する
		/// </summary>
		/// <param name="systemEarthingType">システム接地種別</param>
		/// <param name="poles">素子極数</param>
		/// <returns>True:三相短絡電流追加必要,False:必要なし</returns>
		protected bool HasIk3WithEarthingTypeAndPoles(string systemEarthingType, string poles)
		{
			bool retVal = false;

			// Both arguments are code strings. Any earthing type outside "0" to "3" gives false. A
			// null poles value throws when a listed earthing type is matched.
			switch (systemEarthingType)
			{
				case "0":
					if (poles.Equals("0") || poles.Equals("1"))
					{
						retVal = true;
					}

					break;
				// Under solid earthing, only pole code "1" needs the three-phase check. Code "0"
				// does not, unlike earthing types "0" and "2".
				case "1":   // Solid
					if (poles.Equals("1"))
					{
						retVal = true;
					}

					break;
				case "2":   // Free
					if (poles.Equals("0") || poles.Equals("1"))
					{
						retVal = true;
					}

					break;
				case "3":   // Resistor
					if (poles.Equals("1"))
					{
						retVal = true;
					}

					break;
				default:
					break;
			}

			return retVal;
		}

		/// <summary>
		/// システム接地種別と極数から二相短絡電流のチェックが必要かどうか判定する
		/// </summary>
		/// <param name="systemEarthingType">システム接地種別</param>
		/// <param name="poles">素子極数</param>
		/// <returns>True:二相短絡電流追加必要,False:必要なし</returns>
		protected bool HasIk2ByEarthingTypeAndPoles(string systemEarthingType, string poles)
		{
			bool retVal = false;

			switch (systemEarthingType)
			{
				// Every listed earthing type gives the same answer: only pole code "2" needs the
				// two-phase check.
				case "0":
					if (poles.Equals("2"))
					{
						retVal = true;
					}

					break;
				case "1":
					if (poles.Equals("2"))
					{
						retVal = true;
					}

					break;
				case "2":
					if (poles.Equals("2"))
					{
						retVal = true;
					}

					break;
				case "3":
					if (poles.Equals("2"))
					{
						retVal = true;
					}

					break;
				default:
					break;
			}

			return retVal;
		}

		/// <summary>
		/// システム接地種別と極数から一線地絡電流のチェックが必要かどうか判定する
		/// </summary>
		/// <param name="systemEarthingType">システム接地種別</param>
		/// <param name="poles">素子極数</param>
		/// <returns>True:一線地絡対地電流追加必要,False:必要なし</returns>
		protected bool HasIk1ByEarthingTypeAndPoles(string systemEarthingType, string poles)
		{
			bool retVal = false;

			switch (systemEarthingType)
			{
				case "0":
					if (poles.Equals("0") || poles.Equals("3"))
					{
						retVal = true;
					}

					break;
				case "2":   // Free
					if (poles.Equals("0") || poles.Equals("3"))
					{
						retVal = true;
					}

					break;
				// Resistor earthing falls through to default, so it never needs the line-to-earth
				// check. Solid earthing, "1", has no case here and so never needs it either.
				case "3":   // Resistor
				default:
					break;
			}

			return retVal;
		}

		/// <summary>
		/// システム接地種別と極数から一線地絡対地電流のチェックが必要かどうか判定する
		/// </summary>
		/// <param name="systemEarthingType">システム接地種別</param>
		/// <param name="poles">素子極数</param>
		/// <returns>True:一線地絡対地PE電流追加必要,False:必要なし</returns>
		protected bool HasIk1PEByEarthingTypeAndPoles(string systemEarthingType, string poles)
		{
			bool retVal = false;

			switch (systemEarthingType)
			{
				// Under earthing type "0", every pole code from "0" to "3" needs the PE check.
				// Under solid earthing only pole code "1" does.
				case "0":
					if (poles.Equals("0") || poles.Equals("1") || poles.Equals("2") || poles.Equals("3"))
					{
						retVal = true;
					}

					break;
				case "1":   // Solid
					if (poles.Equals("1"))
					{
						retVal = true;
					}

					break;
				case "2":   // Free
				case "3":   // Resistor
				default:
					break;
			}

			return retVal;
		}

		/// <summary>
		/// Gets device source side.
		/// </summary>
		/// <param name="callerDevice">The instance of caller instance.</param>
		/// <param name="targetDevice">The instance of target instance.</param>
		/// <param name="deviceKey">The device key of search instance.</param>
		/// <returns>The instance of ClsDeviceInfo.</returns>
		private ClsDeviceInfo GetSrcDevice(ClsDeviceInfo callerDevice, ClsDeviceInfo targetDevice, string deviceKey)
		{
			ClsDeviceInfo retDevice = null;
			if (string.IsNullOrEmpty(deviceKey))
			{
				return retDevice;
			}

			foreach (ClsDeviceInfo curDevice in this.GetSrcDevices(callerDevice, targetDevice))
			{
				// Null entries, which can come from a gap in Priority numbering, are skipped here.
				if (curDevice != null)
				{
					// The first match found in depth-first order is returned, and the loop breaks
					// as soon as any branch yields a result.
					if (curDevice.DeviceKey.Equals(deviceKey))
					{
						retDevice = curDevice;
					}
					else
					{
						retDevice = this.GetSrcDevice(targetDevice, curDevice, deviceKey);
					}

					if (retDevice != null)
					{
						break;
					}
				}
			}

			return retDevice;
		}

		/// <summary>
		/// Gets device destination side.
		/// </summary>
		/// <param name="callerDevice">The instance of caller instance.</param>
		/// <param name="targetDevice">The instance of target instance.</param>
		/// <param name="deviceKey">The device key of search instance.</param>
		/// <returns>The instance of ClsDeviceInfo.</returns>
		private ClsDeviceInfo GetDestDevice(ClsDeviceInfo callerDevice, ClsDeviceInfo targetDevice, string deviceKey)
		{
			ClsDeviceInfo retDevice = null;
			if (string.IsNullOrEmpty(deviceKey))
			{
				return retDevice;
			}

			foreach (ClsDeviceInfo curDevice in this.GetDestDevices(callerDevice, targetDevice))
			{
				if (curDevice != null)
				{
					if (curDevice.DeviceKey.Equals(deviceKey))
					{
						retDevice = curDevice;
					}
					else
					{
						retDevice = this.GetDestDevice(targetDevice, curDevice, deviceKey);
					}

					if (retDevice != null)
					{
						break;
					}
				}
			}

			return retDevice;
		}

		/// <summary>
		/// 機器の両端電圧を取得する
		/// </summary>
		/// <param name="callerDevice">自分自身の機器</param>
		/// <returns>機器の両端電圧</returns>
		private string GetSuppliedVoltage(ClsDeviceInfo callerDevice)
		{
			string suppliedVoltage = string.Empty;
			ClsDeviceInfo srcDevice = null;

			// ①GEN提供系統
			E_MODULE_TYPES moduleType = callerDevice.ParentModule.Type;
			// Inside a generator module only generators are looked for upstream. Transformers and
			// sources between this device and a generator are passed over.
			if (moduleType == E_MODULE_TYPES.E_GENERATOR)
			{
				// ②GENが提供系統
				// ソース機器がG
				srcDevice = callerDevice.GetSrcDevices(E_DEVICE_TYPES.E_GENERATOR).FirstOrDefault();
				// If no upstream device of the generator type is a ClsGeneratorInfo, the result
				// stays an empty string.
				if (srcDevice is ClsGeneratorInfo)
				{
					suppliedVoltage = (srcDevice as ClsGeneratorInfo).Voltage;
				}
			}
			else
			{
				// ソース機器がTrn、S/S、G
				srcDevice = callerDevice.GetSrcDevices(new List<E_DEVICE_TYPES> { E_DEVICE_TYPES.E_TRANSFORMER, E_DEVICE_TYPES.E_SOURCE, E_DEVICE_TYPES.E_GENERATOR }).FirstOrDefault();
				if (srcDevice is ClsTransformerInfo)
				{
					// ③Trn（二次側を採用）
					suppliedVoltage = (srcDevice as ClsTransformerInfo).SecondaryVoltage;
				}
				else if (srcDevice is ClsGeneratorInfo)
				{
					// ④Gen（発電機定格 O/P 電圧を採用）
					suppliedVoltage = (srcDevice as ClsGeneratorInfo).Voltage;
				}
				else if (srcDevice is ClsSourceInfo)
				{
					// ⑤S/S
					suppliedVoltage = (srcDevice as ClsSourceInfo).Voltage;
				}
			}

			// An empty string means no supplying transformer, generator or source was found.
			return suppliedVoltage;
		}
		#endregion
	}
}
