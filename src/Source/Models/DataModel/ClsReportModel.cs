/*
 * Gathers the data of one electrical network project as ready-to-print text in in-memory
 * DataTables, then writes it into Word reports built from templates through the IWordObject held
 * in mWord. Callers first set the string properties and call the Add methods. Each Add method
 * fills one row, numbers it where its table has a SequenceNumber column, and adds units to the
 * values. CreateFullReport, CreateShortCircuitReport or CreateCurveReport then opens a template,
 * replaces %...% placeholders, copies the relevant tables row by row into bookmarked Word tables,
 * and saves. Nothing here clears the tables, so their rows stay available for later reports from
 * the same instance.
 */
using System;
using System.Linq;
using System.Data;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// 計算結果レポートモデルクラス
    /// </summary>
    public class ClsReportModel : IDisposable
    {
        #region テーブル 列名定数

        /// <summary>
        /// Ref.No
        /// </summary>
        private const string C_COLUMN_NAME_REFNO                    = "RefNo";
        /// <summary>
        /// 定格容量
        /// </summary>
        private const string C_COLUMN_NAME_CAPACITY                 = "Capacity";
        /// <summary>
        /// 一次(1時側) 公称電圧
        /// </summary>
        private const string C_COLUMN_NAME_PRIMARY_VOLTAGE          = "PrimaryVoltage";
        /// <summary>
        /// 二次(2時側) 公称電圧
        /// </summary>
        private const string C_COLUMN_NAME_SECONDARY_VOLTAGE        = "SecondaryVoltage";
        /// <summary>
        /// 接地方式
        /// </summary>
        private const string C_COLUMN_NAME_EARTHING_TYPE            = "EarthingType";
        /// <summary>
        /// 公称電圧(P/Q)
        /// </summary>
        private const string C_COLUMN_NAME_VOLTAGE                  = "Voltage";
        /// <summary>
        /// 負荷電流
        /// </summary>
        private const string C_COLUMN_NAME_LOAD_CURRENT             = "LoadCurrent";
        /// <summary>
        /// 出力
        /// </summary>
        private const string C_COLUMN_NAME_POWER_OUTPUT             = "PowerOutput";
        /// <summary>
        /// 力率
        /// </summary>
        private const string C_COLUMN_NAME_POWER_FACTOR             = "PowerFactor";
        /// <summary>
        /// 始動方式
        /// </summary>
        private const string C_COLUMN_NAME_STARTING_TYPE            = "StartingType";
        /// <summary>
        /// 型式名称
        /// </summary>
        private const string C_COLUMN_NAME_MODEL_NAME               = "ModelName";
        /// <summary>
        /// 定格電流
        /// </summary>
        private const string C_COLUMN_NAME_RATED_CURRENT            = "RatedCurrent";
        /// <summary>
        /// 極数
        /// </summary>
        private const string C_COLUMN_NAME_NUMBER_OF_POLES          = "NumberOfPoles";
        /// <summary>
        /// 調整レンジ
        /// </summary>
        private const string C_COLUMN_NAME_AVAILABLE_ADJUSTMENT     = "AvailableAdjustment";
        /// <summary>
        /// サーマルリレー
        /// </summary>
        private const string C_COLUMN_NAME_THERMAL_RELAY            = "ThermalRelay";
        /// <summary>
        /// 計算対象
        /// </summary>
        private const string C_COLUMN_NAME_CALC_TYPE                = "CalcType";
        /// <summary>
        /// 導体の材料
        /// </summary>
        private const string C_COLUMN_NAME_CONDUCTOR_MATERIAL       = "ConductorMaterial";
        /// <summary>
        /// 絶縁体の材料
        /// </summary>
        private const string C_COLUMN_NAME_INSULATION_MATERIAL      = "InsulationMaterial";
        /// <summary>
        /// 導体数
        /// </summary>
        private const string C_COLUMN_NAME_LIVE_CONDUCTORS          = "LiveConductors";
        /// <summary>
        /// 配線方式
        /// </summary>
        private const string C_COLUMN_NAME_INSTALLATION_METHOD      = "InstallationMethod";
        /// <summary>
        /// 断面積
        /// </summary>
        private const string C_COLUMN_NAME_SECTION_AREA             = "SectionArea";
        /// <summary>
        /// 長さ
        /// </summary>
        private const string C_COLUMN_NAME_LENGTH                   = "Length";
        /// <summary>
        /// Ik3
        /// </summary>
        private const string C_COLUMN_NAME_IK3                      = "Ik3";
        /// <summary>
        /// Ik2
        /// </summary>
        private const string C_COLUMN_NAME_IK2                      = "Ik2";
        /// <summary>
        /// Ik1
        /// </summary>
        private const string C_COLUMN_NAME_IK1                      = "Ik1";
        /// <summary>
        /// Ik1PE
        /// </summary>
        private const string C_COLUMN_NAME_IK1PE                    = "Ik1PE";
        /// <summary>
        /// サイズ
        /// </summary>
        private const string C_COLUMN_NAME_BUSBAR_SIZE              = "BusbarSize";
        /// <summary>
        /// トリップするリレー数
        /// </summary>
        private const string C_COLUMN_NAME_TRIPPING_RELAY           = "TrippingRelay";
        /// <summary>
        /// In[A]
        /// </summary>
        private const string C_COLUMN_NAME_CURVE_PARAM_IN           = "In";
        /// <summary>
        /// Ir
        /// </summary>
        private const string C_COLUMN_NAME_CURVE_PARAM_IR           = "Ir";
        /// <summary>
        /// Iu[A]
        /// </summary>
        private const string C_COLUMN_NAME_CURVE_PARAM_IU           = "Iu";
        /// <summary>
        /// IL[A]
        /// </summary>
        private const string C_COLUMN_NAME_CURVE_PARAM_IL           = "IL";
        /// <summary>
        /// A
        /// </summary>
        private const string C_COLUMN_NAME_CURVE_PARAM_A            = "A";
        /// <summary>
        /// I6T
        /// </summary>
        private const string C_COLUMN_NAME_CURVE_PARAM_I6T          = "I6T";
        /// <summary>
        /// Tl
        /// </summary>
        private const string C_COLUMN_NAME_CURVE_PARAM_TL           = "TL";
        /// <summary>
        /// Isd[A]
        /// </summary>
        private const string C_COLUMN_NAME_CURVE_PARAM_ISD          = "Isd";
        /// <summary>
        /// I2T
        /// </summary>
        private const string C_COLUMN_NAME_CURVE_PARAM_I2T          = "I2T";
        /// <summary>
        /// Tsd[s]
        /// </summary>
        private const string C_COLUMN_NAME_CURVE_PARAM_TSD          = "Tsd";
        /// <summary>
        /// Ii[A]
        /// </summary>
        private const string C_COLUMN_NAME_CURVE_PARAM_II           = "Ii";
        /// <summary>
        /// Ir14
        /// </summary>
        private const string C_COLUMN_NAME_CURVE_PARAM_IR14         = "IR14";
        /// <summary>
        /// 電流CT一次
        /// </summary>
        private const string C_COLUMN_NAME_CT_PRIMARY_CURRENT       = "CTPrimaryCurrent";
        /// <summary>
        /// 電流CT二次
        /// </summary>
        private const string C_COLUMN_NAME_CT_SECONDARY_CURRENT     = "CTSecondaryCurrent";
        /// <summary>
        /// 長限時限曲線正分を定める係数(k)
        /// </summary>
        private const string C_COLUMN_NAME_LONGTERM_CURRENT         = "LongtermCurrent";
        /// <summary>
        /// 長限時限曲線動作時間懈
        /// </summary>
        private const string C_COLUMN_NAME_OPERATION_TIMEMULTIPLIER = "OperationTimeMultiplier";
        /// <summary>
        /// 反限時限曲線形式
        /// </summary>
        private const string C_COLUMN_NAME_TIME_CURVE_TYPE          = "TimeCurveType";
        /// <summary>
        /// 短絡瞬時要素定め定数
        /// </summary>
        private const string C_COLUMN_NAME_INST_CURRENT             = "InstCurrent";
        /// <summary>
        /// 第4接地過電流動作設定
        /// </summary>
        private const string C_COLUMN_NAME_OC4_PICUP_SETTEING       = "OC4PicupSetting";
        /// <summary>
        /// 第4接地過電流動作電流I4
        /// </summary>
        private const string C_COLUMN_NAME_OC4_PICUP_CURRENT        = "OC4PicupCurrent";
        /// <summary>
        /// 第3短絡過電流瞬時要素設定
        /// </summary>
        private const string C_COLUMN_NAME_OC3_INST_SETTING         = "OC3InstSetting";
        /// <summary>
        /// 第3短絡過電流動作電流I3
        /// </summary>
        private const string C_COLUMN_NAME_OC3_INST_CURRENT         = "OC3InstCurrent";
        /// <summary>
        /// 第3短絡過電流動作時間T3
        /// </summary>
        private const string C_COLUMN_NAME_OC3_INST_TIME            = "OC3InstTime";
        /// <summary>
        /// 第2短絡過電流瞬時要素設定
        /// </summary>
        private const string C_COLUMN_NAME_OC2_INST_SETTING         = "OC2InstSetting";
        /// <summary>
        /// 第2短絡過電流動作電流I2
        /// </summary>
        private const string C_COLUMN_NAME_OC2_INST_CURRENT         = "OC2InstCurrent";
        /// <summary>
        /// 第2短絡過電流動作時間T2
        /// </summary>
        private const string C_COLUMN_NAME_OC2_INST_TIME            = "OC2InstTime";
        /// <summary>
        /// 第1短絡過電流瞬時要素設定
        /// </summary>
        private const string C_COLUMN_NAME_OC1_INST_SETTING         = "OC1InstSetting";
        /// <summary>
        /// 第1短絡過電流動作電流I1
        /// </summary>
        private const string C_COLUMN_NAME_OC1_INST_CURRENT         = "OC1InstCurrent";
        /// <summary>
        /// 第1短絡過電流動作時間T1
        /// </summary>
        private const string C_COLUMN_NAME_OC1_INST_TIME            = "OC1InstTime";
        /// <summary>
        /// バスダクトサイズ
        /// </summary>
        private const string C_COLUMN_NAME_BUSDUCT_SIZE             = "BusductSize";
        /// <summary>
        /// 交流リアクトル
        /// </summary>
        private const string C_COLUMN_NAME_AC_REACTOR               = "ACReactor";
        /// <summary>
        /// 直流リアクトル
        /// </summary>
        private const string C_COLUMN_NAME_DC_REACTOR               = "DCReactor";
        /// <summary>
        /// 複数定格
        /// </summary>
        private const string C_COLUMN_NAME_MULTIPLE_RATINGS         = "MultipleRatings";
        /// <summary>
        /// 上位ブレーカ名称
        /// </summary>
        private const string C_COLUMN_NAME_SELECTIVE_MAIN_NAME      = "SelectiveMainName";
        /// <summary>
        /// 上位ブレーカ型式名称
        /// </summary>
        private const string C_COLUMN_NAME_SELECTIVE_MAIN_MODEL     = "SelectiveMainModel";
        /// <summary>
        /// 選択遮断容量
        /// </summary>
        private const string C_COLUMN_NAME_SELECTIVE_CAPACITY       = "SelectiveCapacity";
        /// <summary>
        /// 上位ブレーカ名称
        /// </summary>
        private const string C_COLUMN_NAME_CASCADE_MAIN_NAME        = "CascadeMainName";
        /// <summary>
        /// カスケード相手名称
        /// </summary>
        private const string C_COLUMN_NAME_CASCADE_MAIN_MODEL       = "CascadeMainModel";
        /// <summary>
        /// カスケード遮断容量
        /// </summary>
        private const string C_COLUMN_NAME_CASCADE_CAPACITY         = "CascadeCapacity";
        /// <summary>
        /// 連番
        /// </summary>
        private const string C_COLUMN_NAME_SEQNO                    = "SequenceNumber";
        /// <summary>
        /// 初期値過渡リアクタンス
        /// </summary>
        private const string C_COLUMN_NAME_TRANSIENT_REACTANCE = "transientReactance";
        /// <summary>
        /// 過渡リアクタンス
        /// </summary>
        private const string C_COLUMN_NAME_INITIAL_TRANSIENT_REACTANCE = "initialTransientReactance";
        /// <summary>
        /// 直流時定数
        /// </summary>
        private const string C_COLUMN_NAME_DC_TIME_CONSTANT = "dcTimeConstant";
        /// <summary>
        /// 初期値過渡時定数
        /// </summary>
        private const string C_COLUMN_NAME_INITIAL_TRANSIENT_TIME_CONSTANT = "initialTransientTimeConstant";
        /// <summary>
        /// 固定子抵抗
        /// </summary>
        private const string C_COLUMN_NAME_STATOR_RESISTANCE = "statorResistance";
        /// <summary>
        /// 二次(2時側) 短絡電流
        /// </summary>
        private const string C_COLUMN_NAME_SECONDARY_CURRENT = "SecondaryCurrent";
        /// <summary>
        /// 百分率インピーダンス
        /// </summary>
        private const string C_COLUMN_NAME_IMPEDANCE = "Impedance";
        /// <summary>
        /// XとRとの比
        /// </summary>
        private const string C_COLUMN_NAME_RX_RATIO = "RXRatio";
        /// <summary>
        /// リアクトル(直列リアクトル(6%)を推奨)
        /// </summary>
        private const string C_COLUMN_NAME_REACTOR = "Reactor";
        /// <summary>
        /// 漏電保護装置
        /// </summary>
        private const string C_COLUMN_NAME_RESIDUAL_CURRENT_PROTECTION = "ResidualCurrentProtection";
        /// <summary>
        /// 抵抗値
        /// </summary>
        private const string C_COLUMN_NAME_RESISTANCE = "Resistance";
        /// <summary>
        /// 異体値
        /// </summary>
        private const string C_COLUMN_NAME_REACTANCE = "Reactance";
        /// <summary>
        /// 電圧降下
        /// </summary>
        private const string C_COLUMN_NAME_VOLTAGE_DROP = "VoltageDrop";
        /// <summary>
        /// 電圧確保率
        /// </summary>
        private const string C_COLUMN_NAME_VOLTAGE_HOLDING_RATIO = "VoltageHoldingRatio";
        #endregion

        #region 単位定数
        /// <summary>
        /// 単位「kVA」
        /// </summary>
        private const string C_UNIT_CAPACITOR = "kVA";
        /// <summary>
        /// 単位「V」
        /// </summary>
        private const string C_UNIT_VOLTAGE = "V";
        /// <summary>
        /// 単位「A」
        /// </summary>
        private const string C_UNIT_CURRENT = "A";
        /// <summary>
        /// 単位「kW」
        /// </summary>
        private const string C_UNIT_OUTPUT = "kW";

        /// <summary>
        /// 単位「kA」
        /// </summary>
        private const string C_UNIT_SHORT_CIRCUIT = "kA";

        /// <summary>
        /// 単位「mm2」
        /// </summary>
        private const string C_UNIT_SECTIONAL_AREA = "mm2";
        /// <summary>
        /// 単位「m」
        /// </summary>
        private const string C_UNIT_CABLE_LENGTH = "m";

        /// <summary>
        /// 単位「kA」
        /// </summary>
        private const string C_UNIT_BREAKING_CAPACITY = "kA";
        /// <summary>
        /// 単位「A」
        /// </summary>
        private const string C_UNIT_CARRYING_CAPACITY = "A";
        /// <summary>
        /// 乗算マーク
        /// </summary>
        private const string C_MARK_MULTIPLICATION = " × ";
        /// <summary>
        /// 単位「s」
        /// </summary>
        private const string C_UNIT_SECOUND = "s";
        /// <summary>
        /// 単位「kvar」
        /// </summary>
        private const string C_UNIT_EQUIPMENT_CAPACITOR = "kvar";
        /// <summary>
        /// 単位「%」
        /// </summary>
        private const string C_UNIT_PERCENT = "%";

        /// <summary>
        /// 単位「mohm/m」
        /// </summary>
        private const string C_UNIT_RESISTANCE = "mohm/m";

        /// <summary>
        /// 単位「mohm/m」
        /// </summary>
        private const string C_UNIT_REACTANCE = "mohm/m";
        /// <summary>
        /// 上位設備容量[MVA]
        /// </summary>
        private const string C_UNIT_SOURCE_CAPACITY = "MVA";

        /// <summary>
        /// "ON" value
        /// </summary>
        private const string C_ON_VALUE = "1";
        /// <summary>
        /// "OFF" value
        /// </summary>
        private const string C_OFF_VALUE = "0";

        /// <summary>
        /// "ON" string
        /// </summary>
        private const string C_ON_STRING = "ON";
        /// <summary>
        /// "OFF" string
        /// </summary>
        private const string C_OFF_STRING = "OFF";

        /// <summary>
        /// "Yes"
        /// </summary>
        private const string C_YES_STRING = "Yes";
        /// <summary>
        /// "No"
        /// </summary>
        private const string C_NO_STRING = "No";
        #endregion 

        #region 計算結果章番号フォーマット

        /// <summary>
        /// 遮断器 計算結果 章番号
        /// </summary>
        private const string C_FORMAT_RESULT_CHAPTER_BREAKER = "4.1.{0} {1}";

        /// <summary>
        /// MC 計算結果 章番号
        /// </summary>
        private const string C_FORMAT_RESULT_CHAPTER_MC = "4.2.{0} {1}";

        /// <summary>
        /// ケーブル 計算結果 章番号
        /// </summary>
        private const string C_FORMAT_RESULT_CHAPTER_CABLE = "4.3.{0} {1}";

        /// <summary>
        /// バスバー 計算結果 章番号
        /// </summary>
        private const string C_FORMAT_RESULT_CHAPTER_BUSBAR = "4.4.{0} {1}";

        /// <summary>
        /// バスダクト 計算結果 章番号
        /// </summary>
        private const string C_FORMAT_RESULT_CHAPTER_BUSDUCT = "4.5.{0} {1}";
        #endregion

        #region レポート文字置換定義
        /// <summary>
        /// プロジェクト名
        /// </summary>
        private const string C_REPLACE_PROJECT_NAME                                     = "%ProjectName%";
        /// <summary>
        /// プロジェクト設定：系統周波数
        /// </summary>
        private const string C_REPLACE_PROJECT_FREQUENCY                                = "%Frequency%";
        /// <summary>
        /// プロジェクト設定：最大電圧降下（%）
        /// </summary>
        private const string C_REPLACE_PROJECT_MAX_VOLTAGE_DROP                         = "%MaxVoltageDrop%";
        /// <summary>
        /// プロジェクト設定：機種選定に関する優先事項
        /// </summary>
        private const string C_REPLACE_PROJECT_PROPRITY_OF_MODEL_SELECTION              = "%ProprityOfModelSelection%";
        /// <summary>
        /// プロジェクト設定：Maximum Permissible cable cross-section
        /// </summary>
        private const string C_REPLACE_PROJECT_MAX_PERMISSIBLE_CABLE_CROS_SECTION       = "%MaxPermissibleCableCrosSection%";
        /// <summary>
        /// プロジェクト設定：ケーブル　周囲温度
        /// </summary>
        private const string C_BOOKMARK_PROJECT_CABLE_AMBIENT_TEMPERATURE               = "%CableAmbientTemperature%";
        /// <summary>
        /// プロジェクト設定：ケーブル　最大許容電圧降下（%）
        /// </summary>
        private const string C_REPLACE_PROJECT_CABLE_MAX_PERMISSIBLE_VOLTAGE_DROP       = "%CableMaxPermissibleVoltageDrop%";
        /// <summary>
        /// プロジェクト設定：バスバー　周囲温度
        /// </summary>
        private const string C_REPLACE_PROJECT_BUSBER_AMBIENT_TEMPERATURE               = "%BusberAmbientTemperature%";
        /// <summary>
        /// プロジェクト設定：バスバー　最大許容電圧降下（%）
        /// </summary>
        private const string C_REPLACE_PROJECT_BUSBER_MAX_VOLTAGE_DROP                  = "%BusberMaxVoltageDrop%";
        /// <summary>
        /// プロジェクト設定：バスダクト　周囲温度
        /// </summary>
        private const string C_REPLACE_PROJECT_BUSDUCT_AMBIENT_TEMPERATURE              = "%BusductAmbientTemperature%";
        /// <summary>
        /// プロジェクト設定：バスダクト　最大許容電圧降下（%）
        /// </summary>
        private const string C_REPLACE_PROJECT_BUSDUCT_MAX_VOLTAGE_DROP                 = "%BusductMaxVoltageDrop%";
        /// <summary>
        /// プロジェクト設定：遮断器定格安全係数（%）(転流リアクタンス比)
        /// </summary>
        private const string C_REPLACE_PROJECT_RATED_SAFTY_FACTOR_CB                    = "%RatedSaftyFactorCB%";

        /// <summary>
        /// プロジェクト設定：国（地域）名
        /// </summary>
        private const string C_REPLACE_PROJECT_COUNTRY_REGION                           = "%CountryRegion%";

        /// <summary>
        /// プロジェクトコメント
        /// </summary>
        private const string C_REPLACE_PROJECT_COMMENT                                  = "%Comment%";

        /// <summary>
        /// レポート設定：企業名
        /// </summary>
        private const string C_REPLACE_REPORT_COMPANY_NAME                              = "%CompanyName%";
        /// <summary>
        /// レポート設定：企業電話番号
        /// </summary>
        private const string C_REPLACE_REPORT_COMPANY_PHONE_NUM                         = "%CompanyPhoneNum%";
        /// <summary>
        /// レポート設定：企業府市町村
        /// </summary>
        private const string C_REPLACE_REPORT_COMPANY_STREET                            = "%CompanyStreet%";
        /// <summary>
        /// レポート設定：企業区市町村
        /// </summary>
        private const string C_REPLACE_REPORT_COMPANY_CITY                              = "%CompanyCity%";
        /// <summary>
        /// レポート設定：企業郵便番号
        /// </summary>
        private const string C_REPLACE_REPORT_COMPANY_ZIP_CODE                          = "%CompanyZipCode%";
        /// <summary>
        /// レポート設定：企業都道府県
        /// </summary>
        private const string C_REPLACE_REPORT_COMPANY_STATE                             = "%CompanyState%";
        /// <summary>
        /// レポート設定：企業情報国（地域）
        /// </summary>
        private const string C_BOOKMARK_REPORT_COMPANY_COUNTRY                          = "%CompanyCountry%";
        /// <summary>
        /// レポート設定：企業WEBサイト
        /// </summary>
        private const string C_REPLACE_REPORT_COMPANY_WEB_SITE                          = "%CompanyWebSite%";
        /// <summary>
        /// レポートプロジェクト名
        /// </summary>
        private const string C_REPLACE_REPORT_PROJECT_NAME                              = "%ReportProjectName%";
        /// <summary>
        /// レポートプロジェクト現地名
        /// </summary>
        private const string C_REPLACE_REPORT_PROJECT_PLACE                             = "%ProjectPlace%";
        /// <summary>
        /// レポート顧客名
        /// </summary>
        private const string C_REPLACE_REPORT_PROJECT_CUSTOMER_NAME                     = "%ProjectCustomerName%";
        /// <summary>
        /// レポートプロジェクト改訂歴
        /// </summary>
        private const string C_REPLACE_REPORT_PROJECT_REVISION                          = "%Revision%";
        #endregion


        #region レポートブックマーク定義
        /// <summary>
        /// ブックマーク 回路情報「変圧器」
        /// </summary>
        private const string C_BOOKMARK_ELEMNT_INFO_MV_LV_TRANS                         = "MvLvTransInfoTable";
        /// <summary>
        /// ブックマーク 回路情報「発電機」
        /// </summary>
        private const string C_BOOKMARK_ELEMNT_INFO_GENERATOR                           = "GeneratorInfoTable";
        /// <summary>
        /// ブックマーク 回路情報「変圧器」
        /// </summary>
        private const string C_BOOKMARK_ELEMNT_INFO_LV_LV_TRANS                         = "LvLvTransInfoTable";
        /// <summary>
        /// ブックマーク 回路情報「負荷」
        /// </summary>
        private const string C_BOOKMARK_ELEMNT_INFO_GENERALLOAD                         = "GeneralLoadInfoTable";
        /// <summary>
        /// ブックマーク 回路情報「電動機」
        /// </summary>
        private const string C_BOOKMARK_ELEMNT_INFO_MOTOR                               = "MotorInfoTable";
        /// <summary>
        /// ブックマーク 回路情報「コンデンサバンク」
        /// </summary>
        private const string C_BOOKMARK_ELEMNT_INFO_CAPACITORBANK                       = "CapacitorbankInfoTable";
        /// <summary>
        /// ブックマーク 回路情報「供給側系統設備」
        /// </summary>
        private const string C_BOOKMARK_ELEMNT_INFO_SOURCE                              = "SourceInfoTable";

        /// <summary>
        /// ブックマーク 機器情報「遮断器」
        /// </summary>
        private const string C_BOOKMARK_DEVICE_INFO_BREAKER                             = "BreakerInfoTable";
        /// <summary>
        /// ブックマーク 機器情報「MC」
        /// </summary>
        private const string C_BOOKMARK_DEVICE_INFO_MC                                  = "McInfoTable";
        /// <summary>
        /// ブックマーク 機器情報「高圧機器」
        /// </summary>
        private const string C_BOOKMARK_DEVICE_INFO_MVCOMPONENT                         = "MvComponentInfoTable";
        /// <summary>
        /// ブックマーク 機器情報「インバータ追加定格」
        /// </summary>
        private const string C_BOOKMARK_DEVICE_INFO_INVERTER                            = "InverterInfoTable";


        /// <summary>
        /// ブックマーク 計算結果「遮断器」
        /// </summary>
        private const string C_BOOKMARK_RESULT_BREAKER                                  = "BreakerResult";
        /// <summary>
        /// ブックマーク 計算結果テーブル「遮断器」
        /// </summary>
        private const string C_BOOKMARK_RESULT_TABLE_BREAKER                            = "BreakerResultTable";
        /// <summary>
        /// ブックマーク 計算結果「MC」
        /// </summary>
        private const string C_BOOKMARK_RESULT_MC                                       = "McResult";
        /// <summary>
        /// ブックマーク 計算結果テーブル「MC」
        /// </summary>
        private const string C_BOOKMARK_RESULT_TABLE_MC                                 = "McResultTable";
        /// <summary>
        /// ブックマーク 計算結果「ケーブル」
        /// </summary>
        private const string C_BOOKMARK_RESULT_LVCABLE                                  = "LvCableResult";
        /// <summary>
        /// ブックマーク 計算結果テーブル「ケーブルのメイン回路」
        /// </summary>
        private const string C_BOOKMARK_RESULT_TABLE_LVCABLE                            = "LvCableResultTable";
        /// <summary>
        /// ブックマーク 計算結果「バスバー」
        /// </summary>
        private const string C_BOOKMARK_RESULT_BUSBAR                                   = "BusbarResult";
        /// <summary>
        /// ブックマーク 計算結果テーブル「低圧バスバーのメイン回路」
        /// </summary>
        private const string C_BOOKMARK_RESULT_TABLE_BUSBAR                             = "BusbarResultTable";
        /// <summary>
        /// ブックマーク 計算結果「バスダクト」
        /// </summary>
        private const string C_BOOKMARK_RESULT_BUSDUCT                                  = "BusductResult";
        /// <summary>
        /// ブックマーク 計算結果テーブル「バスダクトのメイン回路」
        /// </summary>
        private const string C_BOOKMARK_RESULT_TABLE_BUSDUCT                            = "BusductResultTable";

        /// <summary>
        /// ブックマーク 計算結果テーブル「低圧ケーブルのN回路」ケーブル
        /// </summary>
        private const string C_BOOKMARK_RESULT_TABLE_CABLE_NEUTRALCABLE                 = "LvCableNCableResultTable";
        /// <summary>
        /// ブックマーク 計算結果テーブル「低圧ケーブルのN回路」バスバー
        /// </summary>
        private const string C_BOOKMARK_RESULT_TABLE_CABLE_NEUTRALBUSBAR                = "LvCableNBusbarResultTable";

        /// <summary>
        /// ブックマーク 計算結果テーブル「バスバーのN回路」ケーブル
        /// </summary>
        private const string C_BOOKMARK_RESULT_TABLE_BUSBAR_NEUTRALCABLE                = "BusbarNCableResultTable";
        /// <summary>
        /// ブックマーク 計算結果テーブル「バスバーのN回路」バスバー
        /// </summary>
        private const string C_BOOKMARK_RESULT_TABLE_BUSBAR_NEUTRALBUSBAR               = "BusbarNBusbarResultTable";

        /// <summary>
        /// ブックマーク 計算結果テーブル「バスダクトのN回路」ケーブル
        /// </summary>
        private const string C_BOOKMARK_RESULT_TABLE_BUSDUCT_NEUTRALCABLE               = "BusductNCableResultTable";
        /// <summary>
        /// ブックマーク 計算結果テーブル「バスダクトのN回路」バスバー
        /// </summary>
        private const string C_BOOKMARK_RESULT_TABLE_BUSDUCT_NEUTRALBUSBAR              = "BusductNBusbarResultTable";

        /// <summary>
        /// ブックマーク 特性曲線画像「特性曲線」
        /// </summary>
        private const string C_BOOKMARK_CURVE_IMAGE                                     = "CharacteristicCurveImage";

        /// <summary>
        /// ブックマーク 特性曲線テーブル「MCB」
        /// </summary>
        private const string C_BOOKMARK_CURVE_PARAM_MCB                                 = "CurveParamMcbTable";
        /// <summary>
        /// ブックマーク 特性曲線テーブル「ACB WS」
        /// </summary>
        private const string C_BOOKMARK_CURVE_PARAM_WS                                  = "CurveParamAcbWSTable";
        /// <summary>
        /// ブックマーク 特性曲線テーブル「ACB WM」
        /// </summary>
        private const string C_BOOKMARK_CURVE_PARAM_WM                                  = "CurveParamAcbWMTable";
        /// <summary>
        /// ブックマーク 特性曲線テーブル「ACB WB」
        /// </summary>
        private const string C_BOOKMARK_CURVE_PARAM_WB                                  = "CurveParamAcbWBTable";
        /// <summary>
        /// ブックマーク 特性曲線テーブル「ACB WF」
        /// </summary>
        private const string C_BOOKMARK_CURVE_PARAM_WF                                  = "CurveParamAcbWFTable";
        /// <summary>
        /// ブックマーク 特性曲線テーブル「MCCB WSV」
        /// </summary>
        private const string C_BOOKMARK_CURVE_PARAM_WSV                                 = "CurveParamMccbWSVTable";
        /// <summary>
        /// ブックマーク 特性曲線テーブル「MCCB WWS」
        /// </summary>
        private const string C_BOOKMARK_CURVE_PARAM_WWS                                 = "CurveParamMccbWWSTable";
        /// <summary>
        /// ブックマーク 特性曲線テーブル「MELPRO-D」
        /// </summary>
        private const string C_BOOKMARK_CURVE_PARAM_MELPRO_D                            = "CurveParamMelproDTable";
        /// <summary>
        /// ブックマーク 特性曲線テーブル「MELPRO-S」
        /// </summary>
        private const string C_BOOKMARK_CURVE_PARAM_MELPRO_S                            = "CurveParamMelproSTable";
        /// <summary>
        /// ブックマーク 特性曲線テーブル「ACB VS1」
        /// </summary>
        private const string C_BOOKMARK_CURVE_PARAM_VS1                                 = "CurveParamAcbVS1Table";
        #endregion


        #region フィールド

        /// <summary>
        /// Wordオブジェクト
        /// </summary>
        private IWordObject mWord;

        /// <summary>
        /// 変圧器 回路情報情報テーブル
        /// </summary>
        private DataTable mMvLvTransInfoTable;

        /// <summary>
        /// 発電機 回路情報情報テーブル
        /// </summary>
        private DataTable mGeneratorInfoTable;

        /// <summary>
        /// 変圧器 回路情報情報テーブル
        /// </summary>
        private DataTable mLvLvTransInfoTable;

        /// <summary>
        /// 負荷 回路情報情報テーブル
        /// </summary>
        private DataTable mGeneralLoadInfoTable;

        /// <summary>
        /// 電動機 回路情報情報テーブル
        /// </summary>
        private DataTable mMotorInfoTable;

        /// <summary>
        /// コンデンサバンク 回路情報情報テーブル
        /// </summary>
        private DataTable mCapacitorbankInfoTable;

        /// <summary>
        /// 供給側系統設備 回路情報情報テーブル
        /// </summary>
        private DataTable mSourceInfoTable;

        /// <summary>
        /// 遮断器情報テーブル
        /// </summary>
        private DataTable mBreakerInfoTable;

        /// <summary>
        /// MC情報テーブル
        /// </summary>
        private DataTable mMcInfoTable;

        /// <summary>
        /// 高圧部品情報テーブル
        /// </summary>
        private DataTable mMvComponentInfoTable;
        
        /// <summary>
        /// インバータ追加定格情報テーブル
        /// </summary>
        private DataTable mInverterInfoTable;

        /// <summary>
        /// 遮断器計算結果テーブル
        /// </summary>
        private DataTable mBreakerResultTable;

        /// <summary>
        /// MC計算結果テーブル
        /// </summary>
        private DataTable mMcResultTable;

        /// <summary>
        /// ケーブル計算結果テーブル
        /// </summary>
        private DataTable mCableResultTable;

        /// <summary>
        /// バスバー計算結果テーブル
        /// </summary>
        private DataTable mBusbarResultTable;

        /// <summary>
        /// バスダクト計算結果テーブル
        /// </summary>
        private DataTable mBusductResultTable;

        /// <summary>
        /// ケーブル計算結果テーブル
        /// </summary>
        private DataTable mCableNeutralCableResultTable;

        /// <summary>
        /// ケーブル計算結果テーブル
        /// </summary>
        private DataTable mCableNeutralBusbarResultTable;

        /// <summary>
        /// バスバー計算結果テーブル
        /// </summary>
        private DataTable mBusbarNeutralCableResultTable;

        /// <summary>
        /// バスバー計算結果テーブル
        /// </summary>
        private DataTable mBusbarNeutralBusbarResultTable;

        /// <summary>
        /// バスダクト計算結果テーブル
        /// </summary>
        private DataTable mBusductNeutralCableResultTable;

        /// <summary>
        /// バスダクト計算結果テーブル
        /// </summary>
        private DataTable mBusductNeutralBusbarResultTable;

        /// <summary>
        /// 特性曲線パラメータテーブル
        /// </summary>
        private DataTable mCurveParamMcbTable;

        /// <summary>
        /// 特性曲線パラメータテーブル
        /// </summary>
        private DataTable mCurveParamAcbWSTable;

        /// <summary>
        /// 特性曲線パラメータテーブル
        /// </summary>
        private DataTable mCurveParamAcbWMTable;

        /// <summary>
        /// 特性曲線パラメータテーブル
        /// </summary>
        private DataTable mCurveParamAcbWBTable;

        /// <summary>
        /// 特性曲線パラメータテーブル
        /// </summary>
        private DataTable mCurveParamAcbWFTable;

        /// <summary>
        /// 特性曲線パラメータテーブル
        /// </summary>
        private DataTable mCurveParamMccbWSVTable;

        /// <summary>
        /// 特性曲線パラメータテーブル
        /// </summary>
        private DataTable mCurveParamMccbWWSTable;

        /// <summary>
        /// 特性曲線パラメータテーブル
        /// </summary>
        private DataTable mCurveParamMelproSTable;

        /// <summary>
        /// 特性曲線パラメータテーブル
        /// </summary>
        private DataTable mCurveParamMelproDTable;

        /// <summary>
        /// 特性曲線パラメータテーブル
        /// </summary>
        private DataTable mCurveParamAcbVS1Table;

        /// <summary>
        /// 破棄済みフラグ
        /// </summary>
        private bool disposedValue;
        #endregion

        #region プロパティ
        /// <summary>
        /// 特性曲線画像
        /// </summary>
        public string CurveImage { get; set; } = string.Empty;
        /// <summary>
        /// プロジェクト名
        /// </summary>
        public string ProjectName { get; set; } = string.Empty;
        /// <summary>
        /// プロジェクトコメント
        /// </summary>
        public string ProjectComment { get; set; } = string.Empty;
        /// <summary>
        /// 国（地域）
        /// </summary>
        public string CountryRegionName { get; set; } = string.Empty;
        /// <summary>
        /// 系統周波数
        /// </summary>
        public string NetworkFrequency { get; set; } = string.Empty;
        /// <summary>
        /// 最大許容電圧降下
        /// </summary>
        public string VoltageDrop { get; set; } = string.Empty;
        /// <summary>
        /// 機種選定に関する優先事項
        /// </summary>
        public string SelectPriorityTypeName { get; set; } = string.Empty;
        /// <summary>
        /// (ケーブル) 最大許容断面積
        /// </summary>
        public string LVcableSectionalArea { get; set; } = string.Empty;
        /// <summary>
        /// (ケーブル) 周囲温度
        /// </summary>
        public string LVcableTemperature { get; set; } = string.Empty;
        /// <summary>
        /// (ケーブル) 最大許容電圧降下
        /// </summary>
        public string LVcableVoltageDrop { get; set; } = string.Empty;
        /// <summary>
        /// (バスバー) 周囲温度
        /// </summary>
        public string BusbarTtemperature { get; set; } = string.Empty;
        /// <summary>
        /// (バスバー) 最大許容電圧降下
        /// </summary>
        public string BusbarVoltageDrop { get; set; } = string.Empty;
        /// <summary>
        /// (バスダクト) 周囲温度
        /// </summary>
        public string BusductTemperature { get; set; } = string.Empty;
        /// <summary>
        /// (バスダクト) 最大許容電圧降下
        /// </summary>
        public string BusductVoltageDrop { get; set; } = string.Empty;
        /// <summary>
        /// 遮断器定格安全係数
        /// </summary>
        public virtual string RatedSaftyFactorCB { get; set; } = string.Empty;
        /// <summary>
        /// レポート設定：企業名
        /// </summary>
        public string ReportCompanyName { get; set; } = string.Empty;
        /// <summary>
        /// レポート設定：企業電話番号
        /// </summary>
        public string ReportCompanyPhone { get; set; } = string.Empty;
        /// <summary>
        /// レポート設定：企業府市町村
        /// </summary>
        public string ReportCompanyStreet { get; set; } = string.Empty;
        /// <summary>
        /// レポート設定：企業区市町村
        /// </summary>
        public string ReportCompanyCity { get; set; } = string.Empty;
        /// <summary>
        /// レポート設定：企業郵便番号
        /// </summary>
        public string ReportCompanyZipCode { get; set; } = string.Empty;
        /// <summary>
        /// レポート設定：企業都道府県
        /// </summary>
        public string ReportCompanyState { get; set; } = string.Empty;
        /// <summary>
        /// レポート設定：企業国（地域）
        /// </summary>
        public string ReportCompanyCountry { get; set; } = string.Empty;
        /// <summary>
        /// レポート設定：企業WEBサイト
        /// </summary>
        public string ReportCompanyWebSite { get; set; } = string.Empty;
        /// <summary>
        /// レポートプロジェクト名
        /// </summary>
        public string ReportProjectName { get; set; } = string.Empty;
        /// <summary>
        /// レポートプロジェクト現地名
        /// </summary>
        public string ReportProjectPlace { get; set; } = string.Empty;
        /// <summary>
        /// レポート顧客名
        /// </summary>
        public string ReportProjectCustomer { get; set; } = string.Empty;
        /// <summary>
        /// レポートプロジェクト改訂歴
        /// </summary>
        public string ReportProjectRevision { get; set; } = string.Empty;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsReportModel()
        {
            //----------------------
            // フィールド初期化
            //----------------------
            // Wordオブジェクトのインスタンスを生成
            mWord = new ClsWordObject();
            
            // データテーブルの定義
            InitializeDataTable();
        }
        #endregion

        #region Dispose処理
        /// <summary>
        /// リソースの解放処理
        /// </summary>
        public void Dispose()
        {
            // マネージドリソースを解放する
            Dispose(true);
        }
        #endregion

        #region パブリック関数
        /// <summary>
        /// 電源一覧情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="capacity">供給側設備容量</param>
        /// <param name="primaryVoltage">公称電圧</param>
        /// <param name="secondaryVoltage">二次(2時側) 公称電圧</param>
        /// <param name="earthingType">接地方式</param>
        /// <param name="secondaryCurrent">二次(2時側) 短絡電流</param>
        /// <param name="impedance">% Z[%]</param>
        /// <param name="xrRatio">XとRとの比</param>
        public void AddMvLvTransData(string refNo, 
                                     string capacity, 
                                     string primaryVoltage, 
                                     string secondaryVoltage, 
                                     string earthingType, 
                                     string secondaryCurrent, 
                                     string impedance, 
                                     string xrRatio) 
        {
            // データ行を生成
            DataRow row = mMvLvTransInfoTable.NewRow();

            // 各列に値を設定
            int seqno = mMvLvTransInfoTable.Rows.Count + 1;
            // The sequence number is Rows.Count + 1, read before the row is added, so rows are
            // numbered 1, 2, 3 in call order. With two transformers already added, the next one
            // gets "3". Every column is created from a name alone and so holds strings, which is
            // why the number is stored as text.
            row[C_COLUMN_NAME_SEQNO] = seqno.ToString();
            row[C_COLUMN_NAME_REFNO] = refNo;
            // Capacity is assigned third here, but InitializeDataTable adds its column sixth,
            // after EarthingType. The Word row is later built from ItemArray, which follows column
            // order rather than assignment order. In the report, capacity therefore lands between
            // the earthing type and the secondary current. For example, "1000" becomes "1000kVA".
            row[C_COLUMN_NAME_CAPACITY] = GetValueWithUnit(capacity, C_UNIT_CAPACITOR);
            // Both voltages get a plain "V" suffix: "6600" becomes "6600V" and "400" becomes
            // "400V". A blank or whitespace-only value is stored unchanged, so an empty cell never
            // shows a lone unit.
            row[C_COLUMN_NAME_PRIMARY_VOLTAGE] = GetValueWithUnit(primaryVoltage, C_UNIT_VOLTAGE);
            row[C_COLUMN_NAME_SECONDARY_VOLTAGE] = GetValueWithUnit(secondaryVoltage, C_UNIT_VOLTAGE);
            // The earthing type is copied verbatim with no unit and no mapping, so whatever label
            // the caller passes is what appears in the report cell.
            row[C_COLUMN_NAME_EARTHING_TYPE] = earthingType;
            // The suffix here is "A", not "kA". A value passed as "25000" is printed as "25000A";
            // the caller decides the scale of the number, and this method only labels it.
            row[C_COLUMN_NAME_SECONDARY_CURRENT] = GetValueWithUnit(secondaryCurrent, C_UNIT_CURRENT);
            // The percentage impedance gets "%", so "4.5" becomes "4.5%"; a blank impedance stays
            // blank.
            row[C_COLUMN_NAME_IMPEDANCE] = GetValueWithUnit(impedance, C_UNIT_PERCENT);
            // The X/R ratio has no dimension and skips GetValueWithUnit, so even a numeric value
            // such as "6" stays "6".
            row[C_COLUMN_NAME_RX_RATIO] = xrRatio;

            // Rows.Add is what makes the row part of the table and raises Rows.Count, which the
            // next call uses for its number. Before this, NewRow only supplied a detached row with
            // the table's schema. A column name missing from that schema would already have thrown
            // an ArgumentException at one of the indexers above.
            mMvLvTransInfoTable.Rows.Add(row);
        }
        /// <summary>
        /// 回転機一覧情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="capacity">定格容量</param>
        /// <param name="voltage">公称電圧</param>
        /// <param name="earthingType">接地方式</param>
        /// <param name="ratedCurrent">定格電流</param>
        /// <param name="transientReactance">初期値過渡リアクタンス</param>
        /// <param name="initialTransientReactance">過渡リアクタンス</param>
        /// <param name="dcTimeConstant">直流時定数</param>
        /// <param name="initialTransientTimeConstant">初期値過渡時定数</param>
        /// <param name="statorResistance">固定子抵抗</param>
        public void AddGeneratorData(string refNo, 
                                     string capacity, 
                                     string voltage, 
                                     string earthingType, 
                                     string ratedCurrent, 
                                     string transientReactance, 
                                     string initialTransientReactance, 
                                     string dcTimeConstant, 
                                     string initialTransientTimeConstant, 
                                     string statorResistance) 
        {
            // データ行を生成
            DataRow row = mGeneratorInfoTable.NewRow();

            // 各列に値を設定
            int seqno = mGeneratorInfoTable.Rows.Count + 1;
            // Generator rows are numbered separately from the transformer tables, because each
            // DataTable counts only its own rows. The first generator is "1" even if several
            // transformers were added before it.
            row[C_COLUMN_NAME_SEQNO] = seqno.ToString();
            row[C_COLUMN_NAME_REFNO] = refNo;
            // Capacity is written before voltage here, but the generator columns run Voltage,
            // EarthingType, Capacity, RatedCurrent. The Word row follows that column order, so
            // capacity is printed after the earthing type. For example, "500" becomes "500kVA".
            row[C_COLUMN_NAME_CAPACITY] = GetValueWithUnit(capacity, C_UNIT_CAPACITOR);
            // This table has a single Voltage column instead of the primary and secondary pair in
            // the transformer tables, so each generator row carries one voltage cell.
            row[C_COLUMN_NAME_VOLTAGE] = GetValueWithUnit(voltage, C_UNIT_VOLTAGE);
            row[C_COLUMN_NAME_EARTHING_TYPE] = earthingType;
            // Rated current is labelled in amperes, so "902" becomes "902A"; an empty rated
            // current leaves the cell empty.
            row[C_COLUMN_NAME_RATED_CURRENT] = GetValueWithUnit(ratedCurrent, C_UNIT_CURRENT);
            // Both reactances are percentages. Each parameter goes into the column constant
            // spelled like it, for example transientReactance into
            // C_COLUMN_NAME_TRANSIENT_REACTANCE. The Word row shows them in the order
            // InitializeDataTable added those columns.
            row[C_COLUMN_NAME_TRANSIENT_REACTANCE] = GetValueWithUnit(transientReactance, C_UNIT_PERCENT);
            row[C_COLUMN_NAME_INITIAL_TRANSIENT_REACTANCE] = GetValueWithUnit(initialTransientReactance, C_UNIT_PERCENT);
            // The two time constants are labelled in seconds, so "0.05" becomes "0.05s". A time
            // constant the caller leaves blank stays blank, with no stray "s".
            row[C_COLUMN_NAME_DC_TIME_CONSTANT] = GetValueWithUnit(dcTimeConstant, C_UNIT_SECOUND);
            row[C_COLUMN_NAME_INITIAL_TRANSIENT_TIME_CONSTANT] = GetValueWithUnit(initialTransientTimeConstant, C_UNIT_SECOUND);
            // Stator resistance is also labelled as a percentage rather than in ohms, so "1.2" is
            // printed as "1.2%".
            row[C_COLUMN_NAME_STATOR_RESISTANCE] = GetValueWithUnit(statorResistance, C_UNIT_PERCENT);

            // Committing the row here advances the generator count, which the next
            // AddGeneratorData call turns into its sequence number.
            mGeneratorInfoTable.Rows.Add(row);
        }

        /// <summary>
        /// 電源一覧情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="capacity">定格容量</param>
        /// <param name="primaryVoltage">一次(1時側) 公称電圧</param>
        /// <param name="secondaryVoltage">二次(2時側) 公称電圧</param>
        /// <param name="earthingType">接地方式</param>
        /// <param name="secondaryCurrent">二次(2時側) 短絡電流</param>
        /// <param name="impedance">% Z[%]</param>
        /// <param name="xrRatio">XとRとの比</param>
        public void AddLvLvTransData(string refNo, 
                                     string capacity, 
                                     string primaryVoltage, 
                                     string secondaryVoltage, 
                                     string earthingType, 
                                     string secondaryCurrent, 
                                     string impedance, 
                                     string xrRatio)
        {
            // データ行を生成
            DataRow row = mLvLvTransInfoTable.NewRow();

            // 各列に値を設定
            int seqno = mLvLvTransInfoTable.Rows.Count + 1;
            // This table has the same nine columns in the same order as the one filled by
            // AddMvLvTransData, and the assignments below match that method line for line. The two
            // methods differ only in the DataTable they write to, and so in the Word bookmark
            // their rows reach.
            row[C_COLUMN_NAME_SEQNO] = seqno.ToString();
            row[C_COLUMN_NAME_REFNO] = refNo;
            // As in the other transformer method, capacity is assigned early but its column sits
            // after EarthingType, so it reaches the Word row in sixth position. For example, "250"
            // becomes "250kVA".
            row[C_COLUMN_NAME_CAPACITY] = GetValueWithUnit(capacity, C_UNIT_CAPACITOR);
            row[C_COLUMN_NAME_PRIMARY_VOLTAGE] = GetValueWithUnit(primaryVoltage, C_UNIT_VOLTAGE);
            row[C_COLUMN_NAME_SECONDARY_VOLTAGE] = GetValueWithUnit(secondaryVoltage, C_UNIT_VOLTAGE);
            // The earthing type is stored exactly as passed, with no unit and no conversion.
            row[C_COLUMN_NAME_EARTHING_TYPE] = earthingType;
            // The secondary current is labelled with "A", so "15000" prints as "15000A".
            row[C_COLUMN_NAME_SECONDARY_CURRENT] = GetValueWithUnit(secondaryCurrent, C_UNIT_CURRENT);
            row[C_COLUMN_NAME_IMPEDANCE] = GetValueWithUnit(impedance, C_UNIT_PERCENT);
            // The X/R ratio is left without a unit, as in the other transformer and source tables.
            row[C_COLUMN_NAME_RX_RATIO] = xrRatio;

            // Adding the row commits it, so the next low-voltage transformer gets a number one
            // higher.
            mLvLvTransInfoTable.Rows.Add(row);
        }

        /// <summary>
        /// 機械的負荷情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="loadCurrent">負荷電流</param>
        /// <param name="capacity">容量</param>
        /// <param name="powerOutput">出力</param>
        /// <param name="powerFactor">力率</param>
        public void AddGeneralLoadData(string refNo, 
                                       string loadCurrent, 
                                       string capacity, 
                                       string powerOutput, 
                                       string powerFactor) 
        {
            // データ行を生成
            DataRow row = mGeneralLoadInfoTable.NewRow();

            // 各列に値を設定
            int seqno = mGeneralLoadInfoTable.Rows.Count + 1;
            // Load rows are numbered on their own, starting at "1" for the first load added.
            row[C_COLUMN_NAME_SEQNO] = seqno.ToString();
            row[C_COLUMN_NAME_REFNO] = refNo;
            // Here the assignment order matches the column order in InitializeDataTable
            // (LoadCurrent, Capacity, PowerOutput, PowerFactor), so the Word cells appear in the
            // order written here. For example, "120" becomes "120A".
            row[C_COLUMN_NAME_LOAD_CURRENT] = GetValueWithUnit(loadCurrent, C_UNIT_CURRENT);
            // Capacity is in kVA and power output in kW, so a load passed "80" and "64" shows
            // "80kVA" and "64kW".
            row[C_COLUMN_NAME_CAPACITY] = GetValueWithUnit(capacity, C_UNIT_CAPACITOR);
            row[C_COLUMN_NAME_POWER_OUTPUT] = GetValueWithUnit(powerOutput, C_UNIT_OUTPUT);
            // Power factor is a ratio, so it is stored as given, for example "0.8", with no unit.
            row[C_COLUMN_NAME_POWER_FACTOR] = powerFactor;

            // Adding the row raises the load count that the next call uses as its sequence number.
            mGeneralLoadInfoTable.Rows.Add(row);
        }

        /// <summary>
        /// 電動機情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="voltage">公称電圧(P/Q)</param>
        /// <param name="startingType">始動方式</param>
        /// <param name="powerOutput">出力</param>
        /// <param name="loadCurrent">負荷電流</param>
        public void AddMotorData(string refNo,
                                 string voltage,
                                 string startingType,
                                 string powerOutput,
                                 string loadCurrent) 
        {
            // データ行を生成
            DataRow row = mMotorInfoTable.NewRow();

            // 各列に値を設定
            int seqno = mMotorInfoTable.Rows.Count + 1;
            // Motor rows get their own 1-based numbering, separate from general loads.
            row[C_COLUMN_NAME_SEQNO] = seqno.ToString();
            row[C_COLUMN_NAME_REFNO] = refNo;
            // The motor columns run Voltage, StartingType, PowerOutput, LoadCurrent, the same
            // order as these assignments. For example, "400" becomes "400V".
            row[C_COLUMN_NAME_VOLTAGE] = GetValueWithUnit(voltage, C_UNIT_VOLTAGE);
            // The starting type is text from the caller and gets no unit.
            row[C_COLUMN_NAME_STARTING_TYPE] = startingType;
            // Output is in kW and load current in A, so "37" and "68" print as "37kW" and "68A".
            row[C_COLUMN_NAME_POWER_OUTPUT] = GetValueWithUnit(powerOutput, C_UNIT_OUTPUT);
            row[C_COLUMN_NAME_LOAD_CURRENT] = GetValueWithUnit(loadCurrent, C_UNIT_CURRENT);

            // The committed row fixes the next motor's number.
            mMotorInfoTable.Rows.Add(row);
        }


        /// <summary>
        /// コンデンサバンク情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="voltage">公称電圧(P/Q)</param>
        /// <param name="capacity">容量[kvar]</param>
        /// <param name="reactor">リアクトル</param>
        public void AddCapacitorbankData(string refNo, 
                                         string voltage, 
                                         string capacity, 
                                         string reactor)
        {
            // データ行を生成
            DataRow row = mCapacitorbankInfoTable.NewRow();

            // 各列に値を設定
            int seqno = mCapacitorbankInfoTable.Rows.Count + 1;
            // Capacitor bank rows are numbered from "1" within their own table.
            row[C_COLUMN_NAME_SEQNO] = seqno.ToString();
            row[C_COLUMN_NAME_REFNO] = refNo;
            row[C_COLUMN_NAME_VOLTAGE] = GetValueWithUnit(voltage, C_UNIT_VOLTAGE);
            // The capacitor bank's capacity uses "kvar", not the "kVA" used by the transformer and
            // generator tables, even though it goes into a column with the same Capacity name. For
            // example, "100" becomes "100kvar".
            row[C_COLUMN_NAME_CAPACITY] = GetValueWithUnit(capacity, C_UNIT_EQUIPMENT_CAPACITOR);
            // The reactor value is shown as a percentage, so "6" becomes "6%". Blank input leaves
            // the cell empty.
            row[C_COLUMN_NAME_REACTOR] = GetValueWithUnit(reactor, C_UNIT_PERCENT);

            // Adding the row commits it and advances the numbering.
            mCapacitorbankInfoTable.Rows.Add(row);
        }

        /// <summary>
        /// 外部グリッド情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="voltage">公称電圧(P/Q)</param>
        /// <param name="capacity">短絡容量・電流[MVA][kA]</param>
        /// <param name="percentZ">% Z[%]</param>
        /// <param name="reactanceResistance">XとRとの比</param>
        public void AddSourceData(string refNo, 
                                  string voltage, 
                                  string capacity, 
                                  string percentZ, 
                                  string reactanceResistance)
        {
            // データ行を生成
            DataRow row = mSourceInfoTable.NewRow();

            // 各列に値を設定
            int seqno = mSourceInfoTable.Rows.Count + 1;
            // Source rows are numbered starting at "1". CreateCircuitInformationPage writes them
            // before any other circuit table.
            row[C_COLUMN_NAME_SEQNO] = seqno.ToString();
            row[C_COLUMN_NAME_REFNO] = refNo;
            // Voltage gets "V": "22000" becomes "22000V".
            row[C_COLUMN_NAME_VOLTAGE] = GetValueWithUnit(voltage, C_UNIT_VOLTAGE);
            // The capacity always gets "MVA" when it is not blank, whatever quantity the number
            // stands for. The suffix is fixed, and the method does not inspect the value. For
            // example, "500" becomes "500MVA".
            row[C_COLUMN_NAME_CAPACITY] = GetValueWithUnit(capacity, C_UNIT_SOURCE_CAPACITY);
            // The percentZ parameter goes into the Impedance column with "%", so "0.5" becomes
            // "0.5%".
            row[C_COLUMN_NAME_IMPEDANCE] = GetValueWithUnit(percentZ, C_UNIT_PERCENT);
            // reactanceResistance holds the X/R ratio and, as in the transformer tables, is stored
            // without a unit.
            row[C_COLUMN_NAME_RX_RATIO] = reactanceResistance;

            // Committing the source row advances the count for the next source.
            mSourceInfoTable.Rows.Add(row);
        }

        /// <summary>
        /// 遮断器情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="modelName">型式名称</param>
        /// <param name="ratedCurrent">定格電流</param>
        /// <param name="numberOfPoles">極数</param>
        /// <param name="availableAdjustment">調整レンジ</param>
        /// <param name="capacity">遮断容量</param>
        /// <param name="residualCurrentProtection">漏電保護装置</param>
        /// <param name="selectiveMainName">上位ブレーカ名称</param>
        /// <param name="selectiveMainModel">上位ブレーカ型式名称</param>
        /// <param name="selectiveCapacity">選択遮断容量</param>
        /// <param name="cascadeMainName">上位ブレーカ名称</param>
        /// <param name="cascadeMainModel">カスケード相手名称</param>
        /// <param name="cascadeCapacity">カスケード遮断容量</param>
        public void AddBreakerInfoData(
            string refNo,
            string modelName,
            string ratedCurrent,
            string numberOfPoles,
            string availableAdjustment,
            string capacity,
            string residualCurrentProtection,
            string selectiveMainName,
            string selectiveMainModel,
            string selectiveCapacity,
            string cascadeMainName,
            string cascadeMainModel,
            string cascadeCapacity) 
        {
            // NewRow gives a detached row with the breaker table's fourteen columns; it is filled
            // below and then added.
            DataRow row = mBreakerInfoTable.NewRow();

            // 各列に値を設定
            int seqno = mBreakerInfoTable.Rows.Count + 1;
            // Breaker device rows are numbered separately from circuit elements, so the first
            // breaker is "1".
            row[C_COLUMN_NAME_SEQNO]                    = seqno.ToString();
            row[C_COLUMN_NAME_REFNO]                    = refNo;
            row[C_COLUMN_NAME_MODEL_NAME]               = modelName;
            // Rated current gets "A", so "630" becomes "630A".
            row[C_COLUMN_NAME_RATED_CURRENT]            = GetValueWithUnit(ratedCurrent, C_UNIT_CURRENT);
            // NumberOfPoles and AvailableAdjustment are assigned before Capacity, but
            // InitializeDataTable adds Capacity right after RatedCurrent. Because the Word row is
            // built from ItemArray in column order, the breaking capacity prints in the fifth
            // cell, ahead of the pole count and adjustment range.
            row[C_COLUMN_NAME_NUMBER_OF_POLES]          = numberOfPoles;
            row[C_COLUMN_NAME_AVAILABLE_ADJUSTMENT]     = availableAdjustment;
            // Breaking capacity gets "kA", so "50" becomes "50kA".
            row[C_COLUMN_NAME_CAPACITY]                 = GetValueWithUnit(capacity, C_UNIT_BREAKING_CAPACITY);
            // The residual current protection text is copied as given, with no mapping.
            row[C_COLUMN_NAME_RESIDUAL_CURRENT_PROTECTION] = residualCurrentProtection;
            // The selective-coordination trio is written together: upstream name, upstream model
            // and selective capacity. If the caller passes blanks for a breaker with no upstream
            // partner, GetValueWithUnit leaves the capacity blank instead of printing a bare "kA".
            row[C_COLUMN_NAME_SELECTIVE_MAIN_NAME]      = selectiveMainName;
            row[C_COLUMN_NAME_SELECTIVE_MAIN_MODEL]     = selectiveMainModel;
            row[C_COLUMN_NAME_SELECTIVE_CAPACITY]       = GetValueWithUnit(selectiveCapacity, C_UNIT_BREAKING_CAPACITY);
            // The cascade trio works the same way. "36" becomes "36kA", while "" stays "", so an
            // unused cascade entry shows empty cells.
            row[C_COLUMN_NAME_CASCADE_MAIN_NAME]        = cascadeMainName;
            row[C_COLUMN_NAME_CASCADE_MAIN_MODEL]       = cascadeMainModel;
            row[C_COLUMN_NAME_CASCADE_CAPACITY]         = GetValueWithUnit(cascadeCapacity, C_UNIT_BREAKING_CAPACITY);

            // Adding the row raises the breaker count that the next call uses.
            mBreakerInfoTable.Rows.Add(row);
        }

        /// <summary>
        /// MC情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="modelName">型式名称</param>
        /// <param name="thermalRelay">サーマルリレー</param>
        public void AddMcInfoData(
            string refNo,
            string modelName,
            string thermalRelay)
        {
            // MC rows have four columns, in this order: sequence, reference, model and thermal
            // relay.
            DataRow row = mMcInfoTable.NewRow();

            // 各列に値を設定
            int seqno                                   = mMcInfoTable.Rows.Count + 1;
            // MC rows are numbered from "1", independently of breakers.
            row[C_COLUMN_NAME_SEQNO]                    = seqno.ToString();
            row[C_COLUMN_NAME_REFNO]                    = refNo;
            row[C_COLUMN_NAME_MODEL_NAME]               = modelName;
            // The thermal relay text is stored as passed, with no unit applied.
            row[C_COLUMN_NAME_THERMAL_RELAY]            = thermalRelay;

            // Committing the row advances the MC numbering.
            mMcInfoTable.Rows.Add(row);
        }

        /// <summary>
        /// 高圧部品情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="modelName">型式名称</param>
        public void AddMvComponentInfoData(
            string refNo,
            string modelName)
        {
            // The medium-voltage component table has only sequence, reference and model columns.
            DataRow row = mMvComponentInfoTable.NewRow();

            // 各列に値を設定
            int seqno                                   = mMvComponentInfoTable.Rows.Count + 1;
            // Components are numbered 1, 2, 3 in the order this method is called.
            row[C_COLUMN_NAME_SEQNO]                    = seqno.ToString();
            row[C_COLUMN_NAME_REFNO]                    = refNo;
            row[C_COLUMN_NAME_MODEL_NAME]               = modelName;

            // Adding the row commits it for CreateDeviceInformationPage.
            mMvComponentInfoTable.Rows.Add(row);
        }

        /// <summary>
        /// インバータ追加定格情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="modelName">型式名称</param>
        /// <param name="acReactor">交流リアクトル</param>
        /// <param name="dcReactor">直流リアクトル</param>
        /// <param name="multipleRatings">複数定格</param>
        public virtual void AddInverterInfoData(
            string refNo,
            string modelName,
            string acReactor,
            string dcReactor,
            string multipleRatings)
        {
            // This method is virtual, so a derived class can replace how inverter rows are built.
            // The base version fills six columns.
            DataRow row = mInverterInfoTable.NewRow();

            // 各列に値を設定
            int seqno                                   = mInverterInfoTable.Rows.Count + 1;
            // Inverter rows get their own 1-based numbering.
            row[C_COLUMN_NAME_SEQNO]                    = seqno.ToString();
            row[C_COLUMN_NAME_REFNO]                    = refNo;
            row[C_COLUMN_NAME_MODEL_NAME]               = modelName;
            // The AC reactor, DC reactor and multiple-ratings values are all stored verbatim; none
            // of them passes through a unit helper.
            row[C_COLUMN_NAME_AC_REACTOR]               = acReactor;
            row[C_COLUMN_NAME_DC_REACTOR]               = dcReactor;
            row[C_COLUMN_NAME_MULTIPLE_RATINGS]         = multipleRatings;

            // The row is committed to the inverter table, which only the full report writes out.
            mInverterInfoTable.Rows.Add(row);
        }
        /// <summary>
        /// 遮断器計算結果情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="modelName">型式名称</param>
        /// <param name="numberOfPoles">極数</param>
        /// <param name="ratedCurrent">定格電流</param>
        /// <param name="voltage">公称電圧(P/Q)</param>
        /// <param name="calcType">計算対象</param>
        /// <param name="capacity">遮断容量</param>
        /// <param name="ik3">Ik3</param>
        /// <param name="ik2">Ik2</param>
        /// <param name="ik1">Ik1</param>
        /// <param name="ik1PE">Ik1PE</param>
        public void AddBreakerResultData(
            string refNo,
            string modelName,
            string numberOfPoles,
            string ratedCurrent,
            string voltage,
            string calcType,
            string capacity,
            string ik3,
            string ik2,
            string ik1,
            string ik1PE)
        {
            // Breaker result rows go to a different table from breaker device rows. The same
            // breaker can appear in both, each with its own numbering.
            DataRow row = mBreakerResultTable.NewRow();

            // 各列に値を設定
            int seqno                   = mBreakerResultTable.Rows.Count + 1;
            // Numbering starts again at "1" for the result table.
            row[C_COLUMN_NAME_SEQNO]    = seqno.ToString();
            row[C_COLUMN_NAME_REFNO]    = refNo;
            row[C_COLUMN_NAME_MODEL_NAME] = modelName;
            row[C_COLUMN_NAME_NUMBER_OF_POLES] = numberOfPoles;
            // The columns run SequenceNumber, RefNo, ModelName, NumberOfPoles, RatedCurrent,
            // Voltage, CalcType, Capacity, then the four fault currents. This matches these
            // assignments, so the Word row reads in this order.
            row[C_COLUMN_NAME_RATED_CURRENT] = GetValueWithUnit(ratedCurrent, C_UNIT_CURRENT);
            // Voltage "415" becomes "415V".
            row[C_COLUMN_NAME_VOLTAGE]  = GetValueWithUnit(voltage, C_UNIT_VOLTAGE);
            // The calculation target is text and gets no unit.
            row[C_COLUMN_NAME_CALC_TYPE] = calcType;
            // Breaking capacity and the four fault currents Ik3, Ik2, Ik1 and Ik1PE are all
            // labelled "kA". With ik3 "25.3" and ik1PE "", the cells read "25.3kA" and empty.
            row[C_COLUMN_NAME_CAPACITY] = GetValueWithUnit(capacity, C_UNIT_BREAKING_CAPACITY);
            row[C_COLUMN_NAME_IK3]      = GetValueWithUnit(ik3, C_UNIT_BREAKING_CAPACITY);
            row[C_COLUMN_NAME_IK2]      = GetValueWithUnit(ik2, C_UNIT_BREAKING_CAPACITY);
            row[C_COLUMN_NAME_IK1]      = GetValueWithUnit(ik1, C_UNIT_BREAKING_CAPACITY);
            row[C_COLUMN_NAME_IK1PE]    = GetValueWithUnit(ik1PE, C_UNIT_BREAKING_CAPACITY);

            // Committing the row advances the result numbering.
            mBreakerResultTable.Rows.Add(row);
        }

        /// <summary>
        /// MC計算結果情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="modelName">型式名称</param>
        /// <param name="thermalRelay">サーマルリレー</param>
        /// <param name="voltage">公称電圧(P/Q)</param>
        public void AddMcResultData(
            string refNo,
            string modelName,
            string thermalRelay,
            string voltage)
        {
            // MC result rows use five columns: sequence, reference, model, thermal relay and
            // voltage.
            DataRow row = mMcResultTable.NewRow();

            // 各列に値を設定
            int seqno = mMcResultTable.Rows.Count + 1;
            // The numbering is independent of the MC device table.
            row[C_COLUMN_NAME_SEQNO] = seqno.ToString();
            row[C_COLUMN_NAME_REFNO] = refNo;
            row[C_COLUMN_NAME_MODEL_NAME] = modelName;
            // The thermal relay text is stored without change.
            row[C_COLUMN_NAME_THERMAL_RELAY] = thermalRelay;
            // Voltage gets "V", so "400" becomes "400V".
            row[C_COLUMN_NAME_VOLTAGE] = GetValueWithUnit(voltage, C_UNIT_VOLTAGE);

            // Adding the row commits it for the calculation result page.
            mMcResultTable.Rows.Add(row);
        }

        /// <summary>
        /// ケーブル計算結果の追加(低圧幹線)
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="conductorMaterial">導体の材料</param>
        /// <param name="insulationMaterial">絶縁体の材料</param>
        /// <param name="liveConductors">導体数</param>
        /// <param name="installationMethod">配線方式</param>
        /// <param name="sectionArea">断面積</param>
        /// <param name="numberOfWires">ケーブルの復線数</param>
        /// <param name="capacity">許容電流</param>
        /// <param name="length">長さ</param>
        /// <param name="ik3">Ik3</param>
        /// <param name="ik2">Ik2</param>
        /// <param name="ik1">Ik1</param>
        /// <param name="ik1PE">Ik1PE</param>
        /// <param name="voltage">公称電圧(P/Q)</param>
        /// <param name="resistance">抵抗値</param>
        /// <param name="reactance">異体値</param>
        /// <param name="voltageDrop">電圧降下</param>
        /// <param name="voltageHoldingRatio">電圧確保率</param>
        public void AddCableResultData(
            string refNo,
            string conductorMaterial,
            string insulationMaterial,
            string liveConductors,
            string installationMethod,
            string sectionArea,
            string numberOfWires,
            string capacity,
            string length,
            string ik3,
            string ik2,
            string ik1,
            string ik1PE,
            string voltage,
            string resistance,
            string reactance,
            string voltageDrop,
            string voltageHoldingRatio)
        {
            // The cable result table has eighteen columns, the widest table in this class. The
            // assignments below follow its column order exactly.
            DataRow row = mCableResultTable.NewRow();

            // 各列に値を設定
            int seqno = mCableResultTable.Rows.Count + 1;
            // Cable result rows are numbered from "1" in call order.
            row[C_COLUMN_NAME_SEQNO]                = seqno.ToString();
            row[C_COLUMN_NAME_REFNO]                = refNo;
            // Conductor material, insulation material, live-conductor count and installation
            // method are copied as given, with no units.
            row[C_COLUMN_NAME_CONDUCTOR_MATERIAL]   = conductorMaterial;
            row[C_COLUMN_NAME_INSULATION_MATERIAL]  = insulationMaterial;
            row[C_COLUMN_NAME_LIVE_CONDUCTORS]      = liveConductors;
            row[C_COLUMN_NAME_INSTALLATION_METHOD]  = installationMethod;
            // When ClsCalculation.IsEnableToDecimal accepts sectionArea, the cell combines the
            // area with its unit and the number of parallel wires: "95" and "2" give "95mm2 × 2".
            // Otherwise sectionArea is stored exactly as passed and numberOfWires is ignored, so
            // text appears alone without "mm2" or a multiplier.
            row[C_COLUMN_NAME_SECTION_AREA]         = ClsCalculation.IsEnableToDecimal(sectionArea) ? GetValueWithUnit(sectionArea, C_UNIT_SECTIONAL_AREA) + C_MARK_MULTIPLICATION + numberOfWires : sectionArea;
            // The carrying capacity uses C_UNIT_CARRYING_CAPACITY, an "A" suffix, so "245" becomes
            // "245A".
            row[C_COLUMN_NAME_CAPACITY]             = GetValueWithUnit(capacity,  C_UNIT_CARRYING_CAPACITY);
            // Length gets "m", so "35" becomes "35m".
            row[C_COLUMN_NAME_LENGTH]               = GetValueWithUnit(length, C_UNIT_CABLE_LENGTH);
            // The four fault currents use C_UNIT_SHORT_CIRCUIT, which is "kA". That is the same
            // text as the breaking-capacity unit in the breaker tables.
            row[C_COLUMN_NAME_IK3]                  = GetValueWithUnit(ik3, C_UNIT_SHORT_CIRCUIT);
            row[C_COLUMN_NAME_IK2]                  = GetValueWithUnit(ik2, C_UNIT_SHORT_CIRCUIT);
            row[C_COLUMN_NAME_IK1]                  = GetValueWithUnit(ik1, C_UNIT_SHORT_CIRCUIT);
            row[C_COLUMN_NAME_IK1PE]                = GetValueWithUnit(ik1PE, C_UNIT_SHORT_CIRCUIT);
            // Voltage gets "V": "400" becomes "400V".
            row[C_COLUMN_NAME_VOLTAGE]              = GetValueWithUnit(voltage, C_UNIT_VOLTAGE);
            // Resistance and reactance are per-length values labelled "mohm/m", so "0.193" becomes
            // "0.193mohm/m".
            row[C_COLUMN_NAME_RESISTANCE]           = GetValueWithUnit(resistance, C_UNIT_RESISTANCE);
            row[C_COLUMN_NAME_REACTANCE]            = GetValueWithUnit(reactance, C_UNIT_REACTANCE);
            // Voltage drop is labelled in volts and the holding ratio in percent, so "6.2" and
            // "98.5" become "6.2V" and "98.5%".
            row[C_COLUMN_NAME_VOLTAGE_DROP]         = GetValueWithUnit(voltageDrop, C_UNIT_VOLTAGE);
            row[C_COLUMN_NAME_VOLTAGE_HOLDING_RATIO] = GetValueWithUnit(voltageHoldingRatio, C_UNIT_PERCENT);

            // Committing the row advances the cable numbering.
            mCableResultTable.Rows.Add(row);
        }

        /// <summary>
        /// バスバー計算結果の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="conductorMaterial">導体の材料</param>
        /// <param name="busbarSize">バスバーのサイズ</param>
        /// <param name="capacity">許容電流</param>
        /// <param name="length">長さ</param>
        /// <param name="ik3">Ik3</param>
        /// <param name="ik2">Ik2</param>
        /// <param name="ik1">Ik1</param>
        /// <param name="ik1PE">Ik1PE</param>
        /// <param name="voltage">公称電圧(P/Q)</param>
        /// <param name="resistance">抵抗値</param>
        /// <param name="reactance">異体値</param>
        /// <param name="voltageDrop">電圧降下</param>
        /// <param name="voltageHoldingRatio">電圧確保率</param>
        public void AddBusbarResultData(
            string refNo,
            string conductorMaterial,
            string busbarSize,
            string capacity,
            string length,
            string ik3,
            string ik2,
            string ik1,
            string ik1PE,
            string voltage,
            string resistance,
            string reactance,
            string voltageDrop,
            string voltageHoldingRatio)
        {
            // The busbar result table matches the cable result table, except that one BusbarSize
            // column replaces insulation, live conductors, installation method and section area.
            // That gives fifteen columns.
            DataRow row = mBusbarResultTable.NewRow();

            // 各列に値を設定
            int seqno                               = mBusbarResultTable.Rows.Count + 1;
            // Busbar results are numbered from "1" within this table.
            row[C_COLUMN_NAME_SEQNO]                = seqno.ToString();
            row[C_COLUMN_NAME_REFNO]                = refNo;
            row[C_COLUMN_NAME_CONDUCTOR_MATERIAL]   = conductorMaterial;
            // Busbar size is copied verbatim. Unlike the cable section area, it is not checked for
            // a number and gets no unit or wire count.
            row[C_COLUMN_NAME_BUSBAR_SIZE]          = busbarSize;
            // Capacity in A, length in m and fault currents in kA are assigned in column order, so
            // the Word row reads in the same sequence.
            row[C_COLUMN_NAME_CAPACITY]             = GetValueWithUnit(capacity, C_UNIT_CARRYING_CAPACITY);
            row[C_COLUMN_NAME_LENGTH]               = GetValueWithUnit(length, C_UNIT_CABLE_LENGTH);
            row[C_COLUMN_NAME_IK3]                  = GetValueWithUnit(ik3, C_UNIT_SHORT_CIRCUIT);
            row[C_COLUMN_NAME_IK2]                  = GetValueWithUnit(ik2, C_UNIT_SHORT_CIRCUIT);
            row[C_COLUMN_NAME_IK1]                  = GetValueWithUnit(ik1, C_UNIT_SHORT_CIRCUIT);
            row[C_COLUMN_NAME_IK1PE]                = GetValueWithUnit(ik1PE, C_UNIT_SHORT_CIRCUIT);
            // Voltage gets "V", as in the cable rows.
            row[C_COLUMN_NAME_VOLTAGE]              = GetValueWithUnit(voltage, C_UNIT_VOLTAGE);
            // Resistance and reactance use the same "mohm/m" label as the cable rows.
            row[C_COLUMN_NAME_RESISTANCE]           = GetValueWithUnit(resistance, C_UNIT_RESISTANCE);
            row[C_COLUMN_NAME_REACTANCE]            = GetValueWithUnit(reactance, C_UNIT_REACTANCE);
            // Voltage drop is shown in V and the holding ratio in %, so "3.1" and "99.2" become
            // "3.1V" and "99.2%".
            row[C_COLUMN_NAME_VOLTAGE_DROP]         = GetValueWithUnit(voltageDrop, C_UNIT_VOLTAGE);
            row[C_COLUMN_NAME_VOLTAGE_HOLDING_RATIO] = GetValueWithUnit(voltageHoldingRatio, C_UNIT_PERCENT);

            // Adding the row commits it and raises the busbar count.
            mBusbarResultTable.Rows.Add(row);
        }

        /// <summary>
        /// バスダクト計算結果の追加(低圧幹線)
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="ratedCurrent">定格電流</param>
        /// <param name="conductorMaterial">導体の材料</param>
        /// <param name="busductSize">バスダクトのサイズ</param>
        /// <param name="length">長さ</param>
        /// <param name="ik3">Ik3</param>
        /// <param name="ik2">Ik2</param>
        /// <param name="ik1">Ik1</param>
        /// <param name="ik1PE">Ik1PE</param>
        public void AddBusductResultData(
            string refNo,
            string ratedCurrent,
            string conductorMaterial,
            string busductSize,
            string length,
            string ik3,
            string ik2,
            string ik1,
            string ik1PE)
        {
            // The busduct table has ten columns. Unlike the cable and busbar tables, it has no
            // voltage, resistance, reactance or voltage-drop columns.
            DataRow row = mBusductResultTable.NewRow();

            // 各列に値を設定
            int seqno                               = mBusductResultTable.Rows.Count + 1;
            // Busduct rows are numbered from "1" in call order.
            row[C_COLUMN_NAME_SEQNO]                = seqno.ToString();
            row[C_COLUMN_NAME_REFNO]                = refNo;
            // Rated current goes through GetValueWithUnitOrLock, so "A" is added only when
            // ClsCalculation.IsEnableToDecimal accepts the text. "800" becomes "800A", while other
            // text is kept unchanged. Its column follows ConductorMaterial in InitializeDataTable,
            // so it prints after the material despite being assigned first.
            row[C_COLUMN_NAME_RATED_CURRENT]        = GetValueWithUnitOrLock(ratedCurrent, C_UNIT_CURRENT);
            row[C_COLUMN_NAME_CONDUCTOR_MATERIAL]   = conductorMaterial;
            // Busduct size is copied as given, with no unit.
            row[C_COLUMN_NAME_BUSDUCT_SIZE]         = busductSize;
            // Length gets "m".
            row[C_COLUMN_NAME_LENGTH]               = GetValueWithUnit(length, C_UNIT_CABLE_LENGTH);
            // Fault currents are labelled "kA" whenever they are not blank, without the decimal
            // check used for the rated current.
            row[C_COLUMN_NAME_IK3]                  = GetValueWithUnit(ik3, C_UNIT_SHORT_CIRCUIT);
            row[C_COLUMN_NAME_IK2]                  = GetValueWithUnit(ik2, C_UNIT_SHORT_CIRCUIT);
            row[C_COLUMN_NAME_IK1]                  = GetValueWithUnit(ik1, C_UNIT_SHORT_CIRCUIT);
            row[C_COLUMN_NAME_IK1PE]                = GetValueWithUnit(ik1PE, C_UNIT_SHORT_CIRCUIT);

            // Committing the row advances the busduct numbering.
            mBusductResultTable.Rows.Add(row);
        }

        /// <summary>
        /// Nケーブル＊ケーブル計算結果の追加(低圧幹線)
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="conductorMaterial">導体の材料</param>
        /// <param name="sectionArea">断面積</param>
        /// <param name="numberOfWires">ケーブルの復線数</param>
        /// <param name="length">長さ</param>
        /// <param name="resistance">抵抗値</param>
        /// <param name="reactance">異体値</param>
        public virtual void AddCableNCableResultData(
            string refNo,
            string conductorMaterial,
            string sectionArea,
            string numberOfWires,
            string length,
            string resistance,
            string reactance)
        {
            // This method and the five neutral-path methods below are virtual, and each writes to
            // its own seven-column table. The columns are SequenceNumber, RefNo,
            // ConductorMaterial, a size column, Length, Resistance and Reactance.
            DataRow row = mCableNeutralCableResultTable.NewRow();
            
            // 各列に値を設定
            int seqno                   = mCableNeutralCableResultTable.Rows.Count + 1;
            // Each neutral table numbers its own rows from "1".
            row[C_COLUMN_NAME_SEQNO]       = seqno.ToString();
            row[C_COLUMN_NAME_REFNO]       = refNo;
            row[C_COLUMN_NAME_CONDUCTOR_MATERIAL] = conductorMaterial;
            // The section-area rule is the same as for the main cable rows. A numeric area "50"
            // with "1" wire gives "50mm2 × 1"; text not accepted as a decimal is stored alone.
            row[C_COLUMN_NAME_SECTION_AREA]  = ClsCalculation.IsEnableToDecimal(sectionArea) ? GetValueWithUnit(sectionArea, C_UNIT_SECTIONAL_AREA) + C_MARK_MULTIPLICATION + numberOfWires : sectionArea;
            // Length is in m, and resistance and reactance below are in "mohm/m". These neutral
            // rows carry no fault currents or voltage drop.
            row[C_COLUMN_NAME_LENGTH]      = GetValueWithUnit(length, C_UNIT_CABLE_LENGTH);
            row[C_COLUMN_NAME_RESISTANCE]     = GetValueWithUnit(resistance, C_UNIT_RESISTANCE);
            row[C_COLUMN_NAME_REACTANCE]     = GetValueWithUnit(reactance, C_UNIT_REACTANCE);

            // Adding the row commits it for the cable neutral-cable bookmark.
            mCableNeutralCableResultTable.Rows.Add(row);
        }
        
        /// <summary>
        /// Nケーブル＊バスバー計算結果の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="conductorMaterial">導体の材料</param>
        /// <param name="busbarSize">バスバーのサイズ</param>
        /// <param name="length">長さ</param>
        /// <param name="resistance">抵抗値</param>
        /// <param name="reactance">異体値</param>
        public virtual void AddCableNBusbarResultData(
            string refNo,
            string conductorMaterial,
            string busbarSize,
            string length,
            string resistance,
            string reactance)
        {
            // This is the busbar form of the neutral path on a cable run: BusbarSize replaces the
            // section-area column.
            DataRow row = mCableNeutralBusbarResultTable.NewRow();

            // 各列に値を設定
            int seqno                               = mCableNeutralBusbarResultTable.Rows.Count + 1;
            // This table numbers its rows from "1".
            row[C_COLUMN_NAME_SEQNO]                = seqno.ToString();
            row[C_COLUMN_NAME_REFNO]                = refNo;
            row[C_COLUMN_NAME_CONDUCTOR_MATERIAL]   = conductorMaterial;
            // The busbar size is stored verbatim, with no wire-count multiplier for busbars.
            row[C_COLUMN_NAME_BUSBAR_SIZE]          = busbarSize ;
            // Length, resistance and reactance get "m" and "mohm/m".
            row[C_COLUMN_NAME_LENGTH]               = GetValueWithUnit(length, C_UNIT_CABLE_LENGTH);
            row[C_COLUMN_NAME_RESISTANCE]           = GetValueWithUnit(resistance, C_UNIT_RESISTANCE);
            row[C_COLUMN_NAME_REACTANCE]            = GetValueWithUnit(reactance, C_UNIT_REACTANCE);

            // Committing the row advances this table's numbering.
            mCableNeutralBusbarResultTable.Rows.Add(row);
        }
        
        /// <summary>
        /// NバスバーNケーブル計算結果の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="conductorMaterial">導体の材料</param>
        /// <param name="sectionArea">断面積</param>
        /// <param name="numberOfWires">ケーブルの復線数</param>
        /// <param name="length">長さ</param>
        /// <param name="resistance">抵抗値</param>
        /// <param name="reactance">異体値</param>
        public virtual void AddBusbarNCableResultData(
            string refNo,
            string conductorMaterial,
            string sectionArea,
            string numberOfWires,
            string length,
            string resistance,
            string reactance)
        {
            // This records a cable neutral path against a busbar run. Its schema and formatting
            // are those of AddCableNCableResultData; only the target table differs.
            DataRow row = mBusbarNeutralCableResultTable.NewRow();
            
            // 各列に値を設定
            int seqno                   = mBusbarNeutralCableResultTable.Rows.Count + 1;
            // Numbering starts at "1" for this table.
            row[C_COLUMN_NAME_SEQNO]       = seqno.ToString();
            row[C_COLUMN_NAME_REFNO]       = refNo;
            row[C_COLUMN_NAME_CONDUCTOR_MATERIAL] = conductorMaterial;
            // The section area gets "mm2" and the wire count only when it is accepted as a
            // decimal; otherwise it is kept as text.
            row[C_COLUMN_NAME_SECTION_AREA]  = ClsCalculation.IsEnableToDecimal(sectionArea) ? GetValueWithUnit(sectionArea, C_UNIT_SECTIONAL_AREA) + C_MARK_MULTIPLICATION + numberOfWires : sectionArea;
            row[C_COLUMN_NAME_LENGTH]      = GetValueWithUnit(length, C_UNIT_CABLE_LENGTH);
            row[C_COLUMN_NAME_RESISTANCE]     = GetValueWithUnit(resistance, C_UNIT_RESISTANCE);
            row[C_COLUMN_NAME_REACTANCE]     = GetValueWithUnit(reactance, C_UNIT_REACTANCE);

            // Adding the row commits it for the busbar neutral-cable bookmark.
            mBusbarNeutralCableResultTable.Rows.Add(row);
        }
        
        /// <summary>
        /// NバスバーNバスバー計算結果の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="conductorMaterial">導体の材料</param>
        /// <param name="busbarSize">バスバーのサイズ</param>
        /// <param name="length">長さ</param>
        /// <param name="resistance">抵抗値</param>
        /// <param name="reactance">異体値</param>
        public virtual void AddBusbarNBusbarResultData(
            string refNo,
            string conductorMaterial,
            string busbarSize,
            string length,
            string resistance,
            string reactance)
        {
            // This records a busbar neutral path on a busbar run, in its own table.
            DataRow row = mBusbarNeutralBusbarResultTable.NewRow();

            // 各列に値を設定
            int seqno                               = mBusbarNeutralBusbarResultTable.Rows.Count + 1;
            // Rows are numbered 1, 2, 3 in call order.
            row[C_COLUMN_NAME_SEQNO]                = seqno.ToString();
            row[C_COLUMN_NAME_REFNO]                = refNo;
            row[C_COLUMN_NAME_CONDUCTOR_MATERIAL]   = conductorMaterial;
            // The busbar size is copied as given.
            row[C_COLUMN_NAME_BUSBAR_SIZE]          = busbarSize;
            row[C_COLUMN_NAME_LENGTH]               = GetValueWithUnit(length, C_UNIT_CABLE_LENGTH);
            row[C_COLUMN_NAME_RESISTANCE]           = GetValueWithUnit(resistance, C_UNIT_RESISTANCE);
            row[C_COLUMN_NAME_REACTANCE]            = GetValueWithUnit(reactance, C_UNIT_REACTANCE);

            // Committing the row advances the numbering.
            mBusbarNeutralBusbarResultTable.Rows.Add(row);
        }
        
        /// <summary>
        /// NバスダクトNケーブル計算結果の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="conductorMaterial">導体の材料</param>
        /// <param name="sectionArea">断面積</param>
        /// <param name="numberOfWires">ケーブルの復線数</param>
        /// <param name="length">長さ</param>
        /// <param name="resistance">抵抗値</param>
        /// <param name="reactance">異体値</param>
        public virtual void AddBusductNCableResultData(
            string refNo,
            string conductorMaterial,
            string sectionArea,
            string numberOfWires,
            string length,
            string resistance,
            string reactance)
        {
            // This records a cable neutral path on a busduct run, with the section-area formatting
            // of the other cable neutral methods.
            DataRow row = mBusductNeutralCableResultTable.NewRow();
            
            // 各列に値を設定
            int seqno                   = mBusductNeutralCableResultTable.Rows.Count + 1;
            // This table numbers its rows from "1".
            row[C_COLUMN_NAME_SEQNO]       = seqno.ToString();
            row[C_COLUMN_NAME_REFNO]       = refNo;
            row[C_COLUMN_NAME_CONDUCTOR_MATERIAL] = conductorMaterial;
            // A numeric area such as "120" with wires "2" becomes "120mm2 × 2"; anything else is
            // stored unchanged.
            row[C_COLUMN_NAME_SECTION_AREA]  = ClsCalculation.IsEnableToDecimal(sectionArea) ? GetValueWithUnit(sectionArea, C_UNIT_SECTIONAL_AREA) + C_MARK_MULTIPLICATION + numberOfWires : sectionArea;
            row[C_COLUMN_NAME_LENGTH]      = GetValueWithUnit(length, C_UNIT_CABLE_LENGTH);
            row[C_COLUMN_NAME_RESISTANCE]     = GetValueWithUnit(resistance, C_UNIT_RESISTANCE);
            row[C_COLUMN_NAME_REACTANCE]     = GetValueWithUnit(reactance, C_UNIT_REACTANCE);

            // Adding the row commits it for the busduct neutral-cable bookmark.
            mBusductNeutralCableResultTable.Rows.Add(row);
        }
        
        /// <summary>
        /// NバスダクトNバスバー計算結果の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="conductorMaterial">導体の材料</param>
        /// <param name="busbarSize">バスバーのサイズ</param>
        /// <param name="length">長さ</param>
        /// <param name="resistance">抵抗値</param>
        /// <param name="reactance">異体値</param>
        public virtual void AddBusductNBusbarResultData(
            string refNo,
            string conductorMaterial,
            string busbarSize,
            string length,
            string resistance,
            string reactance)
        {
            // This records a busbar neutral path on a busduct run.
            DataRow row = mBusductNeutralBusbarResultTable.NewRow();

            // 各列に値を設定
            int seqno                               = mBusductNeutralBusbarResultTable.Rows.Count + 1;
            // Rows are numbered from "1" within this table.
            row[C_COLUMN_NAME_SEQNO]                = seqno.ToString();
            row[C_COLUMN_NAME_REFNO]                = refNo;
            row[C_COLUMN_NAME_CONDUCTOR_MATERIAL]   = conductorMaterial;
            // The busbar size is copied verbatim.
            row[C_COLUMN_NAME_BUSBAR_SIZE]          = busbarSize;
            row[C_COLUMN_NAME_LENGTH]               = GetValueWithUnit(length, C_UNIT_CABLE_LENGTH);
            row[C_COLUMN_NAME_RESISTANCE]           = GetValueWithUnit(resistance, C_UNIT_RESISTANCE);
            row[C_COLUMN_NAME_REACTANCE]            = GetValueWithUnit(reactance, C_UNIT_REACTANCE);

            // Committing the row advances this table's numbering.
            mBusductNeutralBusbarResultTable.Rows.Add(row);
        }

        /// <summary>
        /// MCB特性曲線パラメータ情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="modelName">型式名称</param>
        /// <param name="In">In[A]</param>
        /// <param name="Ii">Ii[A]</param>
        public void AddCurveParamMcbData(string refNo,
                                         string modelName,
                                         string In,
                                         string Ii)
        {
            // The characteristic-curve tables have no SequenceNumber column. Rows go to the Word
            // table in insertion order, and the first cell is the reference number.
            DataRow row = mCurveParamMcbTable.NewRow();

            // The reference number and model are copied as passed.
            row[C_COLUMN_NAME_REFNO] = refNo;
            row[C_COLUMN_NAME_MODEL_NAME] = modelName;
            // In gets "A" while Ii stays unlabelled, so "100" and "10" print as "100A" and "10".
            row[C_COLUMN_NAME_CURVE_PARAM_IN] = GetValueWithUnit(In, C_UNIT_CURRENT);
            row[C_COLUMN_NAME_CURVE_PARAM_II] = Ii;

            // Adding a row here is what stops CreateCurveParamterPage from deleting the MCB range.
            mCurveParamMcbTable.Rows.Add(row);
        }

        /// <summary>
        /// ACB(WS)乗除保護装置特性曲線パラメータ情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="modelName">型式名称</param>
        /// <param name="trippingRelay">トリップするリレー数</param>
        /// <param name="ratedCurrent">定格電流[A]</param>
        /// <param name="In">In[A]</param>
        /// <param name="Ir">Ir</param>
        /// <param name="Iu">Iu[A]</param>
        /// <param name="TL">Tl</param>
        /// <param name="Isd">Isd[A]</param>
        /// <param name="I2T">I2T</param>
        /// <param name="Tsd">Tsd[s]</param>
        /// <param name="Ii">Ii[A]</param>
        public void AddCurveParamAcbWSData(string refNo,
                                           string modelName,
                                           string trippingRelay,
                                           string ratedCurrent,
                                           string In,
                                           string Ir,
                                           string Iu,
                                           string TL,
                                           string Isd,
                                           string I2T,
                                           string Tsd,
                                           string Ii)
        {
            // The ACB WS table has twelve columns, all filled here in column order.
            DataRow row = mCurveParamAcbWSTable.NewRow();

            row[C_COLUMN_NAME_REFNO] = refNo;
            row[C_COLUMN_NAME_MODEL_NAME] = modelName;
            // The tripping-relay count is copied as given.
            row[C_COLUMN_NAME_TRIPPING_RELAY] = trippingRelay;
            // Only rated current and In carry "A". Ir, Iu, TL, Isd, Tsd and Ii are copied exactly
            // as passed.
            row[C_COLUMN_NAME_RATED_CURRENT]  = GetValueWithUnit(ratedCurrent, C_UNIT_CURRENT);
            row[C_COLUMN_NAME_CURVE_PARAM_IN]  = GetValueWithUnit(In, C_UNIT_CURRENT);
            row[C_COLUMN_NAME_CURVE_PARAM_IR] = Ir;
            row[C_COLUMN_NAME_CURVE_PARAM_IU] = Iu;
            row[C_COLUMN_NAME_CURVE_PARAM_TL] = TL;
            row[C_COLUMN_NAME_CURVE_PARAM_ISD] = Isd;
            // I2T is a switch value mapped by GetOnOffString: "1" prints "ON", "0" prints "OFF",
            // and any other text, including "", leaves the cell empty. A null I2T throws a
            // NullReferenceException inside that method.
            row[C_COLUMN_NAME_CURVE_PARAM_I2T] = GetOnOffString(I2T);
            row[C_COLUMN_NAME_CURVE_PARAM_TSD] = Tsd;
            row[C_COLUMN_NAME_CURVE_PARAM_II] = Ii;

            // Once this table has a row, the WS range is kept and filled in the curve report.
            mCurveParamAcbWSTable.Rows.Add(row);
        }

        /// <summary>
        /// ACB(WM)乗除保護装置特性曲線パラメータ情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="modelName">型式名称</param>
        /// <param name="trippingRelay">トリップするリレー数</param>
        /// <param name="ratedCurrent">定格電流[A]</param>
        /// <param name="In">In[A]</param>
        /// <param name="IL">IL[A]</param>
        /// <param name="TL">Tl</param>
        /// <param name="Isd">Isd[A]</param>
        /// <param name="I2T">I2T</param>
        /// <param name="Tsd">Tsd[s]</param>
        /// <param name="Ii">Ii[A]</param>
        public void AddCurveParamAcbWMData(string refNo,
                                           string modelName,
                                           string trippingRelay,
                                           string ratedCurrent,
                                           string In,
                                           string IL,
                                           string TL,
                                           string Isd,
                                           string I2T,
                                           string Tsd,
                                           string Ii)
        {
            // The WM table differs from WS by having IL in place of Ir and Iu, which gives eleven
            // columns.
            DataRow row = mCurveParamAcbWMTable.NewRow();

            row[C_COLUMN_NAME_REFNO] = refNo;                           
            row[C_COLUMN_NAME_MODEL_NAME] = modelName;                   
            row[C_COLUMN_NAME_TRIPPING_RELAY] = trippingRelay;           
            // Rated current and In get "A", as in the other ACB tables.
            row[C_COLUMN_NAME_RATED_CURRENT] = GetValueWithUnit(ratedCurrent, C_UNIT_CURRENT);   
            row[C_COLUMN_NAME_CURVE_PARAM_IN] = GetValueWithUnit(In, C_UNIT_CURRENT);          
            // IL is stored as passed, with no unit.
            row[C_COLUMN_NAME_CURVE_PARAM_IL] = IL;          
            row[C_COLUMN_NAME_CURVE_PARAM_TL]  = TL;           
            row[C_COLUMN_NAME_CURVE_PARAM_ISD] = Isd;         
            // I2T again goes through GetOnOffString, so only "1" and "0" produce visible text.
            row[C_COLUMN_NAME_CURVE_PARAM_I2T] = GetOnOffString(I2T);  
            row[C_COLUMN_NAME_CURVE_PARAM_TSD]  = Tsd;         
            row[C_COLUMN_NAME_CURVE_PARAM_II] = Ii;        
                                                                                 
            // Adding a row keeps the WM range in the curve report.
            mCurveParamAcbWMTable.Rows.Add(row);                                         
        }

        /// <summary>
        /// ACB(WB)乗除保護装置特性曲線パラメータ情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="modelName">型式名称</param>
        /// <param name="trippingRelay">トリップするリレー数</param>
        /// <param name="ratedCurrent">定格電流[A]</param>
        /// <param name="In">In[A]</param>
        /// <param name="Ir">Ir</param>
        /// <param name="Ii">Ii[A]</param>
        public void AddCurveParamAcbWBData(string refNo,
                                           string modelName,
                                           string trippingRelay,
                                           string ratedCurrent,
                                           string In,
                                           string Ir,
                                           string Ii)
        {
            // The WB table has seven columns: reference, model, tripping relay, rated current, In,
            // Ir and Ii.
            DataRow row = mCurveParamAcbWBTable.NewRow();

            row[C_COLUMN_NAME_REFNO] = refNo;
            row[C_COLUMN_NAME_MODEL_NAME] = modelName;
            row[C_COLUMN_NAME_TRIPPING_RELAY] = trippingRelay;
            // Rated current and In get "A"; Ir and Ii are copied as given.
            row[C_COLUMN_NAME_RATED_CURRENT] = GetValueWithUnit(ratedCurrent, C_UNIT_CURRENT);
            row[C_COLUMN_NAME_CURVE_PARAM_IN] = GetValueWithUnit(In, C_UNIT_CURRENT);
            row[C_COLUMN_NAME_CURVE_PARAM_IR] = Ir;
            row[C_COLUMN_NAME_CURVE_PARAM_II] = Ii;

            // A row here keeps the WB range from being deleted.
            mCurveParamAcbWBTable.Rows.Add(row);
        }


        /// <summary>
        /// ACB(WF)乗除保護装置特性曲線パラメータ情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="modelName">型式名称</param>
        /// <param name="trippingRelay">トリップするリレー数</param>
        /// <param name="ratedCurrent">定格電流[A]</param>
        /// <param name="In">In[A]</param>
        /// <param name="Ir">Ir</param>
        /// <param name="A">A</param>
        /// <param name="TL">Tl</param>
        /// <param name="Isd">Isd[A]</param>
        /// <param name="I2T">I2T</param>
        /// <param name="Tsd">Tsd[s]</param>
        /// <param name="Ii">Ii[A]</param>
        public void AddCurveParamAcbWFData(string refNo,
                                           string modelName,
                                           string trippingRelay,
                                           string ratedCurrent,
                                           string In,
                                           string Ir,
                                           string A,
                                           string TL,
                                           string Isd,
                                           string I2T,
                                           string Tsd,
                                           string Ii)
        {
            // The WF table has parameter A where the WS layout has Iu; otherwise the two layouts
            // match, with twelve columns.
            DataRow row = mCurveParamAcbWFTable.NewRow();

            row[C_COLUMN_NAME_REFNO] = refNo;
            row[C_COLUMN_NAME_MODEL_NAME] = modelName;
            row[C_COLUMN_NAME_TRIPPING_RELAY] = trippingRelay;
            row[C_COLUMN_NAME_RATED_CURRENT] = GetValueWithUnit(ratedCurrent, C_UNIT_CURRENT);
            row[C_COLUMN_NAME_CURVE_PARAM_IN] = GetValueWithUnit(In, C_UNIT_CURRENT);
            row[C_COLUMN_NAME_CURVE_PARAM_IR] = Ir;
            // A is copied as passed, with no unit.
            row[C_COLUMN_NAME_CURVE_PARAM_A] = A;
            row[C_COLUMN_NAME_CURVE_PARAM_TL] = TL;
            row[C_COLUMN_NAME_CURVE_PARAM_ISD] = Isd;
            // I2T is mapped to "ON", "OFF" or empty.
            row[C_COLUMN_NAME_CURVE_PARAM_I2T] = GetOnOffString(I2T);
            row[C_COLUMN_NAME_CURVE_PARAM_TSD] = Tsd;
            row[C_COLUMN_NAME_CURVE_PARAM_II] = Ii;

            // Adding a row keeps the WF range in the curve report.
            mCurveParamAcbWFTable.Rows.Add(row);
        }


        /// <summary>
        /// MCCB(WSV)保護装置特性曲線パラメータ情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="modelName">型式名称</param>
        /// <param name="ratedCurrent">定格電流[A]</param>
        /// <param name="In">In[A]</param>
        /// <param name="I6T">I6T</param>
        /// <param name="TL">Tl</param>
        /// <param name="Isd">Isd[A]</param>
        /// <param name="I2T">I2T</param>
        /// <param name="Tsd">Tsd[s]</param>
        /// <param name="Ii">Ii[A]</param>
        /// <param name="InstIr14">Ir14</param>
        public void AddCurveParamMccbWSVData(string refNo,
                                             string modelName,
                                             string ratedCurrent,
                                             string In,
                                             string I6T,
                                             string TL,
                                             string Isd,
                                             string I2T,
                                             string Tsd,
                                             string Ii,
                                             string InstIr14)
        {
            // The WSV table has no tripping-relay column. It has two switch columns, I6T and I2T,
            // plus IR14 at the end, for eleven columns in all.
            DataRow row = mCurveParamMccbWSVTable.NewRow();

            row[C_COLUMN_NAME_REFNO] = refNo;
            row[C_COLUMN_NAME_MODEL_NAME] = modelName;
            // Rated current and In get "A".
            row[C_COLUMN_NAME_RATED_CURRENT] = GetValueWithUnit(ratedCurrent, C_UNIT_CURRENT);
            row[C_COLUMN_NAME_CURVE_PARAM_IN] = GetValueWithUnit(In, C_UNIT_CURRENT);
            // I6T and I2T both use GetOnOffString, so with I6T "0" and I2T "1" the row shows "OFF"
            // and "ON".
            row[C_COLUMN_NAME_CURVE_PARAM_I6T] = GetOnOffString(I6T);
            row[C_COLUMN_NAME_CURVE_PARAM_TL]  = TL;
            row[C_COLUMN_NAME_CURVE_PARAM_ISD] = Isd;
            row[C_COLUMN_NAME_CURVE_PARAM_I2T] = GetOnOffString(I2T);
            row[C_COLUMN_NAME_CURVE_PARAM_TSD] = Tsd;
            row[C_COLUMN_NAME_CURVE_PARAM_II] = Ii;
            // The InstIr14 parameter goes to the IR14 column, which is last in the table's order.
            row[C_COLUMN_NAME_CURVE_PARAM_IR14] = InstIr14;

            // Adding a row keeps the WSV range.
            mCurveParamMccbWSVTable.Rows.Add(row);
        }

        /// <summary>
        /// MCCB(WWS)保護装置特性曲線パラメータ情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="modelName">型式名称</param>
        /// <param name="ratedCurrent">定格電流[A]</param>
        /// <param name="In">In[A]</param>
        /// <param name="TL">Tl</param>
        /// <param name="Isd">Isd[A]</param>
        /// <param name="Tsd">Tsd[s]</param>
        /// <param name="Ii">Ii[A]</param>
        public void AddCurveParamMccbWWSData(string refNo,
                                             string modelName,
                                             string ratedCurrent,
                                             string In,
                                             string TL,
                                             string Isd,
                                             string Tsd,
                                             string Ii)
        {
            // The WWS table has eight columns and no switch settings, so no value here goes
            // through GetOnOffString.
            DataRow row = mCurveParamMccbWWSTable.NewRow();

            row[C_COLUMN_NAME_REFNO] = refNo;
            row[C_COLUMN_NAME_MODEL_NAME] = modelName;
            // Only rated current and In get "A"; TL, Isd, Tsd and Ii are copied unchanged.
            row[C_COLUMN_NAME_RATED_CURRENT] = GetValueWithUnit(ratedCurrent, C_UNIT_CURRENT);
            row[C_COLUMN_NAME_CURVE_PARAM_IN] = GetValueWithUnit(In, C_UNIT_CURRENT);
            row[C_COLUMN_NAME_CURVE_PARAM_TL] = TL;
            row[C_COLUMN_NAME_CURVE_PARAM_ISD] = Isd;
            row[C_COLUMN_NAME_CURVE_PARAM_TSD] = Tsd;
            row[C_COLUMN_NAME_CURVE_PARAM_II] = Ii;

            // A row here keeps the WWS range in the curve report.
            mCurveParamMccbWWSTable.Rows.Add(row);
        }


        /// <summary>
        /// 静止形保護装置特性曲線パラメータ情報の追加
        /// </summary>
        public void AddCurveParamMelproSData(string refNo,
                                             string modelName,
                                             string ctPrimaryCurrent,
                                             string ctSecondaryCurrent,
                                             string longtermCurrent,
                                             string operationTimeMultiplier,
                                             string timeCurveType,
                                             string instCurrent)
        {
            // The MELPRO-S table has eight columns, filled here in column order.
            DataRow row = mCurveParamMelproSTable.NewRow();

            row[C_COLUMN_NAME_REFNO] = refNo;
            row[C_COLUMN_NAME_MODEL_NAME] = modelName;
            // Both CT currents get "A" when not blank, so "200" and "5" become "200A" and "5A".
            row[C_COLUMN_NAME_CT_PRIMARY_CURRENT] = GetValueWithUnit(ctPrimaryCurrent, C_UNIT_CURRENT);
            row[C_COLUMN_NAME_CT_SECONDARY_CURRENT] = GetValueWithUnit(ctSecondaryCurrent, C_UNIT_CURRENT);
            // The long-term and instantaneous currents use GetValueWithUnitOrLock, so "A" is added
            // only when ClsCalculation.IsEnableToDecimal accepts the text. Any other text is shown
            // unchanged, without a unit.
            row[C_COLUMN_NAME_LONGTERM_CURRENT] = GetValueWithUnitOrLock(longtermCurrent, C_UNIT_CURRENT);
            // The time multiplier and the curve type are copied as passed.
            row[C_COLUMN_NAME_OPERATION_TIMEMULTIPLIER] = operationTimeMultiplier;
            row[C_COLUMN_NAME_TIME_CURVE_TYPE] = timeCurveType;
            row[C_COLUMN_NAME_INST_CURRENT] = GetValueWithUnitOrLock(instCurrent, C_UNIT_CURRENT);

            // Adding a row keeps the MELPRO-S range from being deleted.
            mCurveParamMelproSTable.Rows.Add(row);
        }

        /// <summary>
        /// 電動機保護装置特性曲線パラメータ情報の追加
        /// </summary>
        public void AddCurveParamMelproDData(string refNo,
                                             string modelName,
                                             string ctPrimaryCurrent,
                                             string ctSecondaryCurrent,
                                             string oc4PicupSetting,
                                             string oc4PicupCurrent,
                                             string operationTimeMultiplier,
                                             string timeCurveType,
                                             string oc3InstSetting,
                                             string oc3InstCurrent,
                                             string oc3InstTime,
                                             string oc2InstSetting,
                                             string oc2InstCurrent,
                                             string oc2InstTime,
                                             string oc1InstSetting,
                                             string oc1InstCurrent,
                                             string oc1InstTime)
        {
            // The MELPRO-D table has seventeen columns, and the assignments follow column order.
            // First come the CT currents, then stage four, the time multiplier and curve type, and
            // then stages three, two and one.
            DataRow row = mCurveParamMelproDTable.NewRow();

            row[C_COLUMN_NAME_REFNO] = refNo;
            row[C_COLUMN_NAME_MODEL_NAME] = modelName;
            row[C_COLUMN_NAME_CT_PRIMARY_CURRENT] = GetValueWithUnit(ctPrimaryCurrent, C_UNIT_CURRENT);
            row[C_COLUMN_NAME_CT_SECONDARY_CURRENT] = GetValueWithUnit(ctSecondaryCurrent, C_UNIT_CURRENT);
            // Each stage's setting is an on/off value mapped by GetOnOffString: "1" becomes "ON",
            // "0" becomes "OFF", and anything else becomes empty. Its current gets "A" and its
            // time gets "s".
            row[C_COLUMN_NAME_OC4_PICUP_SETTEING] = GetOnOffString(oc4PicupSetting);
            // Stage four has a current but no time column.
            row[C_COLUMN_NAME_OC4_PICUP_CURRENT] = GetValueWithUnit(oc4PicupCurrent, C_UNIT_CURRENT);
            row[C_COLUMN_NAME_OPERATION_TIMEMULTIPLIER] = operationTimeMultiplier;
            row[C_COLUMN_NAME_TIME_CURVE_TYPE] = timeCurveType;
            // For stage three, setting "1", current "1200" and time "0.1" give the cells "ON",
            // "1200A" and "0.1s".
            row[C_COLUMN_NAME_OC3_INST_SETTING] = GetOnOffString(oc3InstSetting);
            row[C_COLUMN_NAME_OC3_INST_CURRENT] = GetValueWithUnit(oc3InstCurrent, C_UNIT_CURRENT);
            row[C_COLUMN_NAME_OC3_INST_TIME] = GetValueWithUnit(oc3InstTime, C_UNIT_SECOUND);
            // Stage two uses the same three-cell pattern.
            row[C_COLUMN_NAME_OC2_INST_SETTING] = GetOnOffString(oc2InstSetting);
            row[C_COLUMN_NAME_OC2_INST_CURRENT] = GetValueWithUnit(oc2InstCurrent, C_UNIT_CURRENT);
            row[C_COLUMN_NAME_OC2_INST_TIME] = GetValueWithUnit(oc2InstTime, C_UNIT_SECOUND);
            // Stage one uses the same three-cell pattern.
            row[C_COLUMN_NAME_OC1_INST_SETTING] = GetOnOffString(oc1InstSetting);
            row[C_COLUMN_NAME_OC1_INST_CURRENT] = GetValueWithUnit(oc1InstCurrent, C_UNIT_CURRENT);
            row[C_COLUMN_NAME_OC1_INST_TIME] = GetValueWithUnit(oc1InstTime, C_UNIT_SECOUND);
            
            // Adding a row keeps the MELPRO-D range in the curve report.
            mCurveParamMelproDTable.Rows.Add(row);
        }


        /// <summary>
        /// ACB(VS1)乗除保護装置特性曲線パラメータ情報の追加
        /// </summary>
        /// <param name="refNo">参照番号</param>
        /// <param name="modelName">型式名称</param>
        /// <param name="trippingRelay">トリップするリレー数</param>
        /// <param name="ratedCurrent">定格電流[A]</param>
        /// <param name="In">In[A]</param>
        /// <param name="Ir">Ir</param>
        /// <param name="Iu">Iu[A]</param>
        /// <param name="TL">Tl</param>
        /// <param name="Isd">Isd[A]</param>
        /// <param name="I2T">I2T</param>
        /// <param name="Tsd">Tsd[s]</param>
        /// <param name="Ii">Ii[A]</param>
        public void AddCurveParamAcbVS1Data(string refNo,
                                           string modelName,
                                           string trippingRelay,
                                           string ratedCurrent,
                                           string In,
                                           string Ir,
                                           string Iu,
                                           string TL,
                                           string Isd,
                                           string I2T,
                                           string Tsd,
                                           string Ii)
        {
            // The VS1 table uses exactly the WS column layout and formatting. The two methods
            // differ only in the target table, and so in the bookmark each feeds.
            DataRow row = mCurveParamAcbVS1Table.NewRow();

            row[C_COLUMN_NAME_REFNO] = refNo;
            row[C_COLUMN_NAME_MODEL_NAME] = modelName;
            row[C_COLUMN_NAME_TRIPPING_RELAY] = trippingRelay;
            // Rated current and In get "A".
            row[C_COLUMN_NAME_RATED_CURRENT] = GetValueWithUnit(ratedCurrent, C_UNIT_CURRENT);
            row[C_COLUMN_NAME_CURVE_PARAM_IN] = GetValueWithUnit(In, C_UNIT_CURRENT);
            row[C_COLUMN_NAME_CURVE_PARAM_IR] = Ir;
            row[C_COLUMN_NAME_CURVE_PARAM_IU] = Iu;
            row[C_COLUMN_NAME_CURVE_PARAM_TL] = TL;
            row[C_COLUMN_NAME_CURVE_PARAM_ISD] = Isd;
            // I2T is mapped to "ON", "OFF" or empty, as in WS.
            row[C_COLUMN_NAME_CURVE_PARAM_I2T] = GetOnOffString(I2T);
            row[C_COLUMN_NAME_CURVE_PARAM_TSD] = Tsd;
            row[C_COLUMN_NAME_CURVE_PARAM_II] = Ii;

            // Adding a row keeps the VS1 range.
            mCurveParamAcbVS1Table.Rows.Add(row);
        }

        /// <summary>
        /// 計算書の作成(ワード出力)
        /// </summary>
        /// <param name="saveFilePath">作成する計算書のファイルパス</param>
        /// <param name="templateFilePath">ひな形の計算書のファイルパス</param>
        /// <returns>計算の戻り値クラス</returns>
        public ClsDataModelResult CreateFullReport(string saveFilePath, string templateFilePath) 
        {
            // result is assigned only on failure paths. On success, the method returns it with
            // whatever Result and Message ClsDataModelResult holds when constructed.
            ClsDataModelResult result = new ClsDataModelResult();

            // Inside the try the order is fixed. The project name, settings, circuit, device and
            // result tables are all filled before UpdateContents, so the contents update runs on
            // the finished document, and only then is the file saved. Any exception, from filling
            // or from saving, is reported as a write failure.
            try
            {
                // ワードファイルを新規作成
                ClsResult res = mWord.CreateNewFile(templateFilePath);

                // ファイル作成に成功した場合のみ
                if(res.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS) 
                {
                    // プロジェクト名を作成
                    mWord.ReplaceText(C_REPLACE_PROJECT_NAME, ProjectName);

                    // プロジェクト設定ページ作成
                    CreateProjctSettingPage();

                    // 回路情報ページ作成
                    CreateCircuitInformationPage();

                    // 機器情報ページ作成
                    CreateDeviceInformationPage();

                    // 計算結果ページ作成
                    CreateCalculationResultPage();

                    // 目次の更新
                    mWord.UpdateContents();

                    // 作成した計算書を保存
                    res = mWord.SaveAs(saveFilePath);
                    // res is reused for the SaveAs result. The check below therefore sees the save
                    // failure when saving fails, and the CreateNewFile failure when the template
                    // could not be opened. Print preview opens only after a successful save.
                    if(res.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS) 
                    {
                        // 作成した計算書を印刷プレビューで開く
                        mWord.PrintPreview();
                    }
                }

                // This maps the Word-layer code to the data-model code. A missing template gives
                // E_RESULT_FILE_NOTFOUND, failure to create the report file gives
                // E_RESULT_FAILED_WRITE_FILE, and any other non-success code gives
                // E_RESULT_INTERNAL_ERROR.
                if(res.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    // 戻り値を設定
                    if (res.Result == ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_REPORT_TEMPLATE_FILE)
                    {
                        result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FILE_NOTFOUND;
                    }
                    else if (res.Result == ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CREATE_REPORT_FILE)
                    {
                        result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_WRITE_FILE;
                    }
                    else
                    {
                        result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                    }
                    // The Word layer's message is passed through unchanged, so the caller sees the
                    // underlying reason.
                    result.Message = res.Message;
                }
            }
            catch (Exception e)
            {
                // 戻り値を設定
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_WRITE_FILE;
                // The exception's message replaces any message set earlier in the try.
                result.Message = e.Message;
            }
            finally
            {
                // 異常終了時はリソース廃棄
                if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS) 
                {
                    // Any failure path disposes mWord here; success leaves it undisposed. All
                    // three Create methods share this mWord, and none of them creates a new one.
                    mWord.Dispose();
                }
            }
            // 正常終了
            return result;
        }

        /// <summary>
        /// 短絡電流計算書の作成(ワード出力)
        /// </summary>
        /// <param name="saveFilePath">作成する計算書のファイルパス</param>
        /// <param name="templateFilePath">ひな形の計算書のファイルパス</param>
        /// <returns>計算の戻り値クラス</returns>
        public ClsDataModelResult CreateShortCircuitReport(string saveFilePath, string templateFilePath)
        {
            // The result handling is the same as in CreateFullReport; only the pages written
            // differ.
            ClsDataModelResult result = new ClsDataModelResult();

            // This report fills only the circuit-information and calculation-result tables. It
            // replaces no %...% placeholders, writes no device tables, and does not call
            // UpdateContents before saving.
            try
            {
                // ワードファイルを新規作成
                ClsResult res = mWord.CreateNewFile(templateFilePath);

                // ファイル作成に成功した場合のみ
                if (res.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    // 回路情報ページ作成
                    CreateCircuitInformationPage();

                    // 計算結果ページ作成
                    CreateCalculationResultPage();

                    // 作成した計算書を保存
                    res = mWord.SaveAs(saveFilePath);
                    // As in the full report, preview follows only a successful save, and res then
                    // carries the save outcome into the check below.
                    if (res.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                    {
                        // 作成した計算書を印刷プレビューで開く
                        mWord.PrintPreview();
                    }
                }

                // The same three-way mapping of Word-layer codes to ClsDataModelResult codes is
                // applied.
                if (res.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    // 戻り値を設定
                    if (res.Result == ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_REPORT_TEMPLATE_FILE)
                    {
                        result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FILE_NOTFOUND;
                    }
                    else if (res.Result == ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CREATE_REPORT_FILE)
                    {
                        result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_WRITE_FILE;
                    }
                    else
                    {
                        result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                    }
                    // The Word layer's message is copied through.
                    result.Message = res.Message;
                }
            }
            catch (Exception e)
            {
                // 戻り値を設定
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_WRITE_FILE;
                // An exception anywhere in the try, including while copying rows, is reported as a
                // write failure with its message.
                result.Message = e.Message;
            }
            finally
            {
                // 異常終了時はリソース廃棄
                if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    // A failure disposes the shared Word object, just as in the other two reports.
                    mWord.Dispose();
                }
            }
            // 正常終了
            return result;
        }

        /// <summary>
        /// 特性曲線計算書の作成(ワード出力)
        /// </summary>
        /// <param name="saveFilePath">作成する計算書のファイルパス</param>
        /// <param name="templateFilePath">ひな形の計算書のファイルパス</param>
        /// <returns>計算の戻り値クラス</returns>
        public ClsDataModelResult CreateCurveReport(string saveFilePath, string templateFilePath)
        {
            // The result handling is the same as in the other two Create methods.
            ClsDataModelResult result = new ClsDataModelResult();

            // This report uses only ProjectName, ProjectComment, CurveImage and the
            // characteristic-curve tables; the circuit, device and result tables are not written.
            try
            {
                // ワードファイルを新規作成
                ClsResult res = mWord.CreateNewFile(templateFilePath);

                // ファイル作成に成功した場合のみ
                if (res.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    // プロジェクト名を作成
                    mWord.ReplaceText(C_REPLACE_PROJECT_NAME, ProjectName);

                    // プロジェクトコメントを作成
                    mWord.ReplaceText(C_REPLACE_PROJECT_COMMENT, ProjectComment);

                    // 特性曲線画像を張る
                    mWord.AddImage(C_BOOKMARK_CURVE_IMAGE, CurveImage);
                    // The image bookmark is removed only after AddImage has used it to place the
                    // picture.
                    mWord.DeleteBookmark(C_BOOKMARK_CURVE_IMAGE);

                    // 特性曲線パラメータページ作成
                    CreateCurveParamterPage();

                    // 作成した計算書を保存
                    res = mWord.SaveAs(saveFilePath);
                    // Preview follows only a successful save.
                    if (res.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                    {
                        // 作成した計算書を印刷プレビューで開く
                        mWord.PrintPreview();
                    }
                }

                // Template-missing, file-creation and other Word-layer failures map to the same
                // three codes as in the other reports.
                if (res.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    // 戻り値を設定
                    if (res.Result == ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_REPORT_TEMPLATE_FILE)
                    {
                        result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FILE_NOTFOUND;
                    }
                    else if (res.Result == ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CREATE_REPORT_FILE)
                    {
                        result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_WRITE_FILE;
                    }
                    else
                    {
                        result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                    }
                    // The Word layer's message is passed through.
                    result.Message = res.Message;
                }
            }
            catch (Exception e)
            {
                // 戻り値を設定
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_WRITE_FILE;
                // An exception during image insertion or parameter filling is also reported as a
                // write failure.
                result.Message = e.Message;
            }
            finally
            {
                // 異常終了時はリソース廃棄
                if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    // mWord is disposed only when the report did not succeed.
                    mWord.Dispose();
                }
            }
            // 正常終了
            return result;
        }
        #endregion

        #region プライベート関数
        /// <summary>
        /// レポートモデル用データテーブルの初期化
        /// </summary>
        private void InitializeDataTable()
        {
            // 変圧器一覧情報
            mMvLvTransInfoTable = new DataTable();
            // The order in which columns are added here is the order of ItemArray, and so the
            // order of cells in each Word row. It need not match the order of assignments in the
            // Add methods. Each DataColumn is created from a name only, so every column holds
            // strings.
            mMvLvTransInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mMvLvTransInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mMvLvTransInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_PRIMARY_VOLTAGE));
            mMvLvTransInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SECONDARY_VOLTAGE));
            mMvLvTransInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_EARTHING_TYPE));
            // Capacity is added after EarthingType, which places it sixth in each transformer row.
            mMvLvTransInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CAPACITY));
            mMvLvTransInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SECONDARY_CURRENT));
            mMvLvTransInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_IMPEDANCE));
            mMvLvTransInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RX_RATIO));

            // In the generator columns, Voltage comes before EarthingType and Capacity, and the
            // five machine constants follow the rated current.
            mGeneratorInfoTable = new DataTable();
            mGeneratorInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mGeneratorInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mGeneratorInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_VOLTAGE));
            mGeneratorInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_EARTHING_TYPE));
            mGeneratorInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CAPACITY));
            mGeneratorInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RATED_CURRENT));
            mGeneratorInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_TRANSIENT_REACTANCE));
            mGeneratorInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_INITIAL_TRANSIENT_REACTANCE));
            mGeneratorInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_DC_TIME_CONSTANT));
            mGeneratorInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_INITIAL_TRANSIENT_TIME_CONSTANT));
            mGeneratorInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_STATOR_RESISTANCE));

            // This table has the same nine columns in the same order as the first transformer
            // table.
            mLvLvTransInfoTable = new DataTable();
            mLvLvTransInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mLvLvTransInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mLvLvTransInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_PRIMARY_VOLTAGE));
            mLvLvTransInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SECONDARY_VOLTAGE));
            mLvLvTransInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_EARTHING_TYPE));
            mLvLvTransInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CAPACITY));
            mLvLvTransInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SECONDARY_CURRENT));
            mLvLvTransInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_IMPEDANCE));
            mLvLvTransInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RX_RATIO));

            // 負荷一覧情報
            mGeneralLoadInfoTable = new DataTable();
            // Load columns are added in the order AddGeneralLoadData assigns them.
            mGeneralLoadInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mGeneralLoadInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mGeneralLoadInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_LOAD_CURRENT));
            mGeneralLoadInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CAPACITY));
            mGeneralLoadInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_POWER_OUTPUT));
            mGeneralLoadInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_POWER_FACTOR));

            // 電動機一覧情報
            mMotorInfoTable = new DataTable();
            // Motor columns follow AddMotorData's assignment order.
            mMotorInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mMotorInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mMotorInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_VOLTAGE));
            mMotorInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_STARTING_TYPE));
            mMotorInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_POWER_OUTPUT));
            mMotorInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_LOAD_CURRENT));

            // コンデンサバンク一覧情報
            mCapacitorbankInfoTable = new DataTable();
            // The capacitor bank has five columns, with Capacity before Reactor.
            mCapacitorbankInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mCapacitorbankInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mCapacitorbankInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_VOLTAGE));
            mCapacitorbankInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CAPACITY));
            mCapacitorbankInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REACTOR));

            // 外部グリッド一覧情報
            mSourceInfoTable = new DataTable();
            // Source columns end with Impedance and RXRatio, as the transformer tables do.
            mSourceInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mSourceInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mSourceInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_VOLTAGE));
            mSourceInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CAPACITY));
            mSourceInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_IMPEDANCE));
            mSourceInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RX_RATIO));

            //--------------------
            // 機器情報
            //--------------------
            // 遮断器情報
            mBreakerInfoTable = new DataTable();
            // Breaker device columns put Capacity right after RatedCurrent, ahead of NumberOfPoles
            // and AvailableAdjustment. This is what fixes the Word cell order seen in
            // AddBreakerInfoData.
            mBreakerInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mBreakerInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mBreakerInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_MODEL_NAME));
            mBreakerInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RATED_CURRENT));
            mBreakerInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CAPACITY));
            mBreakerInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_NUMBER_OF_POLES));
            mBreakerInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_AVAILABLE_ADJUSTMENT));
            mBreakerInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RESIDUAL_CURRENT_PROTECTION));
            mBreakerInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SELECTIVE_MAIN_NAME));
            mBreakerInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SELECTIVE_MAIN_MODEL));
            mBreakerInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SELECTIVE_CAPACITY));
            mBreakerInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CASCADE_MAIN_NAME));
            mBreakerInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CASCADE_MAIN_MODEL));
            mBreakerInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CASCADE_CAPACITY));

            // MC情報
            mMcInfoTable = new DataTable();
            // The MC device table has four columns.
            mMcInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mMcInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mMcInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_MODEL_NAME));
            mMcInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_THERMAL_RELAY));

            // 高圧部品情報
            mMvComponentInfoTable = new DataTable();
            // The component table has three columns.
            mMvComponentInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mMvComponentInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mMvComponentInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_MODEL_NAME));
            
            // インバータ追加定格情報
            mInverterInfoTable = new DataTable();
            // The inverter table has six columns, ending with the two reactors and multiple
            // ratings.
            mInverterInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mInverterInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mInverterInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_MODEL_NAME));
            mInverterInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_AC_REACTOR));
            mInverterInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_DC_REACTOR));
            mInverterInfoTable.Columns.Add(new DataColumn(C_COLUMN_NAME_MULTIPLE_RATINGS));

            // 遮断器計算結果
            mBreakerResultTable = new DataTable();
            // Breaker result columns follow AddBreakerResultData's assignment order.
            mBreakerResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mBreakerResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mBreakerResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_MODEL_NAME));
            mBreakerResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_NUMBER_OF_POLES));
            mBreakerResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RATED_CURRENT));
            mBreakerResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_VOLTAGE));
            mBreakerResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CALC_TYPE));
            mBreakerResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CAPACITY));
            mBreakerResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_IK3));
            mBreakerResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_IK2));
            mBreakerResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_IK1));
            mBreakerResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_IK1PE));

            // MC計算結果
            mMcResultTable = new DataTable();
            // MC result columns put Voltage last.
            mMcResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mMcResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mMcResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_MODEL_NAME));
            mMcResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_THERMAL_RELAY));
            mMcResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_VOLTAGE));

            // ケーブル計算結果
            mCableResultTable = new DataTable();
            // There are eighteen cable result columns. Each row's full ItemArray, including any
            // column added here, is passed to AddTableRow.
            mCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CONDUCTOR_MATERIAL));
            mCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_INSULATION_MATERIAL));
            mCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_LIVE_CONDUCTORS));
            mCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_INSTALLATION_METHOD));
            mCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SECTION_AREA));
            mCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CAPACITY));
            mCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_LENGTH));
            mCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_IK3));
            mCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_IK2));
            mCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_IK1));
            mCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_IK1PE));
            mCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_VOLTAGE));
            mCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RESISTANCE));
            mCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REACTANCE));
            mCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_VOLTAGE_DROP));
            mCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_VOLTAGE_HOLDING_RATIO));

            // バスバー計算結果
            mBusbarResultTable = new DataTable();
            // Busbar result columns match the cable list minus four descriptive columns, with
            // BusbarSize in place of SectionArea.
            mBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CONDUCTOR_MATERIAL));
            mBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_BUSBAR_SIZE));
            mBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CAPACITY));
            mBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_LENGTH));
            mBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_IK3));
            mBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_IK2));
            mBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_IK1));
            mBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_IK1PE));
            mBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_VOLTAGE));
            mBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RESISTANCE));
            mBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REACTANCE));
            mBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_VOLTAGE_DROP));
            mBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_VOLTAGE_HOLDING_RATIO));

            // バスダクト計算結果
            mBusductResultTable = new DataTable();
            // In the busduct table ConductorMaterial comes before RatedCurrent, so the rated
            // current is the fourth Word cell even though AddBusductResultData assigns it first.
            mBusductResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mBusductResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mBusductResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CONDUCTOR_MATERIAL));
            mBusductResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RATED_CURRENT));
            mBusductResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_BUSDUCT_SIZE));
            mBusductResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_LENGTH));
            mBusductResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_IK3));
            mBusductResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_IK2));
            mBusductResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_IK1));
            mBusductResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_IK1PE));

            // ケーブル＊ケーブル計算結果
            mCableNeutralCableResultTable = new DataTable();
            // The six neutral-path tables share one seven-column shape. Three have a SectionArea
            // column and three have BusbarSize in the same position.
            mCableNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mCableNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mCableNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CONDUCTOR_MATERIAL));
            mCableNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SECTION_AREA));
            mCableNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_LENGTH));
            mCableNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RESISTANCE));
            mCableNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REACTANCE));
            
            // ケーブル＊バスバー計算結果
            mCableNeutralBusbarResultTable = new DataTable();
            // Cable run, busbar neutral: BusbarSize is the fourth column.
            mCableNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mCableNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mCableNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CONDUCTOR_MATERIAL));
            mCableNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_BUSBAR_SIZE));
            mCableNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_LENGTH));
            mCableNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RESISTANCE));
            mCableNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REACTANCE));
            
            // バスバー＊ケーブル計算結果
            mBusbarNeutralCableResultTable = new DataTable();
            // Busbar run, cable neutral: SectionArea is the fourth column.
            mBusbarNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mBusbarNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mBusbarNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CONDUCTOR_MATERIAL));
            mBusbarNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SECTION_AREA));
            mBusbarNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_LENGTH));
            mBusbarNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RESISTANCE));
            mBusbarNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REACTANCE));
            
            // バスバー＊バスバー計算結果
            mBusbarNeutralBusbarResultTable = new DataTable();
            // Busbar run, busbar neutral.
            mBusbarNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mBusbarNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mBusbarNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CONDUCTOR_MATERIAL));
            mBusbarNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_BUSBAR_SIZE));
            mBusbarNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_LENGTH));
            mBusbarNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RESISTANCE));
            mBusbarNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REACTANCE));
            
            // バスダクト＊ケーブル計算結果
            mBusductNeutralCableResultTable = new DataTable();
            // Busduct run, cable neutral.
            mBusductNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mBusductNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mBusductNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CONDUCTOR_MATERIAL));
            mBusductNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SECTION_AREA));
            mBusductNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_LENGTH));
            mBusductNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RESISTANCE));
            mBusductNeutralCableResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REACTANCE));
            
            // バスダクト＊バスバー計算結果
            mBusductNeutralBusbarResultTable = new DataTable();
            // Busduct run, busbar neutral.
            mBusductNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_SEQNO));
            mBusductNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mBusductNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CONDUCTOR_MATERIAL));
            mBusductNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_BUSBAR_SIZE));
            mBusductNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_LENGTH));
            mBusductNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RESISTANCE));
            mBusductNeutralBusbarResultTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REACTANCE));

            // MCBパラメータ
            mCurveParamMcbTable = new DataTable();
            // The curve parameter tables start with RefNo; none of them has a SequenceNumber
            // column.
            mCurveParamMcbTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mCurveParamMcbTable.Columns.Add(new DataColumn(C_COLUMN_NAME_MODEL_NAME));
            mCurveParamMcbTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_IN));
            mCurveParamMcbTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_II));

            // ACB(WS)特性曲線パラメータ情報
            mCurveParamAcbWSTable = new DataTable();
            // The WS columns end with I2T, Tsd and Ii, matching AddCurveParamAcbWSData.
            mCurveParamAcbWSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mCurveParamAcbWSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_MODEL_NAME));
            mCurveParamAcbWSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_TRIPPING_RELAY));
            mCurveParamAcbWSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RATED_CURRENT));
            mCurveParamAcbWSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_IN));
            mCurveParamAcbWSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_IR));
            mCurveParamAcbWSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_IU));
            mCurveParamAcbWSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_TL));
            mCurveParamAcbWSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_ISD));
            mCurveParamAcbWSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_I2T));
            mCurveParamAcbWSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_TSD));
            mCurveParamAcbWSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_II));

            // ACB(WM)特性曲線パラメータ情報
            mCurveParamAcbWMTable = new DataTable();
            // WM has IL in the sixth column.
            mCurveParamAcbWMTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mCurveParamAcbWMTable.Columns.Add(new DataColumn(C_COLUMN_NAME_MODEL_NAME));
            mCurveParamAcbWMTable.Columns.Add(new DataColumn(C_COLUMN_NAME_TRIPPING_RELAY));
            mCurveParamAcbWMTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RATED_CURRENT));
            mCurveParamAcbWMTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_IN));
            mCurveParamAcbWMTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_IL));
            mCurveParamAcbWMTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_TL));
            mCurveParamAcbWMTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_ISD));
            mCurveParamAcbWMTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_I2T));
            mCurveParamAcbWMTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_TSD));
            mCurveParamAcbWMTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_II));

            // ACB(WB)特性曲線パラメータ情報
            mCurveParamAcbWBTable = new DataTable();
            // WB has only seven columns.
            mCurveParamAcbWBTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mCurveParamAcbWBTable.Columns.Add(new DataColumn(C_COLUMN_NAME_MODEL_NAME));
            mCurveParamAcbWBTable.Columns.Add(new DataColumn(C_COLUMN_NAME_TRIPPING_RELAY));
            mCurveParamAcbWBTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RATED_CURRENT));
            mCurveParamAcbWBTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_IN));
            mCurveParamAcbWBTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_IR));
            mCurveParamAcbWBTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_II));

            // ACB(WF)特性曲線パラメータ情報
            mCurveParamAcbWFTable = new DataTable();
            // WF has A in the seventh column.
            mCurveParamAcbWFTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mCurveParamAcbWFTable.Columns.Add(new DataColumn(C_COLUMN_NAME_MODEL_NAME));
            mCurveParamAcbWFTable.Columns.Add(new DataColumn(C_COLUMN_NAME_TRIPPING_RELAY));
            mCurveParamAcbWFTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RATED_CURRENT));
            mCurveParamAcbWFTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_IN));
            mCurveParamAcbWFTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_IR));
            mCurveParamAcbWFTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_A));
            mCurveParamAcbWFTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_TL));
            mCurveParamAcbWFTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_ISD));
            mCurveParamAcbWFTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_I2T));
            mCurveParamAcbWFTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_TSD));
            mCurveParamAcbWFTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_II));

            // MCCB(WSV)保護装置特性曲線パラメータ情報
            mCurveParamMccbWSVTable = new DataTable();
            // WSV has I6T after In and IR14 last.
            mCurveParamMccbWSVTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mCurveParamMccbWSVTable.Columns.Add(new DataColumn(C_COLUMN_NAME_MODEL_NAME));
            mCurveParamMccbWSVTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RATED_CURRENT));
            mCurveParamMccbWSVTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_IN));
            mCurveParamMccbWSVTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_I6T));
            mCurveParamMccbWSVTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_TL));
            mCurveParamMccbWSVTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_ISD));
            mCurveParamMccbWSVTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_I2T));
            mCurveParamMccbWSVTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_TSD));
            mCurveParamMccbWSVTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_II));
            mCurveParamMccbWSVTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_IR14));

            // MCCB(WWS)保護装置特性曲線パラメータ情報
            mCurveParamMccbWWSTable = new DataTable();
            // WWS has eight columns and no switch columns.
            mCurveParamMccbWWSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mCurveParamMccbWWSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_MODEL_NAME));
            mCurveParamMccbWWSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_RATED_CURRENT));
            mCurveParamMccbWWSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_IN));
            mCurveParamMccbWWSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_TL));
            mCurveParamMccbWWSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_ISD));
            mCurveParamMccbWWSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_TSD));
            mCurveParamMccbWWSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_II));

            // MELPRO-D保護装置特性曲線パラメータ情報
            mCurveParamMelproDTable = new DataTable();
            // MELPRO-D columns keep the stage order 4, then 3, 2, 1, matching
            // AddCurveParamMelproDData.
            mCurveParamMelproDTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mCurveParamMelproDTable.Columns.Add(new DataColumn(C_COLUMN_NAME_MODEL_NAME));
            mCurveParamMelproDTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CT_PRIMARY_CURRENT));
            mCurveParamMelproDTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CT_SECONDARY_CURRENT));
            mCurveParamMelproDTable.Columns.Add(new DataColumn(C_COLUMN_NAME_OC4_PICUP_SETTEING));
            mCurveParamMelproDTable.Columns.Add(new DataColumn(C_COLUMN_NAME_OC4_PICUP_CURRENT));
            mCurveParamMelproDTable.Columns.Add(new DataColumn(C_COLUMN_NAME_OPERATION_TIMEMULTIPLIER));
            mCurveParamMelproDTable.Columns.Add(new DataColumn(C_COLUMN_NAME_TIME_CURVE_TYPE));
            mCurveParamMelproDTable.Columns.Add(new DataColumn(C_COLUMN_NAME_OC3_INST_SETTING));
            mCurveParamMelproDTable.Columns.Add(new DataColumn(C_COLUMN_NAME_OC3_INST_CURRENT));
            mCurveParamMelproDTable.Columns.Add(new DataColumn(C_COLUMN_NAME_OC3_INST_TIME));
            mCurveParamMelproDTable.Columns.Add(new DataColumn(C_COLUMN_NAME_OC2_INST_SETTING));
            mCurveParamMelproDTable.Columns.Add(new DataColumn(C_COLUMN_NAME_OC2_INST_CURRENT));
            mCurveParamMelproDTable.Columns.Add(new DataColumn(C_COLUMN_NAME_OC2_INST_TIME));
            mCurveParamMelproDTable.Columns.Add(new DataColumn(C_COLUMN_NAME_OC1_INST_SETTING));
            mCurveParamMelproDTable.Columns.Add(new DataColumn(C_COLUMN_NAME_OC1_INST_CURRENT));
            mCurveParamMelproDTable.Columns.Add(new DataColumn(C_COLUMN_NAME_OC1_INST_TIME));

            // MELPRO-S保護装置特性曲線パラメータ情報
            mCurveParamMelproSTable = new DataTable();
            // MELPRO-S has eight columns, with the long-term and instantaneous currents in fifth
            // and eighth place.
            mCurveParamMelproSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mCurveParamMelproSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_MODEL_NAME));
            mCurveParamMelproSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CT_PRIMARY_CURRENT));
            mCurveParamMelproSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_CT_SECONDARY_CURRENT));
            mCurveParamMelproSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_LONGTERM_CURRENT));
            mCurveParamMelproSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_OPERATION_TIMEMULTIPLIER));
            mCurveParamMelproSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_TIME_CURVE_TYPE));
            mCurveParamMelproSTable.Columns.Add(new DataColumn(C_COLUMN_NAME_INST_CURRENT));

            // ACB(VS1)特性曲線パラメータ情報
            mCurveParamAcbVS1Table = new DataTable();
            // The VS1 columns repeat the WS list in the same order.
            mCurveParamAcbVS1Table.Columns.Add(new DataColumn(C_COLUMN_NAME_REFNO));
            mCurveParamAcbVS1Table.Columns.Add(new DataColumn(C_COLUMN_NAME_MODEL_NAME));
            mCurveParamAcbVS1Table.Columns.Add(new DataColumn(C_COLUMN_NAME_TRIPPING_RELAY));
            mCurveParamAcbVS1Table.Columns.Add(new DataColumn(C_COLUMN_NAME_RATED_CURRENT));
            mCurveParamAcbVS1Table.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_IN));
            mCurveParamAcbVS1Table.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_IR));
            mCurveParamAcbVS1Table.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_IU));
            mCurveParamAcbVS1Table.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_TL));
            mCurveParamAcbVS1Table.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_ISD));
            mCurveParamAcbVS1Table.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_I2T));
            mCurveParamAcbVS1Table.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_TSD));
            mCurveParamAcbVS1Table.Columns.Add(new DataColumn(C_COLUMN_NAME_CURVE_PARAM_II));
        }

        /// <summary>
        /// 単位付きの値を返却する。
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="unit">単位</param>
        /// <returns></returns>
        private string GetValueWithUnit(string value, string unit)
        {
            // The result starts as the input, so null, "" and whitespace-only text come back
            // unchanged. "   " is returned as "   ", not trimmed.
            string result = value;

            // string.IsNullOrWhiteSpace is the only check, with no numeric test, so "n/a" with "A"
            // becomes "n/aA". GetValueWithUnitOrLock is the variant that requires a decimal.
            if (!string.IsNullOrWhiteSpace(value))
            {
                // The unit is appended with no space, so "400" and "V" give "400V".
                result = string.Format("{0}{1}", value, unit);
            }

            // The caller stores the returned text directly in a DataRow column.
            return result;
        }

        /// <summary>
        /// オン・オフ文字列
        /// </summary>
        /// <param name="value">値</param>
        /// <returns></returns>
        private string GetOnOffString(string value)
        {
            // Empty text is the fallback for anything that is neither C_ON_VALUE nor C_OFF_VALUE,
            // for example "2", " 1" or "on".
            string result = string.Empty;

            // オン・オフに応じた文字列を返却
            if (value.Equals(C_ON_VALUE))
            {
                // string.Equals here is an ordinal, case-sensitive comparison, so only the exact
                // text "1" maps to "ON". A null value throws a NullReferenceException before
                // either comparison runs.
                result = C_ON_STRING;
            }
            else if (value.Equals(C_OFF_VALUE))
            {
                // Only the exact text "0" maps to "OFF".
                result = C_OFF_STRING;
            }

            // The returned text goes straight into the parameter table cell.
            return result;
        }

        /// <summary>
        /// プロジェクト設定ページの作成
        /// </summary>
        private void CreateProjctSettingPage()
        {
            // プロジェクト設定「系統周波数」
            mWord.ReplaceText(C_REPLACE_PROJECT_FREQUENCY, NetworkFrequency);

            // プロジェクト設定「最大電圧降下(%)」
            mWord.ReplaceText(C_REPLACE_PROJECT_MAX_VOLTAGE_DROP, VoltageDrop);

            // プロジェクト設定「機種選定に関する優先事項」
            mWord.ReplaceText(C_REPLACE_PROJECT_PROPRITY_OF_MODEL_SELECTION, SelectPriorityTypeName);

            // プロジェクト設定「Maximum Permissible cable cross-section」
            mWord.ReplaceText(C_REPLACE_PROJECT_MAX_PERMISSIBLE_CABLE_CROS_SECTION, LVcableSectionalArea);

            // プロジェクト設定「ケーブル　周囲温度」
            mWord.ReplaceText(C_BOOKMARK_PROJECT_CABLE_AMBIENT_TEMPERATURE, LVcableTemperature);

            // プロジェクト設定「ケーブル　最大許容電圧降下（%）」
            mWord.ReplaceText(C_REPLACE_PROJECT_CABLE_MAX_PERMISSIBLE_VOLTAGE_DROP, LVcableVoltageDrop);

            // プロジェクト設定「バスバー　周囲温度」
            mWord.ReplaceText(C_REPLACE_PROJECT_BUSBER_AMBIENT_TEMPERATURE, BusbarTtemperature);

            // プロジェクト設定「バスバー　最大許容電圧降下（%）」
            mWord.ReplaceText(C_REPLACE_PROJECT_BUSBER_MAX_VOLTAGE_DROP, BusbarVoltageDrop);

            // プロジェクト設定「バスダクト　周囲温度」
            mWord.ReplaceText(C_REPLACE_PROJECT_BUSDUCT_AMBIENT_TEMPERATURE, BusductTemperature);

            // プロジェクト設定「バスダクト　最大許容電圧降下（%）」
            mWord.ReplaceText(C_REPLACE_PROJECT_BUSDUCT_MAX_VOLTAGE_DROP, BusductVoltageDrop);

            // プロジェクト設定「遮断器定格安全度（%）(転流リアクタンス比)」
            mWord.ReplaceText(C_REPLACE_PROJECT_RATED_SAFTY_FACTOR_CB, RatedSaftyFactorCB);

            // プロジェクト設定「国（地域）」
            mWord.ReplaceText(C_REPLACE_PROJECT_COUNTRY_REGION, CountryRegionName);

            // プロジェクト設定「コメント」
            mWord.ReplaceText(C_REPLACE_PROJECT_COMMENT, ProjectComment);

            // レポート設定「企業名」
            mWord.ReplaceText(C_REPLACE_REPORT_COMPANY_NAME, ReportCompanyName);

            // レポート設定「企業電話番号」
            mWord.ReplaceText(C_REPLACE_REPORT_COMPANY_PHONE_NUM, ReportCompanyPhone);

            // レポート設定「企業府市町村」
            mWord.ReplaceText(C_REPLACE_REPORT_COMPANY_STREET, ReportCompanyStreet);

            // レポート設定「企業区市町村」
            mWord.ReplaceText(C_REPLACE_REPORT_COMPANY_CITY, ReportCompanyCity);

            // レポート設定「企業郵便番号」
            mWord.ReplaceText(C_REPLACE_REPORT_COMPANY_ZIP_CODE, ReportCompanyZipCode);

            // レポート設定「企業都道府県」
            mWord.ReplaceText(C_REPLACE_REPORT_COMPANY_STATE, ReportCompanyState);

            // レポート設定「企業国（地域）」
            mWord.ReplaceText(C_BOOKMARK_REPORT_COMPANY_COUNTRY, ReportCompanyCountry);

            // レポート設定「企業WEBサイト」
            mWord.ReplaceText(C_REPLACE_REPORT_COMPANY_WEB_SITE, ReportCompanyWebSite);

            // レポートプロジェクト名
            mWord.ReplaceText(C_REPLACE_REPORT_PROJECT_NAME, ReportProjectName);

            // レポートプロジェクト現地名
            mWord.ReplaceText(C_REPLACE_REPORT_PROJECT_PLACE, ReportProjectPlace);

            // レポート顧客名
            mWord.ReplaceText(C_REPLACE_REPORT_PROJECT_CUSTOMER_NAME, ReportProjectCustomer);

            // レポートプロジェクト改訂歴
            mWord.ReplaceText(C_REPLACE_REPORT_PROJECT_REVISION, ReportProjectRevision);
        }

        /// <summary>
        /// 回路情報ページの作成
        /// </summary>
        private void CreateCircuitInformationPage()
        {
            // 4　Power Sourceの出力
            foreach (DataRow tmpRow in mSourceInfoTable.Rows)
            {
                // Each row's ItemArray, in column order, is passed to AddTableRow together with
                // the bookmark that marks the Word table. Source rows are written first.
                mWord.AddTableRow(C_BOOKMARK_ELEMNT_INFO_SOURCE, tmpRow.ItemArray);
            }
            // The bookmark is deleted even when the table had no rows, so an empty section on this
            // page stays in the document. Only DeleteRange, used in CreateCurveParamterPage,
            // removes a bookmarked range.
            mWord.DeleteBookmark(C_BOOKMARK_ELEMNT_INFO_SOURCE);

            // 5-1 変圧器
            foreach (DataRow tmpRow in mMvLvTransInfoTable.Rows) 
            {
                // The medium/low-voltage transformer rows use their own bookmark and never mix
                // with the low/low-voltage transformer rows written below.
                mWord.AddTableRow(C_BOOKMARK_ELEMNT_INFO_MV_LV_TRANS, tmpRow.ItemArray);
            }
            // After this the bookmark no longer exists in the open document, so this table is
            // filled once per report.
            mWord.DeleteBookmark(C_BOOKMARK_ELEMNT_INFO_MV_LV_TRANS);

            // 5-2-1 発電機
            foreach (DataRow tmpRow in mGeneratorInfoTable.Rows)
            {
                // Generator rows carry eleven cells each, in the generator table's column order.
                mWord.AddTableRow(C_BOOKMARK_ELEMNT_INFO_GENERATOR, tmpRow.ItemArray);
            }
            // The generator bookmark is removed whether or not rows were written.
            mWord.DeleteBookmark(C_BOOKMARK_ELEMNT_INFO_GENERATOR);

            // 5-2-2 変圧器
            foreach (DataRow tmpRow in mLvLvTransInfoTable.Rows)
            {
                // The low/low-voltage transformer rows have the same nine-cell layout as the
                // medium/low ones.
                mWord.AddTableRow(C_BOOKMARK_ELEMNT_INFO_LV_LV_TRANS, tmpRow.ItemArray);
            }
            // The bookmark is removed after the loop.
            mWord.DeleteBookmark(C_BOOKMARK_ELEMNT_INFO_LV_LV_TRANS);

            // 5-2-3 負荷
            foreach (DataRow tmpRow in mGeneralLoadInfoTable.Rows)
            {
                // Load rows carry six cells.
                mWord.AddTableRow(C_BOOKMARK_ELEMNT_INFO_GENERALLOAD, tmpRow.ItemArray);
            }
            // The load bookmark is removed.
            mWord.DeleteBookmark(C_BOOKMARK_ELEMNT_INFO_GENERALLOAD);

            // 5-3-1「電動機」
            foreach (DataRow tmpRow in mMotorInfoTable.Rows)
            {
                // Motor rows carry six cells.
                mWord.AddTableRow(C_BOOKMARK_ELEMNT_INFO_MOTOR, tmpRow.ItemArray);
            }
            // The motor bookmark is removed.
            mWord.DeleteBookmark(C_BOOKMARK_ELEMNT_INFO_MOTOR);

            // 5-3-2「コンデンサバンク」
            foreach (DataRow tmpRow in mCapacitorbankInfoTable.Rows)
            {
                // Capacitor bank rows carry five cells.
                mWord.AddTableRow(C_BOOKMARK_ELEMNT_INFO_CAPACITORBANK, tmpRow.ItemArray);
            }
            // This is the last circuit table, and its bookmark is removed like the others.
            mWord.DeleteBookmark(C_BOOKMARK_ELEMNT_INFO_CAPACITORBANK);
        }

        /// <summary>
        /// 機器情報ページの作成
        /// </summary>
        private void CreateDeviceInformationPage()
        {
            // 6-1 高圧機器
            foreach (DataRow tmpRow in mMvComponentInfoTable.Rows)
            {
                // Only CreateFullReport writes this page. Device rows added before the other
                // reports are kept in their tables but are not written by them.
                mWord.AddTableRow(C_BOOKMARK_DEVICE_INFO_MVCOMPONENT, tmpRow.ItemArray);
            }
            // The bookmark is removed even for an empty table.
            mWord.DeleteBookmark(C_BOOKMARK_DEVICE_INFO_MVCOMPONENT);

            // 6-2 ACB・MCCB・ELCBの場合
            foreach (DataRow tmpRow in mBreakerInfoTable.Rows)
            {
                // Breaker rows reach the Word table with Capacity in the fifth cell, following the
                // breaker table's column order.
                mWord.AddTableRow(C_BOOKMARK_DEVICE_INFO_BREAKER, tmpRow.ItemArray);
            }
            // The breaker bookmark is removed after the loop.
            mWord.DeleteBookmark(C_BOOKMARK_DEVICE_INFO_BREAKER);

            // 6-3 MCの場合
            foreach (DataRow tmpRow in mMcInfoTable.Rows)
            {
                // MC rows carry four cells.
                mWord.AddTableRow(C_BOOKMARK_DEVICE_INFO_MC, tmpRow.ItemArray);
            }
            // The MC bookmark is removed.
            mWord.DeleteBookmark(C_BOOKMARK_DEVICE_INFO_MC);

            // 6-4 インバータの場合
            foreach (DataRow tmpRow in mInverterInfoTable.Rows)
            {
                // Inverter rows carry six cells.
                mWord.AddTableRow(C_BOOKMARK_DEVICE_INFO_INVERTER, tmpRow.ItemArray);
            }
            // The inverter bookmark is removed last on this page.
            mWord.DeleteBookmark(C_BOOKMARK_DEVICE_INFO_INVERTER);
        }

        /// <summary>
        /// 計算結果ページの作成
        /// </summary>
        private void CreateCalculationResultPage()
        {
            // 7-1 遮断器の選定・検証計算
            foreach (DataRow tmpRow in mBreakerResultTable.Rows)
            {
                // The full and short-circuit reports share this page. Each of its eleven tables is
                // copied to its own bookmark, and the bookmark is then deleted. The order is
                // breaker, MC, cable, cable neutrals, busbar, busbar neutrals, busduct, busduct
                // neutrals.
                mWord.AddTableRow(C_BOOKMARK_RESULT_TABLE_BREAKER, tmpRow.ItemArray);
            }
            // The bookmark is deleted even when no breaker result rows exist.
            mWord.DeleteBookmark(C_BOOKMARK_RESULT_TABLE_BREAKER);

            // 7-2 MCの選定・検証計算
            foreach (DataRow tmpRow in mMcResultTable.Rows)
            {
                // MC result rows carry five cells.
                mWord.AddTableRow(C_BOOKMARK_RESULT_TABLE_MC, tmpRow.ItemArray);
            }
            // The MC result bookmark is removed.
            mWord.DeleteBookmark(C_BOOKMARK_RESULT_TABLE_MC);

            // 7-4 低圧電路の検証計算「低圧ケーブルの＊（すべてが追加される）
            foreach (DataRow tmpRow in mCableResultTable.Rows)
            {
                // Each cable row carries eighteen cells.
                mWord.AddTableRow(C_BOOKMARK_RESULT_TABLE_LVCABLE, tmpRow.ItemArray);
            }
            // The cable bookmark is removed.
            mWord.DeleteBookmark(C_BOOKMARK_RESULT_TABLE_LVCABLE);
            
            // 7-4 低圧電路の検証計算「Nケーブル＊ケーブル」
            foreach (DataRow tmpRow in mCableNeutralCableResultTable.Rows)
            {
                // Neutral-path rows of cable runs go to two separate Word tables, one for cable
                // neutrals and one for busbar neutrals.
                mWord.AddTableRow(C_BOOKMARK_RESULT_TABLE_CABLE_NEUTRALCABLE, tmpRow.ItemArray);
            }
            // The cable neutral-cable bookmark is removed.
            mWord.DeleteBookmark(C_BOOKMARK_RESULT_TABLE_CABLE_NEUTRALCABLE);
            
            // 7-4 低圧電路の検証計算「Nケーブル＊バスバー」
            foreach (DataRow tmpRow in mCableNeutralBusbarResultTable.Rows)
            {
                // This uses the cable neutral-busbar bookmark.
                mWord.AddTableRow(C_BOOKMARK_RESULT_TABLE_CABLE_NEUTRALBUSBAR, tmpRow.ItemArray);
            }
            // The cable neutral-busbar bookmark is removed.
            mWord.DeleteBookmark(C_BOOKMARK_RESULT_TABLE_CABLE_NEUTRALBUSBAR);

            // 7-5 バスバーの検証計算「低圧バスバーの＊（全て出力される）
            foreach (DataRow tmpRow in mBusbarResultTable.Rows)
            {
                // Busbar rows carry fifteen cells.
                mWord.AddTableRow(C_BOOKMARK_RESULT_TABLE_BUSBAR, tmpRow.ItemArray);
            }
            // The busbar bookmark is removed.
            mWord.DeleteBookmark(C_BOOKMARK_RESULT_TABLE_BUSBAR);

            // 7-5 低圧電路の検証計算「Nバスバー＊ケーブル」
            foreach (DataRow tmpRow in mBusbarNeutralCableResultTable.Rows)
            {
                // Busbar run, cable neutral rows.
                mWord.AddTableRow(C_BOOKMARK_RESULT_TABLE_BUSBAR_NEUTRALCABLE, tmpRow.ItemArray);
            }
            // The bookmark is removed.
            mWord.DeleteBookmark(C_BOOKMARK_RESULT_TABLE_BUSBAR_NEUTRALCABLE);

            // 7-5 低圧電路の検証計算「Nバスバー＊バスバー」
            foreach (DataRow tmpRow in mBusbarNeutralBusbarResultTable.Rows)
            {
                // Busbar run, busbar neutral rows.
                mWord.AddTableRow(C_BOOKMARK_RESULT_TABLE_BUSBAR_NEUTRALBUSBAR, tmpRow.ItemArray);
            }
            // The bookmark is removed.
            mWord.DeleteBookmark(C_BOOKMARK_RESULT_TABLE_BUSBAR_NEUTRALBUSBAR);

            // 7-6 低圧電路の検証計算「バスダクトの＊（全てが出力される）「
            foreach (DataRow tmpRow in mBusductResultTable.Rows)
            {
                // Busduct rows carry ten cells, with rated current after conductor material.
                mWord.AddTableRow(C_BOOKMARK_RESULT_TABLE_BUSDUCT, tmpRow.ItemArray);
            }
            // The busduct bookmark is removed.
            mWord.DeleteBookmark(C_BOOKMARK_RESULT_TABLE_BUSDUCT);

            // 7-6 低圧電路の検証計算「Nバスダクト＊ケーブル」
            foreach (DataRow tmpRow in mBusductNeutralCableResultTable.Rows)
            {
                // Busduct run, cable neutral rows.
                mWord.AddTableRow(C_BOOKMARK_RESULT_TABLE_BUSDUCT_NEUTRALCABLE, tmpRow.ItemArray);
            }
            // The bookmark is removed.
            mWord.DeleteBookmark(C_BOOKMARK_RESULT_TABLE_BUSDUCT_NEUTRALCABLE);

            // 7-6 低圧電路の検証計算「Nバスダクト＊バスバー」
            foreach (DataRow tmpRow in mBusductNeutralBusbarResultTable.Rows)
            {
                // Busduct run, busbar neutral rows.
                mWord.AddTableRow(C_BOOKMARK_RESULT_TABLE_BUSDUCT_NEUTRALBUSBAR, tmpRow.ItemArray);
            }
            // This is the last bookmark of the result page.
            mWord.DeleteBookmark(C_BOOKMARK_RESULT_TABLE_BUSDUCT_NEUTRALBUSBAR);
        }

        /// <summary>
        /// 特性曲線パラメータページの作成
        /// </summary>
        private void CreateCurveParamterPage()
        {
            // MELPRO-Dパラメータ情報
            if (0 == mCurveParamMelproDTable.Rows.Count)
            {
                // An empty MELPRO-D table removes its bookmarked range with DeleteRange instead of
                // leaving an empty table behind. Every curve-parameter table below follows the
                // same rule.
                mWord.DeleteRange(C_BOOKMARK_CURVE_PARAM_MELPRO_D);
            }
            else
            {
                // When rows are present, each one is added, and then only the bookmark is removed,
                // so the filled table stays.
                foreach (DataRow tmpRow in mCurveParamMelproDTable.Rows)
                {
                    mWord.AddTableRow(C_BOOKMARK_CURVE_PARAM_MELPRO_D, tmpRow.ItemArray);
                }
                // Only the bookmark goes; the filled table stays in the document.
                mWord.DeleteBookmark(C_BOOKMARK_CURVE_PARAM_MELPRO_D);
            }

            // MELPRO-Sパラメータ情報
            if (0 == mCurveParamMelproSTable.Rows.Count)
            {
                // With no MELPRO-S rows, the whole bookmarked range is deleted.
                mWord.DeleteRange(C_BOOKMARK_CURVE_PARAM_MELPRO_S);
            }
            else
            {
                // Each MELPRO-S row adds eight cells.
                foreach (DataRow tmpRow in mCurveParamMelproSTable.Rows)
                {
                    mWord.AddTableRow(C_BOOKMARK_CURVE_PARAM_MELPRO_S, tmpRow.ItemArray);
                }
                // The bookmark is removed after filling.
                mWord.DeleteBookmark(C_BOOKMARK_CURVE_PARAM_MELPRO_S);
            }

            // ACB(WS)パラメータ情報
            if (0 == mCurveParamAcbWSTable.Rows.Count)
            {
                // With no WS rows, the WS range is deleted.
                mWord.DeleteRange(C_BOOKMARK_CURVE_PARAM_WS);
            }
            else 
            {
                // Each WS row adds twelve cells.
                foreach (DataRow tmpRow in mCurveParamAcbWSTable.Rows)
                {
                    mWord.AddTableRow(C_BOOKMARK_CURVE_PARAM_WS, tmpRow.ItemArray);
                }
                // The WS bookmark is removed.
                mWord.DeleteBookmark(C_BOOKMARK_CURVE_PARAM_WS);
            }

            // ACB(WM)パラメータ情報
            if (0 == mCurveParamAcbWMTable.Rows.Count)
            {
                // With no WM rows, the WM range is deleted.
                mWord.DeleteRange(C_BOOKMARK_CURVE_PARAM_WM);
            }
            else 
            {
                // Each WM row adds eleven cells.
                foreach (DataRow tmpRow in mCurveParamAcbWMTable.Rows)
                {
                    mWord.AddTableRow(C_BOOKMARK_CURVE_PARAM_WM, tmpRow.ItemArray);
                }
                // The WM bookmark is removed.
                mWord.DeleteBookmark(C_BOOKMARK_CURVE_PARAM_WM);
            }

            // ACB(WB)パラメータ情報
            if (0 == mCurveParamAcbWBTable.Rows.Count)
            {
                // With no WB rows, the WB range is deleted.
                mWord.DeleteRange(C_BOOKMARK_CURVE_PARAM_WB);
            }
            else 
            {
                // Each WB row adds seven cells.
                foreach (DataRow tmpRow in mCurveParamAcbWBTable.Rows)
                {
                    mWord.AddTableRow(C_BOOKMARK_CURVE_PARAM_WB, tmpRow.ItemArray);
                }
                // The WB bookmark is removed.
                mWord.DeleteBookmark(C_BOOKMARK_CURVE_PARAM_WB);
            }

            // ACB(WF)パラメータ情報
            if (0 == mCurveParamAcbWFTable.Rows.Count)
            {
                // With no WF rows, the WF range is deleted.
                mWord.DeleteRange(C_BOOKMARK_CURVE_PARAM_WF);
            }
            else 
            {
                // Each WF row adds twelve cells.
                foreach (DataRow tmpRow in mCurveParamAcbWFTable.Rows)
                {
                    mWord.AddTableRow(C_BOOKMARK_CURVE_PARAM_WF, tmpRow.ItemArray);
                }
                // The WF bookmark is removed.
                mWord.DeleteBookmark(C_BOOKMARK_CURVE_PARAM_WF);
            }

            // MCCB(WSV)パラメータ情報
            if (0 == mCurveParamMccbWSVTable.Rows.Count)
            {
                // With no WSV rows, the WSV range is deleted.
                mWord.DeleteRange(C_BOOKMARK_CURVE_PARAM_WSV);
            }
            else 
            {
                // Each WSV row adds eleven cells.
                foreach (DataRow tmpRow in mCurveParamMccbWSVTable.Rows)
                {
                    mWord.AddTableRow(C_BOOKMARK_CURVE_PARAM_WSV, tmpRow.ItemArray);
                }
                // The WSV bookmark is removed.
                mWord.DeleteBookmark(C_BOOKMARK_CURVE_PARAM_WSV);
            }

            // MCCB(WWS)パラメータ情報
            if (0 == mCurveParamMccbWWSTable.Rows.Count)
            {
                // With no WWS rows, the WWS range is deleted.
                mWord.DeleteRange(C_BOOKMARK_CURVE_PARAM_WWS);
            }
            else 
            {
                // Each WWS row adds eight cells.
                foreach (DataRow tmpRow in mCurveParamMccbWWSTable.Rows)
                {
                    mWord.AddTableRow(C_BOOKMARK_CURVE_PARAM_WWS, tmpRow.ItemArray);
                }
                // The WWS bookmark is removed.
                mWord.DeleteBookmark(C_BOOKMARK_CURVE_PARAM_WWS);
            }

            // ACB(VS1)パラメータ情報
            if (0 == mCurveParamAcbVS1Table.Rows.Count)
            {
                // With no VS1 rows, the VS1 range is deleted.
                mWord.DeleteRange(C_BOOKMARK_CURVE_PARAM_VS1);
            }
            else 
            {
                // Each VS1 row adds twelve cells.
                foreach (DataRow tmpRow in mCurveParamAcbVS1Table.Rows)
                {
                    mWord.AddTableRow(C_BOOKMARK_CURVE_PARAM_VS1, tmpRow.ItemArray);
                }
                // The VS1 bookmark is removed.
                mWord.DeleteBookmark(C_BOOKMARK_CURVE_PARAM_VS1);
            }
            
            // MCBパラメータ情報
            if (0 == mCurveParamMcbTable.Rows.Count)
            {
                // MCB parameters are handled last; as with the others, zero rows means the range
                // is deleted.
                mWord.DeleteRange(C_BOOKMARK_CURVE_PARAM_MCB);
            }
            else
            {
                // Each MCB row adds four cells.
                foreach (DataRow tmpRow in mCurveParamMcbTable.Rows)
                {
                    mWord.AddTableRow(C_BOOKMARK_CURVE_PARAM_MCB, tmpRow.ItemArray);
                }
                // The MCB bookmark is removed, which ends the parameter page.
                mWord.DeleteBookmark(C_BOOKMARK_CURVE_PARAM_MCB);
            }
        }
        #endregion

        #region プロテクテッド関数
        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing">trueならリソースを解放する</param>
        protected virtual void Dispose(bool disposing)
        {
            // disposedValue makes repeated Dispose calls harmless: a second call finds it true and
            // does nothing.
            if (!disposedValue)
            {
                // Dispose() always passes true here. A call with false skips the table disposal
                // and only sets the flag.
                if (disposing)
                {
                    // 変圧器一覧情報の破棄
                    if (mMvLvTransInfoTable != null)
                        mMvLvTransInfoTable.Dispose();

                    // 発電機一覧情報の破棄
                    if (mGeneratorInfoTable != null)
                        mGeneratorInfoTable.Dispose();

                    // 変圧器一覧情報の破棄
                    if (mLvLvTransInfoTable != null)
                        mLvLvTransInfoTable.Dispose();

                    // 負荷一覧情報の破棄
                    if (mGeneralLoadInfoTable != null)
                        mGeneralLoadInfoTable.Dispose();

                    // 電動機一覧情報の破棄
                    if (mMotorInfoTable != null)
                        mMotorInfoTable.Dispose();

                    // コンデンサバンク一覧情報の破棄
                    if (mCapacitorbankInfoTable != null)
                        mCapacitorbankInfoTable.Dispose();

                    // 外部グリッド一覧情報の破棄
                    if (mSourceInfoTable != null)
                        mSourceInfoTable.Dispose();

                    // 遮断器情報の破棄
                    if (mBreakerInfoTable != null)
                        mBreakerInfoTable.Dispose();

                    // MC情報の破棄
                    if (mMcInfoTable != null)
                        mMcInfoTable.Dispose();

                    // 高圧部品情報テーブルの破棄
                    if (mMvComponentInfoTable != null)
                        mMvComponentInfoTable.Dispose();

                    // 遮断器計算結果の破棄
                    if (mBreakerResultTable != null)
                        mBreakerResultTable.Dispose();

                    // MC計算結果の破棄
                    if (mMcResultTable != null)
                        mMcResultTable.Dispose();

                    // ケーブル計算結果の破棄
                    if (mCableResultTable != null)
                        mCableResultTable.Dispose();

                    // バスバー計算結果の破棄
                    if (mBusbarResultTable != null)
                        mBusbarResultTable.Dispose();

                    // バスダクト計算結果の破棄
                    if (mBusductResultTable != null)
                        mBusductResultTable.Dispose();

                    // 特性曲線パラメータ情報の破棄
                    if (mCurveParamMcbTable != null) 
                        mCurveParamMcbTable.Dispose();

                    // 特性曲線パラメータ情報の破棄
                    if (mCurveParamAcbWSTable != null) 
                        mCurveParamAcbWSTable.Dispose();

                    // 特性曲線パラメータ情報の破棄
                    if (mCurveParamAcbWMTable != null) 
                        mCurveParamAcbWMTable.Dispose();

                    // 特性曲線パラメータ情報の破棄
                    if (mCurveParamAcbWBTable != null) 
                        mCurveParamAcbWBTable.Dispose();

                    // 特性曲線パラメータ情報の破棄
                    if (mCurveParamAcbWFTable != null) 
                        mCurveParamAcbWFTable.Dispose();

                    // 特性曲線パラメータ情報の破棄
                    if (mCurveParamMccbWSVTable != null) 
                        mCurveParamMccbWSVTable.Dispose();

                    // 特性曲線パラメータ情報の破棄
                    if (mCurveParamMccbWWSTable != null) 
                        mCurveParamMccbWWSTable.Dispose();

                    // 特性曲線パラメータ情報の破棄
                    if (mCurveParamMelproDTable != null) 
                        mCurveParamMelproDTable.Dispose();

                    // 特性曲線パラメータ情報の破棄
                    if (mCurveParamMelproSTable != null) 
                        mCurveParamMelproSTable.Dispose();

                    // 特性曲線パラメータ情報の破棄
                    if (mCurveParamAcbVS1Table != null) 
                        mCurveParamAcbVS1Table.Dispose();
                }

                // The flag is set whether disposing was true or false, so neither path runs twice.
                disposedValue = true;
            }
        }
        #endregion

        /// <summary>
        /// 数値の場合のみ単位付きの値を返却する。
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="unit">単位</param>
        /// <returns></returns>
        private string GetValueWithUnitOrLock(string value, string unit)
        {
            // The result starts as the input, so text that is not a decimal, including null or
            // blank, is returned as is.
            string result = value;

            // Only values that ClsCalculation.IsEnableToDecimal accepts get the unit, so "800"
            // becomes "800A". Unlike GetValueWithUnit, which labels any non-blank text, this keeps
            // "-" or any other non-decimal text without a unit.
            if (ClsCalculation.IsEnableToDecimal(value))
            {
                // The unit is appended with no space, as in GetValueWithUnit.
                result = string.Format("{0}{1}", value, unit);
            }

            // The returned text is stored directly in the busduct or MELPRO-S row.
            return result;
        }
    }
}
