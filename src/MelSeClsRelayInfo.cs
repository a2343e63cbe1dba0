/*
 * Defines four relay parameter sets and one holder for cable installation settings. Each relay
 * class derives from ClsRelayInfo. Its constructor replaces the inherited Properties list with a
 * new one and registers one ClsCharacteristicCurvePropertyInfo for each E_CHART_PARAMETER_TYPES_ID
 * it supports. Its string properties then read and write those entries by id through the inherited
 * GetPropertyValue and UpdatePropertyValue. The relay classes differ in which ids they register,
 * and ClsRelayInfoForWSV can also add its INST_IR14 entry when it is missing.
 * ClsCableInstSettingInfo is a plain set of string settings that all start empty.
 */
using System;
using System.Collections.Generic;

namespace TelroVia
{
    /// <summary>
    /// 継電器情報クラス
    /// </summary>
    [Serializable()]
    public class ClsRelayInfoForWF : ClsRelayInfo
    {
        #region プロパティ
        /// <summary>
        /// Each property here is a string view of one entry in the inherited Properties list,
        /// selected by its E_CHART_PARAMETER_TYPES_ID. The getter reads through GetPropertyValue
        /// and the setter writes through UpdatePropertyValue, so this class holds no value in a
        /// field of its own. The id used by a property must be one that Initialize registers;
        /// otherwise the property points at an id this instance has no entry for.
        /// </summary>
        public string In// 入力値
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IN); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IN, value); }
        }
        /// <summary>
        /// Ir uses its own id, E_IR. This class and ClsRelayInfoForWS register that id, but
        /// ClsRelayInfoForWWS and ClsRelayInfoForWSV neither register it nor expose an Ir property.
        /// </summary>
        public string Ir// 動作値
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IR); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IR, value); }
        }
        /// <summary>
        /// Of the four relay classes in this file, only this one registers E_AL and exposes Al.
        /// Moving this property to another class also needs a matching CreateAlInfo call there.
        /// </summary>
        public string Al// α
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_AL); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_AL, value); }
        }
        public string Tl// T
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TL); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TL, value); }
        }
        public string Isd// 短限時要素
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_ISD); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_ISD, value); }
        }
        /// <summary>
        /// I2t and Tsd are registered by all four relay classes, each under its own id, so each is
        /// stored as a separate entry in Properties.
        /// </summary>
        public string I2t// I2T
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_I2T); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_I2T, value); }
        }
        public string Tsd//TSD
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TSD); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TSD, value); }
        }
        public string InstMcr//インスタンス
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR, value); }
        }
        public string Ii// Ⅱ
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_II); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_II, value); }
        }
        #endregion



        /// <summary>
        /// The constructor only calls Initialize, so each new instance starts with the same nine
        /// entries. Their starting values are whatever the ClsCharacteristicCurvePropertyInfo
        /// constructor gives them.
        /// </summary>
        public ClsRelayInfoForWF()
        {
            Initialize();
        }

        /// <summary>
        /// Properties is assigned a new list before anything is added. That way the AddProperty
        /// calls build the full set from nothing instead of adding to a list the base class may
        /// already hold. For the same reason, calling Initialize again would discard every value
        /// already set. The entries are registered in this order: In, Ir, Al, Tl, Isd, I2t, Tsd,
        /// InstMcr, Ii.
        /// </summary>
        private void Initialize()
        {
            this.Properties = new List<ClsCharacteristicCurvePropertyInfo>();
            this.CreateInInfo();
            this.CreateIrInfo();
            this.CreateAlInfo();
            this.CreateTLInfo();
            this.CreateISDInfo();
            this.CreateI2TInfo();
            this.CreateTSDInfo();
            this.CreateInstMcrInfo();
            this.CreateIiInfo();
        }
        /// <summary>
        /// Each Create…Info method builds one entry for a single id and passes it to AddProperty.
        /// The methods differ only in that id, and Initialize calls each of them once.
        /// </summary>
        private void CreateInInfo()
        {
            // The id given to the constructor is what links this entry to the In property's getter
            // and setter.
            ClsCharacteristicCurvePropertyInfo in_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_IN);
            this.AddProperty(in_info);
        }
        private void CreateIrInfo()
        {
            ClsCharacteristicCurvePropertyInfo ir_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_IR);
            this.AddProperty(ir_info);
        }
        private void CreateAlInfo()
        {
            ClsCharacteristicCurvePropertyInfo al_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_AL);
            this.AddProperty(al_info);
        }
        private void CreateTLInfo()
        {
            ClsCharacteristicCurvePropertyInfo tl_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_TL);
            this.AddProperty(tl_info);
        }
        private void CreateISDInfo()
        {
            ClsCharacteristicCurvePropertyInfo isd_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_ISD);
            this.AddProperty(isd_info);
        }
        private void CreateI2TInfo()
        {
            ClsCharacteristicCurvePropertyInfo i2t_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_I2T);
            this.AddProperty(i2t_info);
        }
        private void CreateTSDInfo()
        {
            ClsCharacteristicCurvePropertyInfo tsd_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_TSD);
            this.AddProperty(tsd_info);
        }
        private void CreateInstMcrInfo()
        {
            ClsCharacteristicCurvePropertyInfo instmcr_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR);
            this.AddProperty(instmcr_info);
        }
        private void CreateIiInfo()
        {
            ClsCharacteristicCurvePropertyInfo ii_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_II);
            this.AddProperty(ii_info);
        }
    }
    /// <summary>
    /// Follows the same pattern as ClsRelayInfoForWF but registers seven ids. It has no Ir or Al
    /// property and creates neither entry.
    /// </summary>
    [Serializable()]
    public class ClsRelayInfoForWWS : ClsRelayInfo
    {
        #region プロパティ
        /// <summary>
        /// As in the other relay classes, this accessor forwards to the inherited get and update
        /// methods. It uses the id named by its constant, so the property name and the stored entry
        /// are tied only through that id.
        /// </summary>
        public string In// 入力値
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IN); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IN, value); }
        }
        public string Tl// T
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TL); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TL, value); }
        }
        public string Isd// 短限時要素
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_ISD); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_ISD, value); }
        }
        public string I2t// I2T
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_I2T); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_I2T, value); }
        }
        public string Tsd//TSD
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TSD); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TSD, value); }
        }
        public string InstMcr//インスタンス
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR, value); }
        }
        public string Ii// Ⅱ
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_II); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_II, value); }
        }
        #endregion



        /// <summary>
        /// The constructor runs Initialize, so every instance built this way has exactly the seven
        /// entries below.
        /// </summary>
        public ClsRelayInfoForWWS()
        {
            Initialize();
        }

        /// <summary>
        /// Registers In, Tl, Isd, I2t, Tsd, InstMcr and Ii, in that order, into a newly assigned
        /// list. A property added to this class without a matching Create call here would point at
        /// an id the instance never registered.
        /// </summary>
        private void Initialize()
        {
            this.Properties = new List<ClsCharacteristicCurvePropertyInfo>();
            this.CreateInInfo();
            this.CreateTLInfo();
            this.CreateISDInfo();
            this.CreateI2TInfo();
            this.CreateTSDInfo();
            this.CreateInstMcrInfo();
            this.CreateIiInfo();
        }
        /// <summary>
        /// Each of these private Create methods adds one entry for one id. Initialize calls each of
        /// them exactly once.
        /// </summary>
        private void CreateInInfo()
        {
            ClsCharacteristicCurvePropertyInfo in_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_IN);
            this.AddProperty(in_info);
        }
        private void CreateTLInfo()
        {
            ClsCharacteristicCurvePropertyInfo tl_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_TL);
            this.AddProperty(tl_info);
        }
        private void CreateISDInfo()
        {
            ClsCharacteristicCurvePropertyInfo isd_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_ISD);
            this.AddProperty(isd_info);
        }
        private void CreateI2TInfo()
        {
            ClsCharacteristicCurvePropertyInfo i2t_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_I2T);
            this.AddProperty(i2t_info);
        }
        private void CreateTSDInfo()
        {
            ClsCharacteristicCurvePropertyInfo tsd_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_TSD);
            this.AddProperty(tsd_info);
        }
        private void CreateInstMcrInfo()
        {
            ClsCharacteristicCurvePropertyInfo instmcr_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR);
            this.AddProperty(instmcr_info);
        }
        private void CreateIiInfo()
        {
            ClsCharacteristicCurvePropertyInfo ii_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_II);
            this.AddProperty(ii_info);
        }
    }

    /// <summary>
    /// Follows the same pattern as ClsRelayInfoForWWS and adds two ids. E_I6T is registered right
    /// after In. E_INST_IR14 is also registered by the constructor, but its accessors create the
    /// entry again if it is missing.
    /// </summary>
    [Serializable()]
    public class ClsRelayInfoForWSV : ClsRelayInfo
    {
        #region プロパティ
        public string In// 入力値
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IN); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IN, value); }
        }
        /// <summary>
        /// I6t is the only property in this file that reads or writes E_I6T, and it is registered
        /// only by this class.
        /// </summary>
        public string I6t//I6T
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_I6T); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_I6T, value); }
        }
        public string Tl// T
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TL); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TL, value); }
        }
        public string Isd// 短限時要素
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_ISD); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_ISD, value); }
        }
        public string I2t// I2T
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_I2T); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_I2T, value); }
        }
        public string Tsd//TSD
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TSD); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TSD, value); }
        }
        public string InstMcr//インスタンス
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR, value); }
        }
        public string Ii// Ⅱ
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_II); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_II, value); }
        }
        /// <summary>
        /// InstIr14 is the only property in this file that checks whether its entry exists before
        /// using it. The constructor registers the entry, so the guarded branch runs only when
        /// Properties holds a list without it. This can happen after Properties is reassigned, or
        /// when an instance is deserialized, which does not run the constructor.
        /// </summary>
        public string InstIr14
        {
            get 
            {
                //プロパティ未登録の時対応
                if (base.GetProperty(E_CHART_PARAMETER_TYPES_ID.E_INST_IR14) == null)
                {
                    // When GetProperty returns null, the entry is created and given "0". A read on
                    // such an instance then returns "0" instead of depending on how
                    // GetPropertyValue treats an id it cannot find.
                    this.CreateInstIr14Info();
                    UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_IR14, "0");
                }
                // After the guard, this read goes to the entry that either already existed or was
                // just created and set to "0".
                return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_IR14); 
            }
            set 
            {
                //プロパティ未登録の時対応
                if (base.GetProperty(E_CHART_PARAMETER_TYPES_ID.E_INST_IR14) == null)
                {
                    // The setter uses the same guard, so assigning InstIr14 on an instance without
                    // the entry first adds the entry instead of writing to a missing id. The "0"
                    // placed here is overwritten by value in the next update, so the stored result
                    // is value.
                    this.CreateInstIr14Info();
                    UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_IR14, "0");
                }
                UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_IR14, value); 
            }     
        }
        #endregion


        /// <summary>
        /// The constructor runs Initialize. Because that includes INST_IR14, a freshly built
        /// instance has the entry and does not need the guard in InstIr14.
        /// </summary>
        public ClsRelayInfoForWSV()
        {
            Initialize();
        }

        /// <summary>
        /// Registers nine entries in this order: In, I6t, Tl, Isd, I2t, Tsd, InstMcr, Ii, InstIr14.
        /// The new list assigned first discards any entries held before, including an InstIr14
        /// value.
        /// </summary>
        private void Initialize()
        {
            this.Properties = new List<ClsCharacteristicCurvePropertyInfo>();
            this.CreateInInfo();
            this.CreateI6TInfo();
            this.CreateTLInfo();
            this.CreateISDInfo();
            this.CreateI2TInfo();
            this.CreateTSDInfo();
            this.CreateInstMcrInfo();
            this.CreateIiInfo();
            this.CreateInstIr14Info();
        }
        private void CreateInInfo()
        {
            ClsCharacteristicCurvePropertyInfo in_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_IN);
            this.AddProperty(in_info);
        }
        /// <summary>
        /// Adds the E_I6T entry that the I6t property reads and writes. Initialize calls it second,
        /// right after In.
        /// </summary>
        private void CreateI6TInfo()
        {
            ClsCharacteristicCurvePropertyInfo i6t_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_I6T);
            this.AddProperty(i6t_info);
        }
        private void CreateTLInfo()
        {
            ClsCharacteristicCurvePropertyInfo tl_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_TL);
            this.AddProperty(tl_info);
        }
        private void CreateISDInfo()
        {
            ClsCharacteristicCurvePropertyInfo isd_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_ISD);
            this.AddProperty(isd_info);
        }
        private void CreateI2TInfo()
        {
            ClsCharacteristicCurvePropertyInfo i2t_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_I2T);
            this.AddProperty(i2t_info);
        }
        private void CreateTSDInfo()
        {
            ClsCharacteristicCurvePropertyInfo tsd_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_TSD);
            this.AddProperty(tsd_info);
        }
        private void CreateInstMcrInfo()
        {
            ClsCharacteristicCurvePropertyInfo instmcr_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR);
            this.AddProperty(instmcr_info);
        }
        private void CreateIiInfo()
        {
            ClsCharacteristicCurvePropertyInfo ii_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_II);
            this.AddProperty(ii_info);
        }
        /// <summary>
        /// Called from Initialize and from both accessors of InstIr14. The accessors call it only
        /// after GetProperty reports the id missing, so they do not add a second entry for an id
        /// that is already present.
        /// </summary>
        private void CreateInstIr14Info()
        {
            ClsCharacteristicCurvePropertyInfo instir14_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_INST_IR14);
            this.AddProperty(instir14_info);
        }
    }

    /// <summary>
    /// Follows the same pattern with nine ids. It matches ClsRelayInfoForWF except that Iu takes
    /// the place of Al.
    /// </summary>
    [Serializable()]
    public class ClsRelayInfoForWS : ClsRelayInfo
    {
        #region プロパティ
        public string In// 入力値
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IN); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IN, value); }
        }
        public string Ir// 動作値
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IR); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IR, value); }
        }
        /// <summary>
        /// Iu carries the same trailing note as Ir but uses its own id, E_IU. The two are kept as
        /// separate entries in Properties.
        /// </summary>
        public string Iu// 動作値
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IU); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IU, value); }
        }
        public string Tl// T
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TL); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TL, value); }
        }
        public string Isd// 短限時要素
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_ISD); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_ISD, value); }
        }
        public string I2t// I2T
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_I2T); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_I2T, value); }
        }
        public string Tsd//TSD
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TSD); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TSD, value); }
        }
        public string InstMcr//インスタンス
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR, value); }
        }
        public string Ii// Ⅱ
        {
            get { return GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_II); }
            set { UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_II, value); }
        }
        #endregion


        /// <summary>
        /// The constructor runs Initialize, so each instance starts with the nine entries listed
        /// there.
        /// </summary>
        public ClsRelayInfoForWS()
        {
            Initialize();
        }

        /// <summary>
        /// Registers In, Ir, Iu, Tl, Isd, I2t, Tsd, InstMcr and Ii, in that order, into a newly
        /// assigned list. Calling Initialize again would reset every entry.
        /// </summary>
        private void Initialize()
        {
            this.Properties = new List<ClsCharacteristicCurvePropertyInfo>();
            this.CreateInInfo();
            this.CreateIrInfo();
            this.CreateIuInfo();
            this.CreateTLInfo();
            this.CreateISDInfo();
            this.CreateI2TInfo();
            this.CreateTSDInfo();
            this.CreateInstMcrInfo();
            this.CreateIiInfo();
        }
        private void CreateInInfo()
        {
            ClsCharacteristicCurvePropertyInfo in_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_IN);
            this.AddProperty(in_info);
        }
        private void CreateIrInfo()
        {
            ClsCharacteristicCurvePropertyInfo ir_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_IR);
            this.AddProperty(ir_info);
        }
        /// <summary>
        /// In this file, E_IU is registered only here, so only ClsRelayInfoForWS exposes that
        /// value.
        /// </summary>
        private void CreateIuInfo()
        {
            ClsCharacteristicCurvePropertyInfo iu_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_IU);
            this.AddProperty(iu_info);
        }
        private void CreateTLInfo()
        {
            ClsCharacteristicCurvePropertyInfo tl_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_TL);
            this.AddProperty(tl_info);
        }
        private void CreateISDInfo()
        {
            ClsCharacteristicCurvePropertyInfo isd_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_ISD);
            this.AddProperty(isd_info);
        }
        private void CreateI2TInfo()
        {
            ClsCharacteristicCurvePropertyInfo i2t_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_I2T);
            this.AddProperty(i2t_info);
        }
        private void CreateTSDInfo()
        {
            ClsCharacteristicCurvePropertyInfo tsd_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_TSD);
            this.AddProperty(tsd_info);
        }
        private void CreateInstMcrInfo()
        {
            ClsCharacteristicCurvePropertyInfo instmcr_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR);
            this.AddProperty(instmcr_info);
        }
        private void CreateIiInfo()
        {
            ClsCharacteristicCurvePropertyInfo ii_info = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_II);
            this.AddProperty(ii_info);
        }
    }
    //add-start2014/04/02 ケーブルダクト付加機能
    /// <summary>
    ///  ケーブル配設情報保持クラス
    /// </summary>
    public class ClsCableInstSettingInfo
    {
        #region プロパティ

        /// <summary>
        /// Every setting is stored as a string, the counts included. Nothing in this class parses
        /// or checks them, so code that turns CoreCount, TrayCount or Circuits into numbers must
        /// handle empty or non-numeric text itself.
        /// </summary>
        public string CoreCount { get; set; }//ケーブルの心線数
        /// <summary>
        /// The ID properties hold identifiers as plain strings. This class does not check them
        /// against any list, and setting one does not change the others.
        /// </summary>
        public string SituationId { get; set; }//施工状態ID
        public string InstallationId { get; set; }//施工方法ID
        public string SubInstallationId { get; set; }//組合せID
        public string LayoutId { get; set; }//布設方法ID
        public string SubLayoutId { get; set; }//布設サブ
        /// <summary>
        /// TrayCount and Circuits are independent strings. This class does not check that they are
        /// consistent with LayoutId or with each other.
        /// </summary>
        public string TrayCount { get; set; }//段数の設定
        public string Circuits { get; set; }//回路数の設定
        /// <summary>
        /// InstallationNo, ItemNo, ReferenceNo and ImageName are plain text values with no link to
        /// the ID properties inside this class.
        /// </summary>
        public string InstallationNo { get; set; }//施工方法NO        
        public string ItemNo { get; set; }//項目NO
        public string ReferenceNo { get; set; }//参考図NO
        public string ImageName { get; set; }//参考図名
        //改修2015/01/16 表4.2.2-1 許容電流には温度対応係数を乗算する項目を追加 --->
        public string Temperature { get; set; }//周囲温度
        //<---
        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsCableInstSettingInfo()
        {
            // The constructor sets every property, Temperature included, to string.Empty. A new
            // instance therefore has no null values, and callers can test whether a setting is
            // still unset by comparing it with an empty string.
            this.CoreCount = string.Empty;
            this.SituationId = string.Empty;
            this.InstallationId = string.Empty;
            this.SubInstallationId = string.Empty;
            this.LayoutId = string.Empty;
            this.SubLayoutId = string.Empty;
            this.TrayCount = string.Empty;
            this.Circuits = string.Empty;
            this.InstallationNo = string.Empty;
            this.ItemNo = string.Empty;
            this.ReferenceNo = string.Empty;
            this.ImageName = string.Empty;
            //改修2015/01/16 表4.2.2-1 許容電流には温度対応係数を乗算する項目を追加 --->
            this.Temperature = string.Empty;
            //<---
        }
    }
    //add-end 2014/04/02 ケーブルダクト付加機能
}
