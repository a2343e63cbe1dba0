/*
 * Reads lookup tables from a Jet database file and turns matching rows into strings, lists and
 * table-info objects for the cable, busbar, busduct, breaker, motor, capacitor, inverter and
 * protective-relay selection code. Most public methods follow the same path: blank inputs are
 * replaced with defaults, a Jet SQL statement is built by concatenation with every caller-supplied
 * value passed through ToSqlText or ToSqlNumber, GetDataTable runs it on a new connection, and
 * helper methods convert each column, mapping DBNull to zero or an empty string. Answers come back
 * through out parameters. The returned ClsDataModelResult usually carries E_RESULT_DATA_NOTFOUND
 * when nothing matched, and E_RESULT_FAILED_READ_FILE with the exception message after a logged
 * failure. The only shared state is the connection string fixed in the constructor, so the public
 * methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Text;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// Holds only the connection string, which the constructor builds by placing the file path into
    /// C_DATABASE_CONNECT_STRING for the Microsoft.Jet.OLEDB.4.0 provider. No connection stays open
    /// between calls, so a wrong path or unreadable file shows up only when the first query fails,
    /// and is then reported as E_RESULT_FAILED_READ_FILE. Table and column names are private
    /// constants. C_DEFAULT_INT_VALUE ("0") replaces most blank inputs, C_NONE_PRODUCTS seeds every
    /// IN list built by GetProductList, and C_BREAKER_TYPE_MCCB is the circuit-breaker type used
    /// whenever a caller leaves that argument blank.
    /// </summary>
    public class ClsProductsModel
    {
        #region 定数

        /// <summary>
        /// 数据库连接密码
        /// </summary>
        private const string C_DATABASE_PASSWORD = "<DATABASE_PASSWORD>";

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        private const string C_DATABASE_CONNECT_STRING = "Provider = Microsoft.Jet.OLEDB.4.0; Data Source = {0}; User ID=admin; Jet OLEDB:Database Password=<DATABASE_PASSWORD>";

        /// <summary>
        /// 整数型默认值
        /// </summary>
        private const string C_DEFAULT_INT_VALUE = "0";

        /// <summary>
        /// 表名("B_AMBIENTTEMPERATURE_TBL")(ブレーカー雰囲気温度マスター)
        /// </summary>
        private const string C_TBL_B_AMBIENTTEMPERATURE_TBL = "B_AMBIENTTEMPERATURE_TBL";

        /// <summary>
        /// 表名("B_BRANCHSELECTION_TBL")(回路遮断器分岐選定テーブル)
        /// </summary>
        private const string C_TBL_B_BRANCHSELECTION_TBL = "B_BRANCHSELECTION_TBL";

        /// <summary>
        /// 表名("B_BREAKINGCAPACITY_TBL")(遮断容量マスター)
        /// </summary>
        private const string C_TBL_B_BREAKINGCAPACITY_TBL = "B_BREAKINGCAPACITY_TBL";

        /// <summary>
        /// 表名("B_CURRENTCAND_TBL")(定格電流候補値マスター)
        /// </summary>
        private const string C_TBL_B_CURRENTCAND_TBL = "B_CURRENTCAND_TBL";

        /// <summary>
        /// 表名("B_RATEDCURRENT_TBL")(ブレーカー定格電流)
        /// </summary>
        private const string C_TBL_B_RATEDCURRENT_TBL = "B_RATEDCURRENT_TBL";

        /// <summary>
        /// 表名("B_SELECTION_TBL")(ブレーカー選定テーブル)
        /// </summary>
        private const string C_TBL_B_SELECTION_TBL = "B_SELECTION_TBL";

        /// <summary>
        /// 表名("B_TEMPERATURE_TBL")(ブレーカー定格電流温度定数マスター)
        /// </summary>
        private const string C_TBL_B_TEMPERATURE_TBL = "B_TEMPERATURE_TBL";

        /// <summary>
        /// 表名("C_AMBIENTTEMPERATURE_TBL")(ケーブル雰囲気温度マスター)
        /// </summary>
        private const string C_TBL_C_AMBIENTTEMPERATURE_TBL = "C_AMBIENTTEMPERATURE_TBL";

        /// <summary>
        /// 表名("C_CAPACITORBANKCAPACITY_TBL")(コンデンサ容量マスター)
        /// </summary>
        private const string C_TBL_C_CAPACITORBANKCAPACITY_TBL = "C_CAPACITORBANKCAPACITY_TBL";

        /// <summary>
        /// 表名("C_CARRYINGCAPA_TBL")(許容電流テーブル)
        /// </summary>
        private const string C_TBL_C_CARRYINGCAPA_TBL = "C_CARRYINGCAPA_TBL";

        /// <summary>
        /// 表名("C_IMPEDANCE_TBL")(ケーブルインピーダンスマスター)
        /// </summary>
        private const string C_TBL_C_IMPEDANCE_TBL = "C_IMPEDANCE_TBL";

        /// <summary>
        /// 表名("C_INSTALLATIONMETHOD_TBL")(ケーブル敷設方法マスター)
        /// </summary>
        private const string C_TBL_C_INSTALLATIONMETHOD_TBL = "C_INSTALLATIONMETHOD_TBL";

        /// <summary>
        /// 表名("C_INSULATINGMATERIAL_TBL")(ケーブル雰囲気温度定数マスター)
        /// </summary>
        private const string C_TBL_C_INSULATINGMATERIAL_TBL = "C_INSULATINGMATERIAL_TBL";

        /// <summary>
        /// 表名("C_REDUCTION_TBL")(集合による低下係数マスター)
        /// </summary>
        private const string C_TBL_C_REDUCTION_TBL = "C_REDUCTION_TBL";

        /// <summary>
        /// 表名("C_SELECTION_TBL")(ケーブル選定テーブル)
        /// </summary>
        private const string C_TBL_C_SELECTION_TBL = "C_SELECTION_TBL";

        /// <summary>
        /// 表名("D_VERSION_TBL")(バージョン)
        /// </summary>
        private const string C_TBL_D_VERSION_TBL = "D_VERSION_TBL";

        /// <summary>
        /// 表名("M_OUTLOAD_TBL")(モータ定格容量出力)
        /// </summary>
        private const string C_TBL_M_OUTLOAD_TBL = "M_OUTLOAD_TBL";

        /// <summary>
        /// 表名("T_CAPACITY_TBL")(変圧器容量マスター)
        /// </summary>
        private const string C_TBL_T_CAPACITY_TBL = "T_CAPACITY_TBL";

        /// <summary>
        /// 表名("T_FIRSTWAVE_TBL")(変圧器容量テーブル(波高値))
        /// </summary>
        private const string C_TBL_T_FIRSTWAVE_TBL = "T_FIRSTWAVE_TBL";

        /// <summary>
        /// 表名("T_IMPEDANCE_TBL")(変圧器容量テーブル(インピーダンス))
        /// </summary>
        private const string C_TBL_T_IMPEDANCE_TBL = "T_IMPEDANCE_TBL";

        /// <summary>
        /// 表名("E_SELECTION_TBL")(電磁接触器選定テーブル)
        /// </summary>
        private const string C_TBL_E_SELECTION_TBL = "E_SELECTION_TBL";

        /// <summary>
        /// 表名("B_IMPEDANCE_TBL")(母線インピーダンスマスター)
        /// </summary>
        private const string C_TBL_B_IMPEDANCE_TBL = "B_IMPEDANCE_TBL";

        /// <summary>
        /// 表名("B_SIZE_TBL")(母線金属種・断面積マスター)
        /// </summary>
        private const string C_TBL_B_SIZE_TBL = "B_SIZE_TBL";

        /// <summary>
        /// 表名("B_REDUCTION_TBL")(母線雰囲気温度定数マスター)
        /// </summary>
        private const string C_TBL_B_REDUCTION_TBL = "B_REDUCTION_TBL";

        /// <summary>
        /// 表名("B_SELECTION_ICS_TBL")(ブレーカー選定テーブル_Ics)
        /// </summary>
        private const string C_TBL_B_SELECTION_ICS_TBL = "B_SELECTION_ICS_TBL";

        /// <summary>
        /// 表名("B_CURVE_TBL")
        /// </summary>
        private const string C_TBL_B_CURVE_TBL = "B_CURVE_TBL";

        /// <summary>
        /// 表名("C_CURVE_MELPRO_D_TBL")
        /// </summary>
        private const string C_TBL_CURVE_MELPRO_D_TBL = "C_CURVE_MELPRO_D_TBL";

        /// <summary>
        /// 表名("C_CURVE_MELPRO_S_TBL")
        /// </summary>
        private const string C_TBL_CURVE_MELPRO_S_TBL = "C_CURVE_MELPRO_S_TBL";

        /// <summary>
        /// 表名("D_AMBIENTTEMPERATURE_TBL")(母線ダクト雰囲気温度マスター)
        /// </summary>
        private const string C_TBL_D_AMBIENTTEMPERATURE_TBL = "D_AMBIENTTEMPERATURE_TBL";


        /// <summary>
        /// 表名("D_IMPEDANCE_TBL")(母線ダクトインピーダンスマスター)
        /// </summary>
        private const string C_TBL_D_IMPEDANCE_TBL = "D_IMPEDANCE_TBL";

        /// <summary>
        /// 表名("D_SIZE_TBL")(母線ダクト形式・断面積マスター)
        /// </summary>
        private const string C_TBL_D_SIZE_TBL = "D_SIZE_TBL";

        /// <summary>
        /// 表名("D_REDUCTION_TBL")(母線ダクト雰囲気温度定数マスター)
        /// </summary>
        private const string C_TBL_D_REDUCTION_TBL = "D_REDUCTION_TBL";

        /// <summary>
        /// 表名("INV_SELECTION_TBL")(インバータ選定テーブル)
        /// </summary>
        private const string C_TBL_I_SELECTION_TBL = "INV_SELECTION_TBL";

        /// <summary>
        /// 表名("B_SELECTIVE_TBL")(ブレーカー選択性テーブル)
        /// </summary>
        private const string C_TBL_B_SELECTIVE_TBL = "B_SELECTIVE_TBL";

        /// <summary>
        /// 表名("B_CASCADE_TBL")(ブレーカー限時差別テーブル)
        /// </summary>
        private const string C_TBL_B_CASCADE_TBL = "B_CASCADE_TBL";

        /// <summary>
        /// 表名(Version)(バージョン)
        /// </summary>
        private const string C_VERSION_TABLE_VERSION = "Version";

        /// <summary>
        /// 変圧器容量
        /// </summary>
        private const string C_FLD_TRANS_CAPA = "TransformerCapacity";
        /// <summary>
        /// 変圧器容量ID
        /// </summary>
        private const string C_FLD_TRANS_CAPA_ID = "TransformerCapacityId";
        /// <summary>
        /// 一次側電圧
        /// </summary>
        private const string C_FLD_PRIM_VOLT = "PrimaryVoltage";
        /// <summary>
        /// 二次側電圧
        /// </summary>
        private const string C_FLD_SECOND_VOLT = "SecondaryVoltage";
        /// <summary>
        /// 変圧器インピーダンス
        /// </summary>
        private const string C_FLD_TRANS_IMPEDANCE = "TransformerImpedance";
        /// <summary>
        /// 抵抗－リアクタンス比
        /// </summary>
        private const string C_FLD_RESIST_REACT_RATE = "ResistanceReactanceRatio";

        /// <summary>
        /// 波高値係数
        /// </summary>
        private const string C_FLD_FIRST_WAVE_VAL = "FirstWaveHighValue";

        /// <summary>
        /// 周波数
        /// </summary>
        private const string C_FLD_FREQUENCY = "Frequency";
        /// <summary>
        /// 断面積
        /// </summary>
        private const string C_FLD_SECTIONAL_AREA = "SectionalArea";
        /// <summary>
        /// 極数
        /// </summary>
        private const string C_FLD_POLES = "Poles";

        /// <summary>
        /// 条数
        /// </summary>
        private const string C_FLD_LAYOUT_ID = "LayoutId";

        /// <summary>
        /// 抵抗
        /// </summary>
        private const string C_FLD_RESIST = "Resistance";
        /// <summary>
        /// リアクタンス
        /// </summary>
        private const string C_FLD_REACT = "Reactance";

        /// <summary>
        /// 定格電流
        /// </summary>
        private const string C_FLD_RARED_CURRENT = "RatedCurrent";

        /// <summary>
        /// 定格電流ID
        /// </summary>
        private const string C_FLD_RARED_CURRENT_ID = "RatedCurrentId";

        /// <summary>
        /// 遮断容量
        /// </summary>
        private const string C_FLD_BREAKING_CAPA = "BreakingCapacity";

        /// <summary>
        /// 遮断容量ID
        /// </summary>
        private const string C_FLD_BREAKING_CAPA_ID = "BreakingCapacityId";

        /// <summary>
        /// 回路電圧
        /// </summary>
        private const string C_FLD_CIRCUIT_VOLT = "CircuitVoltage";

        /// <summary>
        /// 始動方法
        /// </summary>
        private const string C_FLD_STARTING_METHOD = "StartingMethod";
        /// <summary>
        /// モータ出力
        /// </summary>
        private const string C_FLD_MOTOR_OUTPUT = "MotorOutput";

        /// <summary>
        /// 負荷電流
        /// </summary>
        private const string C_FLD_LOAD_CURRENT = "LoadCurrent";

        /// <summary>
        /// 製品タイプ
        /// </summary>
        private const string C_FLD_MODEL_TYPE = "ModelType";

        /// <summary>
        /// 雰囲気温度ID
        /// </summary>
        private const string C_FLD_AMBIENT_TEMP_ID = "AmbientTemperatureId";

        /// <summary>
        /// 雰囲気温度
        /// </summary>
        private const string C_FLD_AMBIENT_TEMP = "AmbientTemperature";

        /// <summary>
        /// 絶縁体材質
        /// </summary>
        private const string C_FLD_INSULATE_MATERIAL = "InsulatingMaterial";

        /// <summary>
        /// 低下係数
        /// </summary>
        private const string C_FLD_REDUCT_FACTOR = "ReductionFactor";

        /// <summary>
        /// 芯数
        /// </summary>
        private const string C_FLD_CORE = "Core";

        /// <summary>
        /// 環境ID
        /// </summary>
        private const string C_FLD_SITUATION_ID = "SituationId";

        /// <summary>
        /// 施工条件ID
        /// </summary>
        private const string C_FLD_INSTALL_ID = "InstallationId";

        /// <summary>
        /// 施工条件詳細ID
        /// </summary>
        private const string C_FLD_SUB_INSTALL_ID = "SubInstallationId";

        /// <summary>
        /// 配置ID
        /// </summary>
        private const string C_FLD_SUB_LAYOUT_ID = "SubLayoutId";

        /// <summary>
        /// 段数上限
        /// </summary>
        private const string C_FLD_MAX_TRAY = "MaxTray";

        /// <summary>
        /// 配列回路数上限
        /// </summary>
        private const string C_FLD_MAX_CIRCUIT = "MaxCircuits";

        /// <summary>
        /// 施工条件
        /// </summary>
        private const string C_FLD_INSTALL_NO = "InstallationNo";

        /// <summary>
        /// 番号
        /// </summary>
        private const string C_FLD_ITEM_NO = "ItemNo";

        /// <summary>
        /// 参照項番
        /// </summary>
        private const string C_FLD_REFERENCE_NO = "ReferenceNo";

        /// <summary>
        /// 画像名
        /// </summary>
        private const string C_FLD_IMAGE_NAME = "ImageName";

        /// <summary>
        /// アクセスID
        /// </summary>
        private const string C_FLD_ACCESS_ID = "AccessId";

        /// <summary>
        /// 許容電流
        /// </summary>
        private const string C_FLD_ALLOW_CURRENT_CARRY_CAPA = "AllowableCurrentCarryingCapacity";

        /// <summary>
        /// 調整可否
        /// </summary>
        private const string C_FLD_AVAIL_AJUST = "AvailableAdjustment";

        /// <summary>
        /// 種別
        /// </summary>
        private const string C_FLD_KIND = "Kind";

        /// <summary>
        /// アンペアフレーム
        /// </summary>
        private const string C_FLD_AMPERE_FRAME = "AmpereFrame";

        /// <summary>
        /// 定格電流調整範囲(下限値)
        /// </summary>
        private const string C_FLD_RATED_CURRENT_MIN = "RatedCurrentMin";

        /// <summary>
        /// 定格電流調整範囲(上限値)
        /// </summary>
        private const string C_FLD_RATED_CURRENT_MAX = "RatedCurrentMax";

        /// <summary>
        /// 装置容量
        /// </summary>
        private const string C_FLD_EQUIP_CAPA = "EquipmentCapacity";

        /// <summary>
        /// コンデンサバンク数
        /// </summary>
        private const string C_FLD_CAPACITOR_BANK_NUM = "CapacitorBanksNum";

        /// <summary>
        /// モータ負荷電流
        /// </summary>
        private const string C_FLD_MOTOR_LOAD_CURRENT = "MotorLoadCurrent";

        /// <summary>
        /// 定格電流1
        /// </summary>
        private const string C_FLD_RATED_CURRENT1 = "RatedCurrentId1";
        /// <summary>
        /// 定格電流2
        /// </summary>
        private const string C_FLD_RATED_CURRENT2 = "RatedCurrentId2";
        /// <summary>
        /// 定格電流3
        /// </summary>
        private const string C_FLD_RATED_CURRENT3 = "RatedCurrentId3";
        /// <summary>
        /// 定格電流4
        /// </summary>
        private const string C_FLD_RATED_CURRENT4 = "RatedCurrentId4";
        /// <summary>
        /// 定格電流5
        /// </summary>
        private const string C_FLD_RATED_CURRENT5 = "RatedCurrentId5";
        /// <summary>
        /// 導体材質
        /// </summary>
        private const string C_FLD_CONDUCTOR_MATERIAL = "ConductorMaterial";

        /// <summary>
        /// 配線種別
        /// </summary>
        private const string C_FLD_CIRCUIT_TYPE = "CircuitType";

        /// <summary>
        /// 段数
        /// </summary>
        private const string C_FLD_TRAY_NUM = "TrayNum";

        /// <summary>
        /// 配列回路数
        /// </summary>
        private const string C_FLD_CIRCUIT_NUM = "CircuitNum";

        /// <summary>
        /// 形式１
        /// </summary>
        private const string C_FLD_MODEL1 = "Model1";
        /// <summary>
        /// 形式２
        /// </summary>
        private const string C_FLD_MODEL2 = "Model2";

        /// <summary>
        /// 許容電流
        /// </summary>
        private const string C_FLD_CURRENT_CARRYING = "CurrentCarrying";
        /// <summary>
        /// 母線サイズ
        /// </summary>
        private const string C_FLD_BUSBAR_SIZE = "BusbarSize";

        /// <summary>
        /// 形式
        /// </summary>
        private const string C_FLD_BREAKER_TYPE = "BreakerType";

        /// <summary>
        /// 規格
        /// </summary>
        private const string C_FLD_BREAKER_STANDARD = "BreakerStandard";

        /// <summary>
        /// 回路遮断器種別
        /// </summary>
        private const string C_FLD_BREAKER_TYPEOFCIRCUIT = "TypeOfCircuitBreakers";

        /// <summary>
        /// 漏電保護
        /// </summary>
        private const string C_FLD_RESIDUAL_CURRENT_PROTECTION = "ResidualCurrentProtection";

        /// <summary>
        /// 電子式引外し装置形式
        /// </summary>
        private const string C_FLD_ELECTRONIC_TRIP_RELAY = "ElectronicTripRelay";

        /// <summary>
        /// 限流リアクトル(内装)
        /// </summary>
        private const string C_FLD_CAPACITOR_BANK_REACTOR = "Reactor";

        /// <summary>
        /// 機械式調整可否
        /// </summary>
        private const string C_FLD_MECHANICAL_ADJUSTABLE_TYPE = "MechanicalAdjustableType";

        /// <summary>
        /// 形式(MCCB)
        /// </summary>
        private const string C_BREAKER_TYPE_MCCB = "MCCB";

        /// <summary>
        /// 形式(ACB)
        /// </summary>
        private const string C_BREAKER_TYPE_ACB = "ACB";

        /// <summary>
        /// 製品タイプ
        /// </summary>
        private const string C_FLD_MODELTYPE = "ModelType";

        /// <summary>
        /// テアオフレー有無
        /// </summary>
        private const string C_FLD_TEAROFFRELAY = "TearOffRelay";

        /// <summary>
        /// In候補一覧
        /// </summary>
        private const string C_FLD_IN_CANDIDATE = "RatedCurrentInCandidate";

        /// <summary>
        /// In初期値
        /// </summary>
        private const string C_FLD_IN_INITIAL = "RatedCurrentInInitial";

        /// <summary>
        /// Ir候補一覧
        /// </summary>
        private const string C_FLD_IR_CANDIDATE = "RatedCurrentSettingIrCandidate";

        /// <summary>
        /// Ir初期値
        /// </summary>
        private const string C_FLD_IR_INITIAL = "RatedCurrentSettingIrInitial";

        /// <summary>
        /// Ir最小値
        /// </summary>
        private const string C_FLD_IR_MIN = "RatedCurrentSettingIrMin";

        /// <summary>
        /// Ir最大値
        /// </summary>
        private const string C_FLD_IR_MAX = "RatedCurrentSettingIrMax";

        /// <summary>
        /// 定格電流刻み値
        /// </summary>
        private const string C_FLD_IR_VARIATION = "RatedCurrentSettingIrVariation";

        /// <summary>
        /// 定格電流誤差下限値
        /// </summary>
        private const string C_FLD_IR_VARIATIONMINACCURACY = "RatedCurrentSettingIrVariationMinAccuracy";

        /// <summary>
        /// 定格電流誤差中間値
        /// </summary>
        private const string C_FLD_IR_VARIATIONCENTERACCURACY = "RatedCurrentSettingIrVariationCenterAccuracy";

        /// <summary>
        /// 定格電流誤差上限値
        /// </summary>
        private const string C_FLD_IR_VARIATIONMAXACCURACY = "RatedCurrentSettingIrVariationMaxAccuracy";

        /// <summary>
        /// Iu候補一覧
        /// </summary>
        private const string C_FLD_IU_CANDIDATE = "ContinuousEnergizingCurrentIuCandidate";

        /// <summary>
        /// Iu初期値
        /// </summary>
        private const string C_FLD_IU_INITIAL = "ContinuousEnergizingCurrentIuInitial";

        /// <summary>
        /// Iu誤差下限値
        /// </summary>
        private const string C_FLD_IU_MINACCURACY = "ContinuousEnergizingCurrentIuMinAccuracy";

        /// <summary>
        /// Iu誤差中間値
        /// </summary>
        private const string C_FLD_IU_CENTERACCURACY = "ContinuousEnergizingCurrentIuCenterAccuracy";

        /// <summary>
        /// Iu誤差上限値
        /// </summary>
        private const string C_FLD_IU_MAXACCURACY = "ContinuousEnergizingCurrentIuMaxAccuracy";

        /// <summary>
        /// IL候補一覧
        /// </summary>
        private const string C_FLD_IL_CANDIDATE = "LongtermCurrentILCandidate";

        /// <summary>
        /// IL初期値
        /// </summary>
        private const string C_FLD_IL_INITIAL = "LongtermCurrentILInitial";

        /// <summary>
        /// IL誤差下限値
        /// </summary>
        private const string C_FLD_IL_MINACCURACY = "LongtermCurrentILMinAccuracy";

        /// <summary>
        /// IL誤差中間値
        /// </summary>
        private const string C_FLD_IL_CENTERACCURACY = "LongtermCurrentILCenterAccuracy";

        /// <summary>
        /// IL誤差上限値
        /// </summary>
        private const string C_FLD_IL_MAXACCURACY = "LongtermCurrentILMaxAccuracy";

        /// <summary>
        /// TL候補一覧
        /// </summary>
        private const string C_FLD_TL_CANDIDATE = "LonglimitTimeTLCandidate";

        /// <summary>
        /// 125pTL2値
        /// </summary>
        private const string C_FLD_TL2 = "125pOperatingTimeTL2";

        /// <summary>
        /// TL初期値
        /// </summary>
        private const string C_FLD_TL_INITIAL = "LonglimitTimeTLInitial";

        /// <summary>
        /// TL誤差下限値
        /// </summary>
        private const string C_FLD_TL_MINACCURACY = "LonglimitTimeTLMinAccuracy";
        /// <summary>
        /// TL誤差中間値
        /// </summary>
        private const string C_FLD_TL_CENTERACCURACY = "LonglimitTimeTLCenterAccuracy";
        /// <summary>
        /// TL誤差上限値
        /// </summary>
        private const string C_FLD_TL_MAXACCURACY = "LonglimitTimeTLMaxAccuracy";
        /// <summary>
        /// 長時間遅延特性曲線設定候補一覧a
        /// </summary>
        private const string C_FLD_CURVESETTINGACANDIDATE = "LongtimeCurveSettingaCandidate";
        /// <summary>
        /// 長時間遅延特性曲線設定初期値a
        /// </summary>
        private const string C_FLD_CURVESETTINGAINITIAL = "LongtimeCurveSettingaInitial";
        /// <summary>
        /// ISD候補一覧
        /// </summary>
        private const string C_FLD_ISD_CANDIDATE = "ShorttimeCurrentISDCandidate";
        /// <summary>
        /// ISD初期値
        /// </summary>
        private const string C_FLD_ISD_INITIAL = "ShorttimeCurrentISDInitial";
        /// <summary>
        /// ISD誤差下限値
        /// </summary>
        private const string C_FLD_ISD_MINACCURACY = "ShorttimeCurrentISDMinAccuracy";
        /// <summary>
        /// ISD誤差中間値
        /// </summary>
        private const string C_FLD_ISD_CENTERACCURACY = "ShorttimeCurrentISDCenterAccuracy";
        /// <summary>
        /// ISD誤差上限値
        /// </summary>
        private const string C_FLD_ISD_MAXACCURACY = "ShorttimeCurrentISDMaxAccuracy";
        /// <summary>
        /// I2t設定
        /// </summary>
        private const string C_FLD_I2T_SETTING = "InitialValueOfI2TSetting";
        /// <summary>
        /// TSD(I2tON)候補一覧
        /// </summary>
        private const string C_FLD_TSD_I2TON_CANDIDATE = "ShorttimelimitTSDI2tOnCandidate";
        /// <summary>
        /// TSD(I2tOff)候補一覧
        /// </summary>
        private const string C_FLD_TSD_I2TOFF_CANDIDATE = "ShorttimelimitTSDI2tOffCandidate";
        /// <summary>
        /// TSD初期値
        /// </summary>
        private const string C_FLD_TSD_INITIAL = "ShorttimelimitTSDInitial";
        /// <summary>
        /// TSD誤差下限値
        /// </summary>
        private const string C_FLD_TSD_MINACCURACY = "ShorttimelimitTSDMinAccuracy";
        /// <summary>
        /// TSD誤差中間値
        /// </summary>
        private const string C_FLD_TSD_CENTERACCURACY = "ShorttimelimitTSDCenterAccuracy";
        /// <summary>
        /// TSD誤差上限値
        /// </summary>
        private const string C_FLD_TSD_MAXACCURACY = "ShorttimelimitTSDMaxAccuracy";
        /// <summary>
        /// INSTMCR初期値
        /// </summary>
        private const string C_FLD_INST_MCR_INITIAL = "INSTMCRInitial";
        /// <summary>
        /// Isd0(INST ONのみ)候補一覧
        /// </summary>
        private const string C_FLD_II_INST_CANDIDATE = "InstantaneousCurrentIiINSTCandidate";
        /// <summary>
        /// 瞬時遅延電流Isd0(MCR ONのみ)候補一覧
        /// </summary>
        private const string C_FLD_II_MCR_CANDIDATE = "InstantaneousCurrentIiMCRCandidate";
        /// <summary>
        /// 瞬時遅延電流Isd0初期値
        /// </summary>
        private const string C_FLD_II_INITIAL = "InstantaneousCurrentIiInitial";
        /// <summary>
        /// 瞬時遅延電流Isd0誤差下限値
        /// </summary>
        private const string C_FLD_II_MINACCURACY = "InstantaneousCurrentIiMinAccuracy";
        /// <summary>
        /// 瞬時遅延電流Isd0誤差中間値
        /// </summary>
        private const string C_FLD_II_CENTERACCURACY = "InstantaneousCurrentIiCenterAccuracy";
        /// <summary>
        /// 瞬時遅延電流Isd0誤差上限値
        /// </summary>
        private const string C_FLD_II_MAXACCURACY = "InstantaneousCurrentIiMaxAccuracy";
        /// <summary>
        /// 最大遮断時間
        /// </summary>
        private const string C_FLD_MAX_INTERRUPTION_TIME = "MaxInterruptionTime";
        /// <summary>
        /// I6t初期値
        /// </summary>
        private const string C_FLD_I6T_SETTING = "InitialvalueOfI6TSetting";

        /// <summary>
        /// CT一次側定格電流候補一覧
        /// </summary>
        private const string C_FLD_CTPRIMARYCURRENTCANDIDATE = "CTPrimaryCurrentCandidate";

        /// <summary>
        /// CT一次側定格電流初期値
        /// </summary>
        private const string C_FLD_CTPRIMARYCURRENTINITIAL = "CTPrimaryCurrentInitial";

        /// <summary>
        /// CT二次側定格電流
        /// </summary>
        private const string C_FLD_CTSECONDARYCURRENT = "CTSecondaryCurrent";

        /// <summary>
        /// OC4ピックアップ設定初期値
        /// </summary>
        private const string C_FLD_INITIALVALUEOC4PICUPSETTING = "InitialvalueOC4PicupSetting";

        /// <summary>
        /// OC4ピックアップ値初期値（secondary） Secondary
        /// </summary>
        private const string C_FLD_OC4PICUPCURRENTINITIAL = "OC4PicupCurrentInitial";

        /// <summary>
        /// OC4ピックアップ値誤差下限値(secondary)  Secondary
        /// </summary>
        private const string C_FLD_OC4PICUPCURRENTMIN = "OC4PicupCurrentMin";

        /// <summary>
        /// OC4ピックアップ値誤差上限値(secondary)  Secondary
        /// </summary>
        private const string C_FLD_OC4PICUPCURRENTMAX = "OC4PicupCurrentMax";

        /// <summary>
        /// OC4ピックアップ値刻み値(secondary)  Secondary
        /// </summary>
        private const string C_FLD_OC4PICUPCURRENTVARIATION = "OC4PicupCurrentVariation";

        /// <summary>
        /// OC4ピックアップ値小数点以下桁数  Secondary
        /// </summary>
        private const string C_FLD_OC4PICUPCURRENTNUMBEROFDECIMALPLACES = "OC4PicupCurrentNumberOfDecimalPlaces";

        /// <summary>
        /// 動作時間倍数初期値
        /// </summary>
        private const string C_FLD_OPERATIONTIMEMULTIPLIERINITIAL = "OperationTimeMultiplierInitial";

        /// <summary>
        /// 動作時間倍数誤差下限値
        /// </summary>
        private const string C_FLD_OPERATIONTIMEMULTIPLIERMIN = "OperationTimeMultiplierMin";

        /// <summary>
        /// 動作時間倍数誤差上限値
        /// </summary>
        private const string C_FLD_OPERATIONTIMEMULTIPLIERMAX = "OperationTimeMultiplierMax";

        /// <summary>
        /// 動作時間倍数刻み値
        /// </summary>
        private const string C_FLD_OPERATIONTIMEMULTIPLIERVARIATION = "OperationTimeMultiplierVariation";

        /// <summary>
        /// 動作時間倍数小数点以下桁数
        /// </summary>
        private const string C_FLD_OPERATIONTIMEMULTIPLIERNUMBEROFDECIMALPLACES = "OperationTimeMultiplierNumberOfDecimalPlaces";

        /// <summary>
        /// 時間特性曲線の種類_候補一覧
        /// </summary>
        private const string C_FLD_TIMECURVETYPECANDIDATE = "TimeCurveTypeCandidate";

        /// <summary>
        /// 時間特性曲線の種類_初期値
        /// </summary>
        private const string C_FLD_TIMECURVETYPEINITIAL = "TimeCurveTypeInitial";

        /// <summary>
        /// OC3瞬時設定初期値
        /// </summary>
        private const string C_FLD_INITIALVALUEOC3INSTSETTING = "InitialvalueOC3InstSetting";

        /// <summary>
        /// OC3瞬時電流値初期値（Primary）
        /// </summary>
        private const string C_FLD_OC3INSTCURRENTINITIAL = "OC3InstCurrentInitial";

        /// <summary>
        /// OC3瞬時電流値誤差下限値(primary) Primary
        /// </summary>
        private const string C_FLD_OC3INSTCURRENTMIN = "OC3InstCurrentMin";

        /// <summary>
        /// OC3瞬時電流値誤差上限値(primary) Primary
        /// </summary>
        private const string C_FLD_OC3INSTCURRENTMAX = "OC3InstCurrentMax";

        /// <summary>
        /// OC3瞬時電流値刻み値(primary)  Primary
        /// </summary>
        private const string C_FLD_OC3INSTCURRENTVARIATION = "OC3InstCurrentVariation";

        /// <summary>
        /// OC3瞬時電流値小数点以下桁数  Primary
        /// </summary>
        private const string C_FLD_OC3INSTCURRENTNUMBEROFDECIMALPLACES = "OC3InstCurrentNumberOfDecimalPlaces";

        /// <summary>
        /// OC3瞬時時間初期値(secondary) Secondary
        /// </summary>
        private const string C_FLD_OC3INSTTIMEINITIAL = "OC3InstTimeInitial";

        /// <summary>
        /// OC3瞬時時間誤差下限値(secondary) Secondary
        /// </summary>
        private const string C_FLD_OC3INSTTIMEMIN = "OC3InstTimeMin";

        /// <summary>
        /// OC3瞬時時間誤差上限値(secondary) Secondary
        /// </summary>
        private const string C_FLD_OC3INSTTIMEMAX = "OC3InstTimeMax";

        /// <summary>
        /// OC3瞬時時間刻み値(secondary) Secondary
        /// </summary>
        private const string C_FLD_OC3INSTTIMEVARIATION = "OC3InstTimeVariation";

        /// <summary>
        /// OC3瞬時時間小数点以下桁数 Secondary
        /// </summary>
        private const string C_FLD_OC3INSTTIMENUMBEROFDECIMALPLACES = "OC3InstTimeNumberOfDecimalPlaces";

        /// <summary>
        /// OC2瞬時設定初期値
        /// </summary>
        private const string C_FLD_INITIALVALUEOC2INSTSETTING = "InitialvalueOC2InstSetting";

        /// <summary>
        /// OC2瞬時電流値初期値（Primary）
        /// </summary>
        private const string C_FLD_OC2INSTCURRENTINITIAL = "OC2InstCurrentInitial";

        /// <summary>
        /// OC2瞬時電流値誤差下限値(primary)  Primary
        /// </summary>
        private const string C_FLD_OC2INSTCURRENTMIN = "OC2InstCurrentMin";

        /// <summary>
        /// OC2瞬時電流値誤差上限値(primary) Primary
        /// </summary>
        private const string C_FLD_OC2INSTCURRENTMAX = "OC2InstCurrentMax";

        /// <summary>
        /// OC2瞬時電流値刻み値(primary)  Primary
        /// </summary>
        private const string C_FLD_OC2INSTCURRENTVARIATION = "OC2InstCurrentVariation";

        /// <summary>
        /// OC2瞬時電流値小数点以下桁数  Primary
        /// </summary>
        private const string C_FLD_OC2INSTCURRENTNUMBEROFDECIMALPLACES = "OC2InstCurrentNumberOfDecimalPlaces";

        /// <summary>
        /// OC2瞬時時間初期値  Secondary
        /// </summary>
        private const string C_FLD_OC2INSTTIMEINITIAL = "OC2InstTimeInitial";

        /// <summary>
        /// OC2瞬時時間誤差下限値 Secondary
        /// </summary>
        private const string C_FLD_OC2INSTTIMEMIN = "OC2InstTimeMin";

        /// <summary>
        /// OC2瞬時時間誤差上限値 Secondary
        /// </summary>
        private const string C_FLD_OC2INSTTIMEMAX = "OC2InstTimeMax";

        /// <summary>
        /// OC2瞬時時間刻み値 Secondary
        /// </summary>
        private const string C_FLD_OC2INSTTIMEVARIATION = "OC2InstTimeVariation";

        /// <summary>
        /// OC2瞬時時間小数点以下桁数 Secondary
        /// </summary>
        private const string C_FLD_OC2INSTTIMENUMBEROFDECIMALPLACES = "OC2InstTimeNumberOfDecimalPlaces";
        /// <summary>
        /// OC1瞬時設定初期値
        /// </summary>
        private const string C_FLD_INITIALVALUEOC1INSTSETTING = "InitialvalueOC1InstSetting";

        /// <summary>
        /// OC1瞬時電流値初期値（Primary）
        /// </summary>
        private const string C_FLD_OC1INSTCURRENTINITIAL = "OC1InstCurrentInitial";

        /// <summary>
        /// OC1瞬時電流値誤差下限値(primary) Primary
        /// </summary>
        private const string C_FLD_OC1INSTCURRENTMIN = "OC1InstCurrentMin";

        /// <summary>
        /// OC1瞬時電流値誤差上限値(primary) Primary
        /// </summary>
        private const string C_FLD_OC1INSTCURRENTMAX = "OC1InstCurrentMax";

        /// <summary>
        /// OC1瞬時電流値刻み値(primary)  Primary
        /// </summary>
        private const string C_FLD_OC1INSTCURRENTVARIATION = "OC1InstCurrentVariation";

        /// <summary>
        /// OC1瞬時電流値小数点以下桁数  Primary
        /// </summary>
        private const string C_FLD_OC1INSTCURRENTNUMBEROFDECIMALPLACES = "OC1InstCurrentNumberOfDecimalPlaces";

        /// <summary>
        /// OC1瞬時時間初期値 Secondary
        /// </summary>
        private const string C_FLD_OC1INSTTIMEINITIAL = "OC1InstTimeInitial";

        /// <summary>
        /// OC1瞬時時間誤差下限値 Secondary
        /// </summary>
        private const string C_FLD_OC1INSTTIMEMIN = "OC1InstTimeMin";

        /// <summary>
        /// OC1瞬時時間誤差上限値 Secondary
        /// </summary>
        private const string C_FLD_OC1INSTTIMEMAX = "OC1InstTimeMax";

        /// <summary>
        /// OC1瞬時時間刻み値 Secondary
        /// </summary>
        private const string C_FLD_OC1INSTTIMEVARIATION = "OC1InstTimeVariation";

        /// <summary>
        /// OC1瞬時時間小数点以下桁数 Secondary
        /// </summary>
        private const string C_FLD_OC1INSTTIMENUMBEROFDECIMALPLACES = "OC1InstTimeNumberOfDecimalPlaces";

        /// <summary>
        /// 長時間遅延電流値候補一覧
        /// </summary>
        private const string C_FLD_LONGTERMCURRENTCANDIDATE = "LongtermCurrentCandidate";

        /// <summary>
        /// 長時間遅延電流値初期値
        /// </summary>
        private const string C_FLD_LONGTERMCURRENTINITIAL = "LongtermCurrentInitial";

        /// <summary>
        /// 動作時間倍数候補一覧
        /// </summary>
        private const string C_FLD_OPERATIONTIMEMULTIPLIERCANDIDATE = "OperationTimeMultiplierCandidate";

        /// <summary>
        /// 瞬時遅延電流値候補一覧
        /// </summary>
        private const string C_FLD_INSTCURRENTCANDIDATE = "InstCurrentCandidate";

        /// <summary>
        /// 瞬時遅延電流値初期値
        /// </summary>
        private const string C_FLD_INSTCURRENTINITIAL = "InstCurrentInitial";

        /// <summary>
        /// 優先度
        /// </summary>
        private const string C_FLD_PRIORITY = "Priority";

        /// <summary>
        /// 母線ダクトサイズ
        /// </summary>
        private const string C_FLD_BUSDUCT_SIZE = "BusductSize";

        /// <summary>
        /// フィルタを全製品残しの参照用をSQLで指定する時に使用する文字列
        /// </summary>
        private const string C_NONE_PRODUCTS = "''";

        /// <summary>
        /// モータ電圧
        /// </summary>
        private const string C_FLD_INV_SELECTION_TBL_MOTORVOLTAGE = "MotorVoltage";
        /// <summary>
        /// モータ出力
        /// </summary>
        private const string C_FLD_INV_SELECTION_TBL_MOTOROUTPUT = "MotorOutput";
        /// <summary>
        /// モータ定格電流
        /// </summary>
        private const string C_FLD_INV_SELECTION_TBL_MOTORRATEDCURRENT = "MotorRatedCurrent";
        /// <summary>
        /// インバータ形式
        /// </summary>
        private const string C_FLD_INV_SELECTION_TBL_INVERTERMODEL = "InverterModel";
        /// <summary>
        /// 交流リアクトル
        /// </summary>
        private const string C_FLD_INV_SELECTION_TBL_ACREACTOR = "ACReactor";
        /// <summary>
        /// 直流リアクトル
        /// </summary>
        private const string C_FLD_INV_SELECTION_TBL_DCREACTOR = "DCReactor";
        /// <summary>
        /// 複数定格値
        /// </summary>
        private const string C_FLD_INV_SELECTION_TBL_MULTIPLERATINGS = "MultipleRatings";
        /// <summary>
        /// インバータ入力電流(A)
        /// </summary>
        private const string C_FLD_INV_SELECTION_TBL_INVERTERINPUTCURRENT = "InverterInputCurrent";
        /// <summary>
        /// インバータ出力電流(A)
        /// </summary>
        private const string C_FLD_INV_SELECTION_TBL_INVERTEROUTPUTCURRENT = "InverterOutputCurrent";
        /// <summary>
        /// インバータ出力容量(kVA)
        /// </summary>
        private const string C_FLD_INV_SELECTION_TBL_INVERTEROUTPUTCAPACITY = "InverterOutputCapacity";
        /// <summary>
        /// ブレーカー定格定格ID(A)
        /// </summary>
        private const string C_FLD_INV_SELECTION_TBL_BREAKERRATEDCURRENTID = "BreakerRatedCurrentId";
        /// <summary>
        /// 入力側ケーブル断面積(mm2)
        /// </summary>
        private const string C_FLD_INV_SELECTION_TBL_INPUTCABLECROSSSECTION = "InputCableCrossSection";
        /// <summary>
        /// 入力側ケーブル本数(n)
        /// </summary>
        private const string C_FLD_INV_SELECTION_TBL_INPUTCABLENUMBER = "InputCableNumber";
        /// <summary>
        /// 入力側ケーブル抵抗(mΩ/m)
        /// </summary>
        private const string C_FLD_INV_SELECTION_TBL_INPUTCABLERESISTANCE = "InputCableResistance";
        /// <summary>
        /// 入力側ケーブルリアクタンス(mΩ/m)
        /// </summary>
        private const string C_FLD_INV_SELECTION_TBL_INPUTCABLEREACTANCE = "InputCableReactance";
        /// <summary>
        /// 出力側ケーブル断面積(mm2)
        /// </summary>
        private const string C_FLD_INV_SELECTION_TBL_OUTPUTCABLECROSSSECTION = "OutputCableCrossSection";
        /// <summary>
        /// 出力側ケーブル本数(n)
        /// </summary>
        private const string C_FLD_INV_SELECTION_TBL_OUTPUTCABLENUMBER = "OutputCableNumber";
        /// <summary>
        /// 接地側ケーブル断面積(mm2)
        /// </summary>
        private const string C_FLD_INV_SELECTION_TBL_GROUNDCABLECROSSSECTION = "GroundCableCrossSection";
        /// <summary>
        /// 主回路用電磁接触器（ＳＷ）
        /// </summary>
        private const string C_FLD_INV_SELECTION_TBL_MAGNETICCONTACTOR = "MagneticContactor";

        /// <summary>
        /// 回路電圧
        /// </summary>
        private const string C_FLD_B_SELECTIVE_TBL_CIRCUITVOLTAGE = "CircuitVoltage";
        /// <summary>
        /// 回路の上位形式
        /// </summary>
        private const string C_FLD_B_SELECTIVE_TBL_MAINMODEL = "MainModel";
        /// <summary>
        /// 回路の上位形式のID
        /// </summary>
        private const string C_FLD_B_SELECTIVE_TBL_MAINCAPACITYID = "MainBreakingCapacityId";
        /// <summary>
        /// 回路の下位形式
        /// </summary>
        private const string C_FLD_B_SELECTIVE_TBL_BRANCHMODEL = "BranchModel";
        /// <summary>
        /// 回路の下位形式のID
        /// </summary>
        private const string C_FLD_B_SELECTIVE_TBL_BRANCHCAPACITYID = "BranchBreakingCapacityId";
        /// <summary>
        /// 遮断容量ID
        /// </summary>
        private const string C_FLD_B_SELECTIVE_TBL_BREAKINGCAPACITYID = "BreakingCapacityId";
        /// <summary>
        /// MCR遮断容量ID
        /// </summary>
        private const string C_FLD_B_SELECTIVE_TBL_MCRBREAKINGCAPACITYID = "McrBreakingCapacityId";
        /// <summary>
        /// 遮断容量
        /// </summary>
        private const string C_FLD_B_SELECTIVE_TBL_BREAKINGCAPACITY = "BreakingCapacity";
        /// <summary>
        /// MCR遮断容量
        /// </summary>
        private const string C_FLD_B_SELECTIVE_TBL_MCRBREAKINGCAPACITY = "McrBreakingCapacity";

        /// <summary>
        /// 回路電圧
        /// </summary>
        private const string C_FLD_B_CASCADE_TBL_CIRCUITVOLTAGE = "CircuitVoltage";
        /// <summary>
        /// 回路の上位形式
        /// </summary>
        private const string C_FLD_B_CASCADE_TBL_MAINMODEL = "MainModel";
        /// <summary>
        /// 回路の上位形式のID
        /// </summary>
        private const string C_FLD_B_CASCADE_TBL_MAINCAPACITYID = "MainCapacityId";
        /// <summary>
        /// 回路の下位形式のID
        /// </summary>
        private const string C_FLD_B_CASCADE_TBL_BRANCHCAPACITYID = "BranchCapacityId";
        /// <summary>
        /// カスケード形式
        /// </summary>
        private const string C_FLD_B_CASCADE_TBL_CASCADEMODEL = "CascadeModel";
        /// <summary>
        /// カスケード容量ID
        /// </summary>
        private const string C_FLD_B_CASCADE_TBL_CASCADECAPACITYID = "CascadeCapacityId";
        /// <summary>
        /// カスケード容量
        /// </summary>
        private const string C_FLD_B_CASCADE_TBL_CASCADECAPACITY = "CascadeCapacity";

        #endregion

        #region フィールド

        /// <summary>
        /// 接続文字列
        /// </summary>
        private string mConnectionString;
        #endregion

        #region public メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filePath"></param>
        public ClsProductsModel(string filePath)
        {
            // 接続文字列の作成
            this.mConnectionString = string.Format(C_DATABASE_CONNECT_STRING, filePath);
        }

        /// <summary>
        /// データベースバージョン情報を取得します。
        /// </summary>
        /// <param name="version">バージョン情報</param>
        /// <returns>処理結果</returns>
        public ClsDataModelResult GetVersion(out string version)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();
            // version starts empty so that every exit path, including the early return for an
            // empty table and the catch, hands the caller a non-null string.
            version = string.Empty;
            DataTable dataTable = null;
            try
            {
                // 命令文作成
                string sqlCommand = "SELECT * FROM " + C_TBL_D_VERSION_TBL;

                // データテーブルを取得
                dataTable = GetDataTable(sqlCommand);

                // An empty version table is not treated as an error: the method returns with
                // version still empty and the result as it was constructed. This differs from a
                // row whose Version column is empty, which the check below reports as an invalid
                // format.
                if (dataTable.Rows.Count == 0)
                {
                    return result;
                }

                // Each row overwrites version, so with several rows the last one read wins; the
                // query has no ORDER BY, so which row comes last is up to the database engine.
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // GetString turns a DBNull Version into an empty string, and that empty value
                    // is what makes the following check report E_RESULT_INVALID_FORMAT.
                    version = GetString(dataRow[C_VERSION_TABLE_VERSION]);
                }

                // バージョンが空の場合、バージョンのフォーマットが不正
                if (string.IsNullOrEmpty(version))
                {
                    // The invalid-format code is the only signal here, since version is empty and
                    // no message is set; callers that only test for read failures will not notice
                    // this case.
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                    return result;
                }

            }
            catch (Exception ex)
            {
                // Any exception from GetDataTable (missing file, missing table, bad SQL) or from
                // reading a column ends up here. The message is copied for the caller and the
                // exception is logged; exceptions thrown by GetDataTable were already logged
                // there, so they appear in the log twice.
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            // Reached both after success and after the catch; on success the result is returned
            // exactly as it was constructed.
            return result;
        }

        /// <summary>
        /// ケーブル雰囲気温度テーブル情報一覧を取得します。
        /// </summary>
        /// <param name="ambientTempTableList">ケーブル雰囲気温度テーブル情報一覧</param>
        /// <returns>処理結果</returns>
        public ClsDataModelResult GetAmbientTempTableList(out List<ClsAmbientTempTableInfo> ambientTempTableList)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();
            // The list is created before the query, so the caller always receives a list, which is
            // empty when the table has no rows or the read fails, never null.
            ambientTempTableList = new List<ClsAmbientTempTableInfo>();
            DataTable dataTable = null;
            try
            {
                // 命令文作成
                string sqlCommand = "SELECT * FROM " + C_TBL_C_AMBIENTTEMPERATURE_TBL;

                // データテーブルを取得
                dataTable = GetDataTable(sqlCommand);

                // No rows is not reported as an error here: the empty list goes back with the
                // result as constructed, so callers must check the list count themselves.
                if (dataTable.Rows.Count == 0)
                {
                    return result;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Both columns go through GetInt16, so a DBNull or a value that does not parse
                    // as a short becomes 0; the temperature is passed first and its ID second,
                    // matching the constructor's parameter order.
                    ambientTempTableList.Add(new ClsAmbientTempTableInfo(GetInt16(dataRow[C_FLD_AMBIENT_TEMP]), GetInt16(dataRow[C_FLD_AMBIENT_TEMP_ID])));
                }

            }
            catch (Exception ex)
            {
                // A failure leaves the list empty when a column is missing, because the first row
                // already throws; the message and code tell the caller why.
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 施工条件テーブル情報一覧を取得します。
        /// </summary>
        /// <param name="installationNoTableList">施工条件テーブル</param>
        /// <returns>処理結果</returns>
        public ClsDataModelResult GetInstallationNoTableList(out List<ClsCableInstallationTableInfo> installationNoTableList)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();
            // Created up front so the caller always gets a list object; it stays empty on no rows
            // and on failure.
            installationNoTableList = new List<ClsCableInstallationTableInfo>();
            DataTable dataTable = null;
            try
            {
                // 命令文作成
                string sqlCommand = "SELECT * FROM " + C_TBL_C_INSTALLATIONMETHOD_TBL;

                // データテーブルを取得
                dataTable = GetDataTable(sqlCommand);

                // Unlike the ambient-temperature lists, an empty installation-method table is
                // reported as E_RESULT_DATA_NOTFOUND and the method returns at once.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                    return result;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Twelve columns map positionally onto ClsCableInstallationTableInfo, so their
                    // order must match that constructor: Core as a short, the situation,
                    // installation, sub-installation, layout and sub-layout identifiers as text,
                    // MaxTray and MaxCircuits as ints, InstallationNo as text, ItemNo as an int,
                    // then ReferenceNo and ImageName as text. DBNull text becomes empty and DBNull
                    // numbers become 0.
                    installationNoTableList.Add(new ClsCableInstallationTableInfo(
                        GetInt16(dataRow[C_FLD_CORE]),
                        GetString(dataRow[C_FLD_SITUATION_ID]),
                        GetString(dataRow[C_FLD_INSTALL_ID]),
                        GetString(dataRow[C_FLD_SUB_INSTALL_ID]),
                        GetString(dataRow[C_FLD_LAYOUT_ID]),
                        GetString(dataRow[C_FLD_SUB_LAYOUT_ID]),
                        GetInt32(dataRow[C_FLD_MAX_TRAY]),
                        GetInt32(dataRow[C_FLD_MAX_CIRCUIT]),
                        GetString(dataRow[C_FLD_INSTALL_NO]),
                        GetInt32(dataRow[C_FLD_ITEM_NO]),
                        GetString(dataRow[C_FLD_REFERENCE_NO]),
                        GetString(dataRow[C_FLD_IMAGE_NAME])));
                }

            }
            catch (Exception ex)
            {
                // A missing column throws on the first row, so after a failure the list is
                // normally empty.
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 母線雰囲気温度テーブル情報一覧を取得します。
        /// </summary>
        /// <param name="busbarAmbientTempList">母線雰囲気温度テーブル情報一覧</param>
        /// <returns>処理結果</returns>
        public ClsDataModelResult GetBusbarAmbientTempList(out List<ClsBusbarAmbientTempTableInfo> busbarAmbientTempList)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();
            // Same shape as the cable ambient-temperature list, but reading the busbar table; the
            // list is never null.
            busbarAmbientTempList = new List<ClsBusbarAmbientTempTableInfo>();
            DataTable dataTable = null;
            try
            {
                // 命令文作成
                string sqlCommand = "SELECT * FROM " + C_TBL_B_AMBIENTTEMPERATURE_TBL;

                // データテーブルを取得
                dataTable = GetDataTable(sqlCommand);

                // An empty busbar temperature table is returned as an empty list with no error
                // code.
                if (dataTable.Rows.Count == 0)
                {
                    return result;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Temperature first and ID second, each converted with GetInt16, so DBNull or
                    // non-integer text becomes 0.
                    busbarAmbientTempList.Add(new ClsBusbarAmbientTempTableInfo(GetInt16(dataRow[C_FLD_AMBIENT_TEMP]), GetInt16(dataRow[C_FLD_AMBIENT_TEMP_ID])));
                }

            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 母線ダクト雰囲気温度テーブル情報一覧を取得します。
        /// </summary>
        /// <param name="busductAmbientTempList">母線ダクト雰囲気温度テーブル情報一覧</param>
        /// <returns>処理結果</returns>
        public ClsDataModelResult GetBusductAmbientTempList(out List<ClsBusductAmbientTempTableInfo> busductAmbientTempList)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();
            // Busduct counterpart of the two ambient-temperature lists above; always returns a
            // list object.
            busductAmbientTempList = new List<ClsBusductAmbientTempTableInfo>();
            DataTable dataTable = null;
            try
            {
                // 命令文作成
                string sqlCommand = "SELECT * FROM " + C_TBL_D_AMBIENTTEMPERATURE_TBL;

                // データテーブルを取得
                dataTable = GetDataTable(sqlCommand);

                // As with the other temperature lists, no rows means an empty list and no
                // not-found code.
                if (dataTable.Rows.Count == 0)
                {
                    return result;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // GetInt16 maps DBNull and unparsable values to 0 for both the temperature and
                    // its ID.
                    busductAmbientTempList.Add(new ClsBusductAmbientTempTableInfo(GetInt16(dataRow[C_FLD_AMBIENT_TEMP]), GetInt16(dataRow[C_FLD_AMBIENT_TEMP_ID])));
                }

            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 変圧器側インピーダンス(10MVAベース)、抵抗－リアクタンス比を取得します。
        /// </summary>
        /// <param name="capacity"></param>
        /// <param name="impedance"></param>
        /// <param name="xr"></param>
        /// <returns></returns>
        public ClsDataModelResult GetTransformerImpedanceXr(string capacity, out string impedance, out string xr)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // Both outputs start empty and stay empty when no capacity row matches or the read
            // fails.
            impedance = string.Empty;
            xr = string.Empty;

            // A blank capacity becomes "0" so that the WHERE clause still gets a numeric literal;
            // unless a zero capacity is stored, that simply finds no rows and yields
            // E_RESULT_DATA_NOTFOUND.
            if (string.IsNullOrWhiteSpace(capacity))
            {
                capacity = C_DEFAULT_INT_VALUE;
            }

            // SQLコマンド作成
            sqlCommand = "SELECT T2.TransformerImpedance, T2.ResistanceReactanceRatio FROM T_CAPACITY_TBL T1, T_IMPEDANCE_TBL T2 WHERE T1.TransformerCapacity = " + ToSqlNumber(capacity)
                + " AND T1.TransformerCapacityId = T2.TransformerCapacityId";
            // The query joins T_CAPACITY_TBL to T_IMPEDANCE_TBL through TransformerCapacityId and
            // matches the capacity value, not its ID. ToSqlNumber has already replaced a capacity
            // that does not parse under the invariant culture with NULL, and because NULL never
            // equals anything the query then returns no rows; for example "1,000" is rejected
            // because thousands separators are not allowed and ends up as not-found.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // The not-found code is set but the method carries on; the loop below runs zero
                // times and the outputs stay empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                // Without the voltage filter of the other overload, one capacity can match several
                // T_IMPEDANCE_TBL rows; each one overwrites the outputs, so the last row read
                // wins.
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Values are returned as the database's own text via GetString, not parsed, so
                    // the caller decides how to read them; a DBNull column comes back as an empty
                    // string.
                    impedance = GetString(dataRow[C_FLD_TRANS_IMPEDANCE]);
                    xr = GetString(dataRow[C_FLD_RESIST_REACT_RATE]);
                }
            }
            catch (Exception ex)
            {
                // The outputs keep whatever was assigned before the failure, normally still empty.
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 変圧器側インピーダンス(10MVAベース)、抵抗－リアクタンス比を取得します。(3.3kV/11kVの場合)
        /// </summary>
        /// <param name="capacity"></param>
        /// <param name="primaryVoltage"></param>
        /// <param name="secondaryVoltage"></param>
        /// <param name="impedance"></param>
        /// <param name="xr"></param>
        /// <returns></returns>
        public ClsDataModelResult GetTransformerImpedanceXr(string capacity, string primaryVoltage, string secondaryVoltage, out string impedance, out string xr)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // Outputs start empty, so not-found and failure both leave empty strings.
            impedance = string.Empty;
            xr = string.Empty;

            if (string.IsNullOrWhiteSpace(capacity))
            {
                capacity = C_DEFAULT_INT_VALUE;
            }

            // Each blank voltage becomes "0" independently, so a caller that leaves out only one
            // voltage still gets a valid numeric query, which normally finds nothing.
            if (string.IsNullOrWhiteSpace(primaryVoltage))
            {
                primaryVoltage = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(secondaryVoltage))
            {
                secondaryVoltage = C_DEFAULT_INT_VALUE;
            }

            // SQLコマンド作成
            sqlCommand = "SELECT T2.TransformerImpedance, T2.ResistanceReactanceRatio FROM T_CAPACITY_TBL T1, T_IMPEDANCE_TBL T2 WHERE T1.TransformerCapacity = " + ToSqlNumber(capacity)
                + " AND T2.PrimaryVoltage = " + ToSqlNumber(primaryVoltage) + " AND T2.SecondaryVoltage = " + ToSqlNumber(secondaryVoltage) + " AND T1.TransformerCapacityId = T2.TransformerCapacityId";
            // Compared with the single-argument overload, T_IMPEDANCE_TBL is also filtered on
            // PrimaryVoltage and SecondaryVoltage, so a capacity with a voltage pair narrows to
            // that pair's rows. Both voltages pass through ToSqlNumber unchanged when valid, so
            // they must already use '.' as the decimal point; a malformed voltage becomes NULL and
            // matches nothing.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // Not-found is recorded without returning; the empty loop leaves both outputs
                // empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                // If the capacity and voltages still match more than one row, the last row read
                // supplies both outputs.
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    impedance = GetString(dataRow[C_FLD_TRANS_IMPEDANCE]);
                    xr = GetString(dataRow[C_FLD_RESIST_REACT_RATE]);
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 変圧器側一次波高値を取得します。
        /// </summary>
        /// <param name="capacity"></param>
        /// <param name="peekValue"></param>
        /// <returns></returns>
        public ClsDataModelResult GetTransformerFirstWavePeekValue(string capacity, out string peekValue)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // The peak value starts empty, which is what the caller sees on not-found or failure.
            peekValue = string.Empty;

            if (string.IsNullOrWhiteSpace(capacity))
            {
                // "0" keeps the numeric comparison well-formed for a blank capacity.
                capacity = C_DEFAULT_INT_VALUE;
            }

            // SQLコマンド作成
            sqlCommand = "SELECT T2.FirstWaveHighValue FROM T_CAPACITY_TBL T1, T_FIRSTWAVE_TBL T2 WHERE T1.TransformerCapacity = " + ToSqlNumber(capacity)
                + " AND T1.TransformerCapacityId = T2.TransformerCapacityId";
            // T_FIRSTWAVE_TBL is reached through T_CAPACITY_TBL by TransformerCapacityId, so the
            // capacity must equal a stored TransformerCapacity exactly, e.g. 500 finds the row for
            // 500 but 450 finds nothing, since there is no rounding to the next step.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // Recorded as not-found; the loop is skipped and peekValue stays empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                // With several rows for one capacity the last value read wins.
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    peekValue = GetString(dataRow[C_FLD_FIRST_WAVE_VAL]);
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// モータ定格負荷電流を取得します。
        /// </summary>
        /// <param name="voltage"></param>
        /// <param name="method"></param>
        /// <param name="output"></param>
        /// <param name="current"></param>
        /// <returns></returns>
        public ClsDataModelResult GetMotorLoadCurrent(string voltage, string method, string output, out string current)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // current stays empty on not-found or failure.
            current = string.Empty;

            if (string.IsNullOrWhiteSpace(voltage))
            {
                voltage = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(method))
            {
                method = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(output))
            {
                output = C_DEFAULT_INT_VALUE;
            }
            // Only the motor output goes through ToDecimalStringInBritishStyle; the voltage and
            // starting method are given to ToSqlNumber as they are, so they must already parse
            // under the invariant culture.
            output = ClsCalculation.ToDecimalStringInBritishStyle(output);

            // SQLコマンド作成
            sqlCommand = "SELECT LoadCurrent FROM M_OUTLOAD_TBL WHERE CircuitVoltage = " + ToSqlNumber(voltage)
                + " AND StartingMethod = " + ToSqlNumber(method) + " AND MotorOutput = " + ToSqlNumber(output);
            // All three conditions are exact numeric equalities on M_OUTLOAD_TBL, so an output
            // between two stored steps (6 when only 5.5 and 7.5 are listed) finds no row rather
            // than the nearest one.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // Not-found is set but execution continues; the empty loop leaves current empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // The load current comes back as the database's text; with several matching
                    // rows the last one wins.
                    current = GetString(dataRow[C_FLD_LOAD_CURRENT]);
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }
        /// <summary>
        /// モータ定格電流を取得します。
        /// </summary>
        /// <param name="output"></param>
        /// <param name="loadCurrent"></param>
        /// <param name="SecondaryVoltage"></param>
        /// <param name="StartingType"></param>
        /// <param name="residualCurrentProtection"></param>
        /// <param name="modelList"></param>
        /// <param name="ratedCurrentList"></param>
        /// <returns></returns>
        public ClsDataModelResult GetMotorRatedCurrent(string output, string loadCurrent, string SecondaryVoltage, string StartingType, string residualCurrentProtection, List<string> modelList, out List<string> ratedCurrentList)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // The list starts empty and stays empty on the early return below, on no match and on
            // failure.
            ratedCurrentList = new List<string>();

            if (string.IsNullOrWhiteSpace(output))
            {
                output = C_DEFAULT_INT_VALUE;
            }
            // output and loadCurrent both pass through ToDecimalStringInBritishStyle because they
            // are compared for exact equality with decimal columns of B_CURRENTCAND_TBL; the
            // voltage, starting type and residual-current flag go to ToSqlNumber as given.
            output = ClsCalculation.ToDecimalStringInBritishStyle(output);

            if (string.IsNullOrWhiteSpace(loadCurrent))
            {
                loadCurrent = C_DEFAULT_INT_VALUE;
            }
            loadCurrent = ClsCalculation.ToDecimalStringInBritishStyle(loadCurrent);

            if (string.IsNullOrWhiteSpace(SecondaryVoltage))
            {
                SecondaryVoltage = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(StartingType))
            {
                StartingType = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(residualCurrentProtection))
            {
                residualCurrentProtection = C_DEFAULT_INT_VALUE;
            }

            // A null or empty model list stops the method before any SQL is built, reporting
            // E_RESULT_DATA_NOTFOUND without touching the database.
            if (modelList == null || modelList.Count == 0)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                return result;
            }

            // productList becomes the quoted names joined by commas and led by an empty literal,
            // e.g. ["A","B"] gives '','A','B', ready to sit inside IN (...).
            string productList = this.GetProductList(modelList);

            // DISTINCT is needed because one rated current can be reached through several of the
            // five candidate columns and through several branch-selection rows; without it the
            // same value would appear in the list more than once.
            sqlCommand = string.Format("SELECT DISTINCT T1.{0}", C_FLD_RARED_CURRENT);
            sqlCommand += string.Format(" FROM {0} T1, {1} T2, {2} T3", C_TBL_B_RATEDCURRENT_TBL, C_TBL_B_CURRENTCAND_TBL, C_TBL_B_BRANCHSELECTION_TBL);
            // SQLコマンド作成
            sqlCommand += string.Format(" WHERE T2.{0} = {1}", C_FLD_MOTOR_OUTPUT, ToSqlNumber(output));
            // The candidate row T2 is chosen by motor output, load current, voltage and starting
            // method, all exact matches.
            sqlCommand += string.Format(" AND T2.{0} = {1}", C_FLD_MOTOR_LOAD_CURRENT, ToSqlNumber(loadCurrent));
            sqlCommand += string.Format(" AND T2.{0} = {1}", C_FLD_CIRCUIT_VOLT, ToSqlNumber(SecondaryVoltage));
            sqlCommand += string.Format(" AND T2.{0} = {1}", C_FLD_STARTING_METHOD, ToSqlNumber(StartingType));
            // A rated-current row T1 joins the candidate row if its ID equals any of
            // RatedCurrentId1 to RatedCurrentId5; the parentheses opened here and closed after the
            // fifth column keep the OR group from absorbing the AND conditions around it.
            sqlCommand += string.Format(" AND (T1.{0} = T2.{1}", C_FLD_RARED_CURRENT_ID, C_FLD_RATED_CURRENT1);
            sqlCommand += string.Format(" OR T1.{0} = T2.{1}", C_FLD_RARED_CURRENT_ID, C_FLD_RATED_CURRENT2);
            sqlCommand += string.Format(" OR T1.{0} = T2.{1}", C_FLD_RARED_CURRENT_ID, C_FLD_RATED_CURRENT3);
            sqlCommand += string.Format(" OR T1.{0} = T2.{1}", C_FLD_RARED_CURRENT_ID, C_FLD_RATED_CURRENT4);
            sqlCommand += string.Format(" OR T1.{0} = T2.{1})", C_FLD_RARED_CURRENT_ID, C_FLD_RATED_CURRENT5);
            // T3 ties each candidate back to B_BRANCHSELECTION_TBL on voltage, starting method,
            // motor output and rated-current ID, so a candidate survives only if a
            // branch-selection row exists for it.
            sqlCommand += string.Format(" AND T3.{0} = T2.{0}", C_FLD_CIRCUIT_VOLT);
            sqlCommand += string.Format(" AND T3.{0} = T2.{0}", C_FLD_STARTING_METHOD);
            sqlCommand += string.Format(" AND T3.{0} = T2.{0}", C_FLD_MOTOR_OUTPUT);
            sqlCommand += string.Format(" AND T3.{0} = T1.{0}", C_FLD_RARED_CURRENT_ID);
            // Only branch-selection rows whose ModelType is in the caller's list and whose
            // ResidualCurrentProtection equals the requested value count.
            sqlCommand += string.Format(" AND T3.{0} IN ({1})", C_FLD_MODELTYPE, productList);
            sqlCommand += string.Format(" AND T3.{0} = {1}", C_FLD_RESIDUAL_CURRENT_PROTECTION, ToSqlNumber(residualCurrentProtection));
            // Ascending order puts the smallest qualifying rated current first in
            // ratedCurrentList.
            sqlCommand += string.Format(" ORDER BY T1.{0} ASC", C_FLD_RARED_CURRENT);
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // No match is reported but not returned early; the list simply stays empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // One text entry per distinct rated current, in ascending order, e.g.
                    // candidates 30, 40 and 50 with branch rows only for 40 and 50 give
                    // ["40","50"].
                    ratedCurrentList.Add(GetString(dataRow[C_FLD_RARED_CURRENT]));
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// コンデンサ定格負荷電流を取得します。(計算用補正係数を取得)
        /// </summary>
        /// <param name="voltage"></param>
        /// <param name="capacity"></param>
        /// <param name="banks"></param>
        /// <param name="reactor"></param>
        /// <param name="ratedCurrent"></param>
        /// <returns></returns>
        public ClsDataModelResult GetCapacitorbankRatedCurrent(string voltage, string capacity, string banks, string reactor, out string ratedCurrent)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // ratedCurrent stays empty on not-found or failure.
            ratedCurrent = string.Empty;

            if (string.IsNullOrWhiteSpace(voltage))
            {
                voltage = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(capacity))
            {
                capacity = C_DEFAULT_INT_VALUE;
            }
            // Only capacity is converted; it is compared with ">=" against EquipmentCapacity, so
            // it has to reach ToSqlNumber as an invariant-culture decimal.
            capacity = ClsCalculation.ToDecimalStringInBritishStyle(capacity);

            if (string.IsNullOrWhiteSpace(banks))
            {
                banks = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(reactor))
            {
                // reactor is compared as a number; ToSqlNumber also lets true or false through,
                // and a blank value becomes "0".
                reactor = C_DEFAULT_INT_VALUE;
            }

            // SQLコマンド作成
            sqlCommand = "SELECT T2.RatedCurrent FROM C_CAPACITORBANKCAPACITY_TBL T1, B_RATEDCURRENT_TBL T2 WHERE T1.SecondaryVoltage = " + ToSqlNumber(voltage)
                + " AND T1.EquipmentCapacity >= " + ToSqlNumber(capacity)
                + " AND T1.CapacitorBanksNum = " + ToSqlNumber(banks)
                + " AND T1.Reactor = " + ToSqlNumber(reactor)
                + " AND T2.RatedCurrentId = T1.RatedCurrentId ORDER BY T2.RatedCurrent ASC";
            // The query keeps every capacity row for the voltage, bank count and reactor whose
            // EquipmentCapacity is at least the requested capacity and sorts by the linked
            // RatedCurrent. For example, a request of 7.5 against rows of 5, 10 and 15 keeps 10
            // and 15, and the smaller of their two rated currents comes first.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // The loop sits in the else branch, so not-found leaves ratedCurrent empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }
                else
                {
                    // Only the first row is read: the break after the first assignment keeps the
                    // smallest rated current among the qualifying rows.
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        ratedCurrent = GetString(dataRow[C_FLD_RARED_CURRENT]);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// ケーブルの集合による低下係数を取得します。
        /// </summary>
        /// <param name="installationNo"></param>
        /// <param name="trayNum"></param>
        /// <param name="circuitNum"></param>
        /// <param name="reductionFactor"></param>
        /// <returns></returns>
        public ClsDataModelResult GetCableReductionFactor(string installationNo, string trayNum, string circuitNum, out string reductionFactor)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // reductionFactor stays empty on not-found or failure.
            reductionFactor = string.Empty;

            if (string.IsNullOrWhiteSpace(trayNum))
            {
                trayNum = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(circuitNum))
            {
                // Blank tray and circuit counts become "0"; installationNo gets no default, and a
                // null one becomes an empty text literal through ToSqlText.
                circuitNum = C_DEFAULT_INT_VALUE;
            }

            // SQLコマンド作成
            sqlCommand = "SELECT ReductionFactor FROM C_REDUCTION_TBL T1 WHERE T1.InstallationNo = '" + ToSqlText(installationNo) + "' AND T1.TrayNum = " + ToSqlNumber(trayNum) + " AND T1.CircuitNum = " + ToSqlNumber(circuitNum);
            // installationNo is quoted as text with single quotes doubled by ToSqlText, while the
            // two counts go through ToSqlNumber; all three must match one C_REDUCTION_TBL row
            // exactly, so a count larger than any stored TrayNum or CircuitNum gives not-found.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // The code is set and the loop below is skipped, leaving the factor empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // The factor is returned as text; if several rows share the key the last one
                    // wins.
                    reductionFactor = GetString(dataRow[C_FLD_REDUCT_FACTOR]);
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// ケーブルの材料による低下係数を取得します。
        /// </summary>
        /// <param name="temperature"></param>
        /// <param name="material"></param>
        /// <returns></returns>
        public ClsDataModelResult GetMaterialReductionFactor(string temperature, string material, out string reductionFactor)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // The factor starts empty.
            reductionFactor = string.Empty;

            if (string.IsNullOrWhiteSpace(temperature))
            {
                temperature = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(material))
            {
                // A blank temperature or material becomes "0", which keeps both comparisons
                // numeric.
                material = C_DEFAULT_INT_VALUE;
            }

            // SQLコマンド作成
            sqlCommand = "SELECT T2.ReductionFactor FROM C_AMBIENTTEMPERATURE_TBL T1, C_INSULATINGMATERIAL_TBL T2 WHERE T1.AmbientTemperature = " + ToSqlNumber(temperature)
                + " AND T2.AmbientTemperatureId = T1.AmbientTemperatureId AND T2.InsulatingMaterial = " + ToSqlNumber(material);
            // The temperature must equal a stored AmbientTemperature in C_AMBIENTTEMPERATURE_TBL;
            // its ID then selects the C_INSULATINGMATERIAL_TBL row for the given material, so a
            // temperature between table steps (say 37 when 35 and 40 are listed) finds nothing.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                // The last matching row supplies the factor as text.
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    reductionFactor = GetString(dataRow[C_FLD_REDUCT_FACTOR]);
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// ケーブルの断面積を取得します。
        /// </summary>
        /// <param name="installationNo"></param>
        /// <param name="conductorMaterial"></param>
        /// <param name="insulatingMaterial"></param>
        /// <param name="core"></param>
        /// <param name="circuitType"></param>
        /// <param name="layoutId"></param>
        /// <param name="subLayoutId"></param>
        /// <param name="capacity"></param>
        /// <param name="sectionalAreaList"></param>
        /// <returns></returns>
        public ClsDataModelResult GetCableSectionalArea(
            string installationNo, string conductorMaterial, string insulatingMaterial, string core, string circuitType,
            string layoutId, string subLayoutId, string capacity, out List<string> sectionalAreaList)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // The list starts empty and is returned empty on no match or failure.
            sectionalAreaList = new List<string>();

            if (string.IsNullOrWhiteSpace(conductorMaterial))
            {
                conductorMaterial = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(insulatingMaterial))
            {
                insulatingMaterial = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(core))
            {
                core = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(circuitType))
            {
                circuitType = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(capacity))
            {
                capacity = C_DEFAULT_INT_VALUE;
            }
            // capacity is the required current and is compared with ">=" below, so it is passed
            // through ToDecimalStringInBritishStyle before ToSqlNumber.
            capacity = ClsCalculation.ToDecimalStringInBritishStyle(capacity);

            // SQLコマンド作成
            sqlCommand = "SELECT T2.SectionalArea FROM C_SELECTION_TBL T1, C_CARRYINGCAPA_TBL T2 WHERE T1.InstallationNo = '" + ToSqlText(installationNo)
                + "' AND T1.ConductorMaterial = " + ToSqlNumber(conductorMaterial) + " AND T1.InsulatingMaterial = " + ToSqlNumber(insulatingMaterial) + " AND T1.Core = " + ToSqlNumber(core)
                + " AND T1.CircuitType = " + ToSqlNumber(circuitType)
                + " AND T1.LayoutId = '" + ToSqlText(layoutId) + "' AND T1.SubLayoutId = '" + ToSqlText(subLayoutId)
                + "' AND T2.AccessId = T1.AccessId AND T2.AllowableCurrentCarryingCapacity >= " + ToSqlNumber(capacity) + " ORDER BY T2.SectionalArea ASC";
            // C_SELECTION_TBL rows picked by installation, conductor, insulation, core, circuit
            // type and both layout IDs give an AccessId; C_CARRYINGCAPA_TBL rows with that
            // AccessId and an allowable current of at least capacity give the candidate areas,
            // smallest first. With areas 2.5, 4 and 6 carrying 24, 32 and 41 and a required
            // capacity of 30, the list is 4 then 6.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // Not-found is the only signal on no match; the else branch keeps the list empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }
                else
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // Areas are kept as text in ascending order, so the first entry is the
                        // smallest section that carries the required current.
                        sectionalAreaList.Add(GetString(dataRow[C_FLD_SECTIONAL_AREA]));
                    }
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// ケーブルの断面積の許容電流を取得します。
        /// </summary>
        /// <param name="installationNo"></param>
        /// <param name="conductorMaterial"></param>
        /// <param name="insulatingMaterial"></param>
        /// <param name="core"></param>
        /// <param name="circuitType"></param>
        /// <param name="layoutId"></param>
        /// <param name="subLayoutId"></param>
        /// <param name="sectionalArea"></param>
        /// <param name="capacity"></param>
        /// <returns></returns>
        public ClsDataModelResult GetCableCarryingCapacity(
            string installationNo, string conductorMaterial, string insulatingMaterial, string core, string circuitType,
            string layoutId, string subLayoutId, string sectionalArea, out string capacity)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // capacity starts empty and stays so on not-found or failure.
            capacity = string.Empty;

            if (string.IsNullOrWhiteSpace(conductorMaterial))
            {
                conductorMaterial = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(insulatingMaterial))
            {
                insulatingMaterial = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(core))
            {
                core = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(sectionalArea))
            {
                sectionalArea = C_DEFAULT_INT_VALUE;
            }
            // sectionalArea is matched with exact equality below, so it has to name an area that
            // is actually stored, e.g. 4 finds the 4 row while 3.5 finds nothing.
            sectionalArea = ClsCalculation.ToDecimalStringInBritishStyle(sectionalArea);

            if (string.IsNullOrWhiteSpace(circuitType))
            {
                circuitType = C_DEFAULT_INT_VALUE;
            }

            // SQLコマンド作成
            sqlCommand = string.Format("SELECT T2.{0}", C_FLD_ALLOW_CURRENT_CARRY_CAPA);
            // Same selection-to-capacity join as GetCableSectionalArea, but keyed on one exact
            // SectionalArea and returning that section's allowable current.
            sqlCommand += string.Format(" FROM {0} T1, {1} T2", C_TBL_C_SELECTION_TBL, C_TBL_C_CARRYINGCAPA_TBL);
            // installationNo, layoutId and subLayoutId are text columns, so their values are
            // wrapped in quotes after ToSqlText doubles any quote inside them.
            sqlCommand += string.Format(" WHERE T1.{0} = '{1}'", C_FLD_INSTALL_NO, ToSqlText(installationNo));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_CONDUCTOR_MATERIAL, ToSqlNumber(conductorMaterial));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_INSULATE_MATERIAL, ToSqlNumber(insulatingMaterial));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_CORE, ToSqlNumber(core));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_CIRCUIT_TYPE, ToSqlNumber(circuitType));
            sqlCommand += string.Format(" AND T1.{0} = '{1}'", C_FLD_LAYOUT_ID, ToSqlText(layoutId));
            sqlCommand += string.Format(" AND T1.{0} = '{1}'", C_FLD_SUB_LAYOUT_ID, ToSqlText(subLayoutId));
            // The AccessId join links the chosen selection row to its carrying-capacity rows;
            // without it every capacity row would pair with every selection row.
            sqlCommand += string.Format(" AND T2.{0} = T1.{1}", C_FLD_ACCESS_ID, C_FLD_ACCESS_ID);
            sqlCommand += string.Format(" AND T2.{0} = {1}", C_FLD_SECTIONAL_AREA, ToSqlNumber(sectionalArea));
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // An else branch guards the loop, so not-found leaves capacity empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }
                else
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // The first row is taken and the break stops the loop; no ORDER BY is
                        // used, since the key is expected to pick one row.
                        capacity = GetString(dataRow[C_FLD_ALLOW_CURRENT_CARRY_CAPA]);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// ケーブルの抵抗、リアクタンスを取得します。
        /// </summary>
        /// <param name="core"></param>
        /// <param name="frequency"></param>
        /// <param name="sectionalArea"></param>
        /// <param name="conductorMaterial"></param>
        /// <param name="layoutId"></param>
        /// <param name="resistance"></param>
        /// <param name="reactance"></param>
        /// <returns></returns>
        public ClsDataModelResult GetCableResistanceReactance(string core, string frequency, string sectionalArea, string conductorMaterial, string layoutId,
            out string resistance, out string reactance)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // Both outputs start empty.
            resistance = string.Empty;
            reactance = string.Empty;

            if (string.IsNullOrWhiteSpace(core))
            {
                core = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(frequency))
            {
                frequency = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(sectionalArea))
            {
                sectionalArea = C_DEFAULT_INT_VALUE;
            }
            // sectionalArea must match a stored value exactly, so it is converted before
            // ToSqlNumber.
            sectionalArea = ClsCalculation.ToDecimalStringInBritishStyle(sectionalArea);

            if (string.IsNullOrWhiteSpace(conductorMaterial))
            {
                conductorMaterial = C_DEFAULT_INT_VALUE;
            }

            // SQLコマンド作成
            sqlCommand = "SELECT T1.Resistance, T1.Reactance FROM C_IMPEDANCE_TBL T1 WHERE T1.Core = " + ToSqlNumber(core)
                + " AND T1.Frequency = " + ToSqlNumber(frequency) + " AND T1.SectionalArea = " + ToSqlNumber(sectionalArea)
                + " AND T1.ConductorMaterial = " + ToSqlNumber(conductorMaterial) + " AND T1.LayoutId = '" + ToSqlText(layoutId) + "'";
            // C_IMPEDANCE_TBL is read on its own, with no join, by core, frequency, exact
            // sectional area, conductor material and quoted layout ID.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // No early return: an empty table leaves both outputs empty after the skipped
                // loop.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Resistance and reactance come from the same row; with several matches the
                    // last row supplies both.
                    resistance = GetString(dataRow[C_FLD_RESIST]);
                    reactance = GetString(dataRow[C_FLD_REACT]);
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// ケーブルの断面積を取得します。(中性線用・700V)
        /// </summary>
        /// <param name="core"></param>
        /// <param name="frequency"></param>
        /// <param name="sectionalArea"></param>
        /// <param name="conductorMaterial"></param>
        /// <param name="layoutId"></param>
        /// <param name="sectionalAreaList"></param>
        /// <returns></returns>
        public virtual ClsDataModelResult GetCableSectionalAreaOfNeutralCable(string core, string frequency, string sectionalArea, string conductorMaterial, string layoutId, out List<string> sectionalAreaList)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // The list is never null: empty on no match or failure.
            sectionalAreaList = new List<string>();

            if (string.IsNullOrWhiteSpace(core))
            {
                core = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(frequency))
            {
                frequency = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(sectionalArea))
            {
                sectionalArea = C_DEFAULT_INT_VALUE;
            }
            // Here the area is a lower bound, not an exact key, since the comparison below is
            // ">=".
            sectionalArea = ClsCalculation.ToDecimalStringInBritishStyle(sectionalArea);

            if (string.IsNullOrWhiteSpace(conductorMaterial))
            {
                conductorMaterial = C_DEFAULT_INT_VALUE;
            }

            // SQLコマンド作成
            sqlCommand = "SELECT DISTINCT T1.SectionalArea FROM C_IMPEDANCE_TBL T1 WHERE T1.Core = " + ToSqlNumber(core) + " AND T1.Frequency = " + ToSqlNumber(frequency)
                + " AND T1.SectionalArea >= " + ToSqlNumber(sectionalArea)
                + " AND T1.ConductorMaterial = " + ToSqlNumber(conductorMaterial)
                + " AND T1.LayoutId = '" + ToSqlText(layoutId) + "'";
            // DISTINCT returns each C_IMPEDANCE_TBL section of at least the given area once, even
            // when several rows share it; for example a base of 16 can yield 16, 25 and 35.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // Not-found is recorded; the loop then adds nothing.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Every distinct area is added as text.
                    sectionalAreaList.Add(GetString(dataRow[C_FLD_SECTIONAL_AREA]));
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// ブレーカーの温度による低下係数を取得します。
        /// </summary>
        /// <param name="temperature"></param>
        /// <param name="reductionFactor"></param>
        /// <returns></returns>
        public ClsDataModelResult GetBreakerTemperatureReductionFactor(string temperature, out string reductionFactor)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // The factor starts empty.
            reductionFactor = string.Empty;

            if (string.IsNullOrWhiteSpace(temperature))
            {
                // A blank temperature becomes "0".
                temperature = C_DEFAULT_INT_VALUE;
            }

            // SQLコマンド作成
            sqlCommand = "SELECT T2.ReductionFactor FROM C_AMBIENTTEMPERATURE_TBL T1, B_TEMPERATURE_TBL T2 WHERE T1.AmbientTemperature = " + ToSqlNumber(temperature)
                + " AND T2.AmbientTemperatureId = T1.AmbientTemperatureId";
            // The temperature is looked up in C_AMBIENTTEMPERATURE_TBL and its ID selects the
            // matching B_TEMPERATURE_TBL row, so only temperatures listed in that table find a
            // factor.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Returned as text; with several rows the last one wins.
                    reductionFactor = GetString(dataRow[C_FLD_REDUCT_FACTOR]);
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// ブレーカー選定情報一覧を取得します。
        /// </summary>
        /// <param name="loadCurrent"></param>
        /// <param name="shortCurrent"></param>
        /// <param name="secondaryVoltage"></param>
        /// <param name="numberOfPoles"></param>
        /// <param name="availableAdjustment"></param>
        /// <param name="modelType"></param>
        /// <param name="breakerType"></param>
        /// <param name="residualCurrentProtection"></param>
        /// <param name="electronicTripRelay"></param>
        /// <param name="modelList"></param>
        /// <param name="breakerSelectionTableList"></param>
        /// <returns></returns>
        public ClsDataModelResult GetBreakerSelectionList(E_MODEL_SELCTION_CALC_TYPES calcType, string loadCurrent, string shortCurrent, string secondaryVoltage, string numberOfPoles, string availableAdjustment,
            string modelType, string breakerType, string residualCurrentProtection, string electronicTripRelay, List<string> modelList, out List<ClsBreakerSelectionTableInfo> breakerSelectionTableList)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;
            // table is set below from calcType and names the selection table the query reads.
            string table = string.Empty;

            breakerSelectionTableList = new List<ClsBreakerSelectionTableInfo>();

            if (string.IsNullOrWhiteSpace(loadCurrent))
            {
                loadCurrent = C_DEFAULT_INT_VALUE;
            }
            // loadCurrent and shortCurrent are both lower bounds compared with ">=", so each is
            // converted before ToSqlNumber.
            loadCurrent = ClsCalculation.ToDecimalStringInBritishStyle(loadCurrent);

            if (string.IsNullOrWhiteSpace(shortCurrent))
            {
                shortCurrent = C_DEFAULT_INT_VALUE;
            }
            shortCurrent = ClsCalculation.ToDecimalStringInBritishStyle(shortCurrent);

            if (string.IsNullOrWhiteSpace(secondaryVoltage))
            {
                secondaryVoltage = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(availableAdjustment))
            {
                availableAdjustment = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(modelType))
            {
                // modelType defaults to "0" because it is matched against the numeric BreakerType
                // column through ToSqlNumber, not against a text model name.
                modelType = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(breakerType))
            {
                // breakerType is the text compared with TypeOfCircuitBreakers; a blank one becomes
                // "MCCB". Its value also decides below whether the electronic trip relay filter is
                // added.
                breakerType = C_BREAKER_TYPE_MCCB;
            }

            if (string.IsNullOrWhiteSpace(numberOfPoles))
            {
                numberOfPoles = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(residualCurrentProtection))
            {
                residualCurrentProtection = C_DEFAULT_INT_VALUE;
            }

            // Only for ACB is a blank trip relay given the fixed value "WS"; for any other type
            // the relay is not used in the query. Equals is case-sensitive, so "acb" gets neither
            // the default nor the relay filter.
            if (string.IsNullOrWhiteSpace(electronicTripRelay) && breakerType.Equals(C_BREAKER_TYPE_ACB))
            {
                electronicTripRelay = "WS";
            }

            // A null or empty model list ends the call with not-found before any SQL is built.
            if (modelList == null || modelList.Count == 0)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                return result;
            }

            // Builds the quoted IN list, led by an empty literal, that limits T1.ModelType to the
            // caller's products.
            string productList = this.GetProductList(modelList);

            // Icuの場合
            if (E_MODEL_SELCTION_CALC_TYPES.E_ICU == calcType)
            {
                // E_ICU reads B_SELECTION_TBL; every other calculation type reads
                // B_SELECTION_ICS_TBL, so both tables need the columns used in the query below.
                table = C_TBL_B_SELECTION_TBL;
            }
            else
            {
                table = C_TBL_B_SELECTION_ICS_TBL;
            }

            // SQLコマンド作成
            sqlCommand = string.Format("SELECT T1.*, T2.{0}, T3.{1}", C_FLD_RARED_CURRENT, C_FLD_BREAKING_CAPA);
            // T1 is the chosen selection table, T2 is B_RATEDCURRENT_TBL and T3 is
            // B_BREAKINGCAPACITY_TBL, joined through the rated-current and breaking-capacity IDs
            // so each result row carries its RatedCurrent and BreakingCapacity values.
            sqlCommand += string.Format(" FROM {0} T1, {1} T2, {2} T3", table, C_TBL_B_RATEDCURRENT_TBL, C_TBL_B_BREAKINGCAPACITY_TBL);
            sqlCommand += string.Format(" WHERE T1.{0} = T2.{0}", C_FLD_RARED_CURRENT_ID);
            sqlCommand += string.Format(" AND T1.{0} = T3.{0}", C_FLD_BREAKING_CAPA_ID);
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_SECOND_VOLT, ToSqlNumber(secondaryVoltage));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_POLES, ToSqlNumber(numberOfPoles));
            // IN (...) keeps only the caller's products; the leading empty literal keeps the list
            // well-formed.
            sqlCommand += string.Format(" AND T1.{0} IN ({1})", C_FLD_MODELTYPE, productList);
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_BREAKER_TYPE, ToSqlNumber(modelType));
            // breakerType is quoted text here, unlike modelType just above, which is emitted as a
            // number.
            sqlCommand += string.Format(" AND T1.{0} = '{1}'", C_FLD_BREAKER_TYPEOFCIRCUIT, ToSqlText(breakerType));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_RESIDUAL_CURRENT_PROTECTION, ToSqlNumber(residualCurrentProtection));

            // Only the exact text "ACB" adds the ElectronicTripRelay filter, so an ACB search
            // returns breakers with the given relay (or "WS") only.
            if (breakerType.Equals(C_BREAKER_TYPE_ACB))
            {
                sqlCommand += string.Format(" AND T1.{0} = '{1}'", C_FLD_ELECTRONIC_TRIP_RELAY, ToSqlText(electronicTripRelay));
            }

            // A breaker qualifies when its rated current is at least the load current and, further
            // down, its breaking capacity is at least the short-circuit current; with load 95 and
            // short 20, a row rated 100 with capacity 25 stays, while rows rated 80 or with
            // capacity 15 drop out.
            sqlCommand += string.Format(" AND T2.{0} >= {1}", C_FLD_RARED_CURRENT, ToSqlNumber(loadCurrent));
            // T2 must also agree with T1 on TypeOfCircuitBreakers and AvailableAdjustment, so a
            // rated-current ID only pairs with the rating row of the same breaker type and
            // adjustability.
            sqlCommand += string.Format(" AND T2.{0} = T1.{0}", C_FLD_BREAKER_TYPEOFCIRCUIT);
            sqlCommand += string.Format(" AND T2.{0} = T1.{0}", C_FLD_AVAIL_AJUST);
            sqlCommand += string.Format(" AND T3.{0} >= {1}", C_FLD_BREAKING_CAPA, ToSqlNumber(shortCurrent));

            // The first sort key depends on availableAdjustment: exactly "0" sorts
            // AvailableAdjustment ascending, anything else descending, so rows with the requested
            // adjustability come first. The test is on text, so "0.0" takes the descending branch.
            if (availableAdjustment.Equals(C_DEFAULT_INT_VALUE))
            {
                sqlCommand += string.Format(" ORDER BY T1.{0} ASC", C_FLD_AVAIL_AJUST);
            }
            else
            {
                sqlCommand += string.Format(" ORDER BY T1.{0} DESC", C_FLD_AVAIL_AJUST);
            }
            // Then the smallest rated current, the smallest breaking capacity, the lowest Kind and
            // the largest AmpereFrame, which makes the first list entry the preferred candidate.
            sqlCommand += string.Format(" ,T2.{0} ASC", C_FLD_RARED_CURRENT);
            sqlCommand += string.Format(" ,T3.{0} ASC", C_FLD_BREAKING_CAPA);
            sqlCommand += string.Format(" ,T1.{0} ASC", C_FLD_KIND);
            sqlCommand += string.Format(" ,T1.{0} DESC", C_FLD_AMPERE_FRAME);
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // No early return; the list is simply left empty after the code is set.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Eighteen values map positionally onto the ClsBreakerSelectionTableInfo
                    // constructor: IDs, voltages, poles, flags, frame and adjustment limits go
                    // through GetInt32 (0 on DBNull or non-integer text); ModelType,
                    // TypeOfCircuitBreakers and ElectronicTripRelay are text; RatedCurrent and
                    // BreakingCapacity are floats, and MechanicalAdjustableType comes last.
                    breakerSelectionTableList.Add(new ClsBreakerSelectionTableInfo(
                        GetInt32(dataRow[C_FLD_RARED_CURRENT_ID]),
                        GetInt32(dataRow[C_FLD_BREAKING_CAPA_ID]),
                        GetInt32(dataRow[C_FLD_SECOND_VOLT]),
                        GetInt32(dataRow[C_FLD_POLES]),
                        GetString(dataRow[C_FLD_MODEL_TYPE]),
                        GetInt32(dataRow[C_FLD_AVAIL_AJUST]),
                        GetInt32(dataRow[C_FLD_KIND]),
                        GetInt32(dataRow[C_FLD_AMPERE_FRAME]),
                        GetInt32(dataRow[C_FLD_RATED_CURRENT_MIN]),
                        GetInt32(dataRow[C_FLD_RATED_CURRENT_MAX]),
                        GetInt32(dataRow[C_FLD_BREAKER_TYPE]),
                        GetInt32(dataRow[C_FLD_BREAKER_STANDARD]),
                        GetString(dataRow[C_FLD_BREAKER_TYPEOFCIRCUIT]),
                        GetInt32(dataRow[C_FLD_RESIDUAL_CURRENT_PROTECTION]),
                        GetString(dataRow[C_FLD_ELECTRONIC_TRIP_RELAY]),
                        GetFloat(dataRow[C_FLD_RARED_CURRENT]),
                        GetFloat(dataRow[C_FLD_BREAKING_CAPA]),
                        GetInt32(dataRow[C_FLD_MECHANICAL_ADJUSTABLE_TYPE])
                        ));
                }
            }
            catch (Exception ex)
            {
                // A failure can leave a partly filled list only if a column is missing, which
                // already throws on the first row, so the list is normally empty.
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// ブレーカー制御回路用電流制限装置形式を取得します。
        /// </summary>
        /// <param name="modelType"></param>
        /// <param name="calcType"></param>
        /// <param name="electronicTripRelay"></param>
        /// <returns></returns>
        public ClsDataModelResult GetBreakerElectronicTripRelay(string modelType, E_MODEL_SELCTION_CALC_TYPES calcType, out string electronicTripRelay)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;
            string table = string.Empty;

            // The relay starts empty, which is what the caller sees on any failure path.
            electronicTripRelay = string.Empty;

            // A blank modelType ends the call with not-found before any query is built; there is
            // no default model.
            if (string.IsNullOrWhiteSpace(modelType))
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                return result;
            }

            // Icuの場合
            if (E_MODEL_SELCTION_CALC_TYPES.E_ICU == calcType)
            {
                // The same calcType rule as GetBreakerSelectionList picks which selection table is
                // read.
                table = C_TBL_B_SELECTION_TBL;
            }
            else
            {
                table = C_TBL_B_SELECTION_ICS_TBL;
            }

            // SQLコマンド作成
            sqlCommand = string.Format("SELECT DISTINCT {0} FROM {1} WHERE {2} = '{3}'", C_FLD_ELECTRONIC_TRIP_RELAY, table, C_FLD_MODEL_TYPE, ToSqlText(modelType));
            // DISTINCT reduces every row for the model to its distinct relay values; if a model
            // has more than one, the loop keeps the last one read.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // Not-found is set but the method continues; the relay stays empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // GetString turns a DBNull relay into an empty string, so "no relay recorded"
                    // and "not found" both give empty text; only the result code tells them apart.
                    electronicTripRelay = GetString(dataRow[C_FLD_ELECTRONIC_TRIP_RELAY]);
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 回路遮断器制御回路用電流制限装置形式を取得します。
        /// </summary>
        /// <param name="modelType"></param>
        /// <param name="electronicTripRelay"></param>
        /// <returns></returns>
        public ClsDataModelResult GetMotorBreakerElectronicTripRelay(string modelType, out string electronicTripRelay)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // Starts empty for the not-found and failure paths.
            electronicTripRelay = string.Empty;

            // Without a model name there is nothing to search for, so not-found is returned
            // immediately.
            if (string.IsNullOrWhiteSpace(modelType))
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                return result;
            }

            // SQLコマンド作成
            sqlCommand = string.Format("SELECT DISTINCT {0} FROM {1} WHERE {2} = '{3}'", C_FLD_ELECTRONIC_TRIP_RELAY, C_TBL_B_BRANCHSELECTION_TBL, C_FLD_MODEL_TYPE, ToSqlText(modelType));
            // Same lookup as GetBreakerElectronicTripRelay but always against
            // B_BRANCHSELECTION_TBL, with no calculation-type switch.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // The last distinct relay read wins if the model has several.
                    electronicTripRelay = GetString(dataRow[C_FLD_ELECTRONIC_TRIP_RELAY]);
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// ブレーカー種別を取得します。
        /// </summary>
        /// <param name="modelType"></param>
        /// <param name="kind"></param>
        /// <returns></returns>
        public ClsDataModelResult GetBreakerKind(string modelType, E_MODEL_SELCTION_CALC_TYPES calcType, out string kind)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;
            string table = string.Empty;

            // kind starts empty.
            kind = string.Empty;

            // A blank model returns not-found before touching the database.
            if (string.IsNullOrWhiteSpace(modelType))
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                return result;
            }

            // Icuの場合
            if (E_MODEL_SELCTION_CALC_TYPES.E_ICU == calcType)
            {
                // E_ICU selects B_SELECTION_TBL, other calculation types the Ics table.
                table = C_TBL_B_SELECTION_TBL;
            }
            else
            {
                table = C_TBL_B_SELECTION_ICS_TBL;
            }

            // SQLコマンド作成
            sqlCommand = string.Format("SELECT DISTINCT {0} FROM {1} T1 WHERE {2} = '{3}'", C_FLD_KIND, table, C_FLD_MODEL_TYPE, ToSqlText(modelType));
            // DISTINCT Kind values for one model; the alias T1 is declared but not needed for any
            // join.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Kind comes back as text via GetString; callers parse it if they need a
                    // number, and with several kinds the last one read is kept.
                    kind = GetString(dataRow[C_FLD_KIND]);
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 回路遮断器種別を取得します。
        /// </summary>
        /// <param name="modelType"></param>
        /// <param name="kind"></param>
        /// <returns></returns>
        public ClsDataModelResult GetMotorBreakerKind(string modelType, out string kind)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // kind stays empty on every path except a successful read.
            kind = string.Empty;

            if (string.IsNullOrWhiteSpace(modelType))
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                return result;
            }

            // SQLコマンド作成
            sqlCommand = string.Format("SELECT DISTINCT {0} FROM {1} T1 WHERE {2} = '{3}'", C_FLD_KIND, C_TBL_B_BRANCHSELECTION_TBL, C_FLD_MODEL_TYPE, ToSqlText(modelType));
            // Branch-selection counterpart of GetBreakerKind, with no table switch.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // If the model has more than one distinct Kind, the last one read is returned.
                    kind = GetString(dataRow[C_FLD_KIND]);
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 回路遮断器選定情報一覧を取得します。
        /// </summary>
        /// <param name="modelList"></param>
        /// <param name="breakerBranchTableList"></param>
        /// <returns></returns>
        public ClsDataModelResult GetMotorBreakerSelectionList(string voltage, string method, string output, string loadCurrent,
            string shortCurrent, string residualCurrentProtection, List<string> modelList, out List<ClsBreakerBranchTableInfo> breakerBranchTableList)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // The list is never null; it stays empty on the early return, on no match and on
            // failure.
            breakerBranchTableList = new List<ClsBreakerBranchTableInfo>();

            if (string.IsNullOrWhiteSpace(voltage))
            {
                voltage = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(method))
            {
                method = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(output))
            {
                output = C_DEFAULT_INT_VALUE;
            }
            // Output, load current and short-circuit current are passed through
            // ToDecimalStringInBritishStyle before ToSqlNumber, because the first two are exact
            // matches against decimal columns and the third is a ">=" bound.
            output = ClsCalculation.ToDecimalStringInBritishStyle(output);

            if (string.IsNullOrWhiteSpace(loadCurrent))
            {
                loadCurrent = C_DEFAULT_INT_VALUE;
            }
            loadCurrent = ClsCalculation.ToDecimalStringInBritishStyle(loadCurrent);

            if (string.IsNullOrWhiteSpace(shortCurrent))
            {
                shortCurrent = C_DEFAULT_INT_VALUE;
            }
            shortCurrent = ClsCalculation.ToDecimalStringInBritishStyle(shortCurrent);

            if (string.IsNullOrWhiteSpace(residualCurrentProtection))
            {
                residualCurrentProtection = C_DEFAULT_INT_VALUE;
            }

            // An empty or null model list returns not-found before any SQL is built.
            if (modelList == null || modelList.Count == 0)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                return result;
            }

            // Quoted product names for the IN filter, led by the empty literal.
            string productList = this.GetProductList(modelList);

            // SQLコマンド作成
            sqlCommand = string.Format("SELECT DISTINCT T1.*, T2.{0}, T3.{1}", C_FLD_RARED_CURRENT, C_FLD_BREAKING_CAPA);
            // DISTINCT over T1.* and the two joined values removes rows that would otherwise
            // repeat identically; the three tables are branch selection, rated current and
            // breaking capacity.
            sqlCommand += string.Format(" FROM {0} T1, {1} T2, {2} T3", C_TBL_B_BRANCHSELECTION_TBL, C_TBL_B_RATEDCURRENT_TBL, C_TBL_B_BREAKINGCAPACITY_TBL);
            // Branch rows must match voltage, starting method, motor output and load current
            // exactly, so a load current not stored for that motor finds nothing.
            sqlCommand += string.Format(" WHERE T1.{0} = {1}", C_FLD_CIRCUIT_VOLT, ToSqlNumber(voltage));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_STARTING_METHOD, ToSqlNumber(method));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_MOTOR_OUTPUT, ToSqlNumber(output));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_LOAD_CURRENT, ToSqlNumber(loadCurrent));
            sqlCommand += string.Format(" AND T1.{0} IN ({1})", C_FLD_MODELTYPE, productList);
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_RESIDUAL_CURRENT_PROTECTION, ToSqlNumber(residualCurrentProtection));
            // The two ID joins attach the RatedCurrent and BreakingCapacity values that the list
            // items carry.
            sqlCommand += string.Format(" AND T1.{0} = T2.{1}", C_FLD_RARED_CURRENT_ID, C_FLD_RARED_CURRENT_ID);
            sqlCommand += string.Format(" AND T1.{0} = T3.{1}", C_FLD_BREAKING_CAPA_ID, C_FLD_BREAKING_CAPA_ID);
            // Only breakers whose breaking capacity is at least the short-circuit current are
            // kept, e.g. a short current of 25 drops capacities of 10 and 18.
            sqlCommand += string.Format(" AND T3.{0} >= {1}", C_FLD_BREAKING_CAPA, ToSqlNumber(shortCurrent));
            // Smallest rated current first, then smallest breaking capacity, so the first entry is
            // the lightest breaker that qualifies.
            sqlCommand += string.Format(" ORDER BY T2.{0} ASC, T3.{1} ASC", C_FLD_RARED_CURRENT, C_FLD_BREAKING_CAPA);
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // The list just stays empty after the code is set.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Thirteen values map positionally onto ClsBreakerBranchTableInfo:
                    // MotorOutput, LoadCurrent, RatedCurrent and BreakingCapacity as floats,
                    // ModelType and ElectronicTripRelay as text, and the voltage, method, IDs,
                    // Kind and protection flag as ints.
                    breakerBranchTableList.Add(new ClsBreakerBranchTableInfo(
                        GetInt32(dataRow[C_FLD_CIRCUIT_VOLT]),
                        GetInt32(dataRow[C_FLD_STARTING_METHOD]),
                        GetFloat(dataRow[C_FLD_MOTOR_OUTPUT]),
                        GetFloat(dataRow[C_FLD_LOAD_CURRENT]),
                        GetInt32(dataRow[C_FLD_BREAKING_CAPA_ID]),
                        GetInt32(dataRow[C_FLD_RARED_CURRENT_ID]),
                        GetString(dataRow[C_FLD_MODEL_TYPE]),
                        GetInt32(dataRow[C_FLD_AMBIENT_TEMP_ID]),
                        GetInt32(dataRow[C_FLD_KIND]),
                        GetInt32(dataRow[C_FLD_RESIDUAL_CURRENT_PROTECTION]),
                        GetString(dataRow[C_FLD_ELECTRONIC_TRIP_RELAY]),
                        GetFloat(dataRow[C_FLD_RARED_CURRENT]),
                        GetFloat(dataRow[C_FLD_BREAKING_CAPA])));
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// モータ定格出力リストを取得します
        /// </summary>
        /// <param name="voltage"></param>
        /// <param name="method"></param>
        /// <param name="powerOutputList"></param>
        /// <returns></returns>
        public ClsDataModelResult GetMotorPowerOutputList(string voltage, string method, out List<string> powerOutputList)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // The list is never null.
            powerOutputList = new List<string>();

            if (string.IsNullOrWhiteSpace(voltage))
            {
                voltage = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(method))
            {
                // Blank voltage and method become "0", which keeps both comparisons numeric.
                method = C_DEFAULT_INT_VALUE;
            }

            // SQLコマンド作成
            sqlCommand = "SELECT MotorOutput FROM M_OUTLOAD_TBL WHERE CircuitVoltage = " + ToSqlNumber(voltage) + " AND StartingMethod = " + ToSqlNumber(method)
                + " ORDER BY MotorOutput";
            // Every MotorOutput stored for the voltage and starting method, sorted ascending by
            // the numeric column.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // Not-found is recorded; the list stays empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Outputs are kept as the database's text form, in ascending order.
                    powerOutputList.Add(GetString(dataRow[C_FLD_MOTOR_OUTPUT]));
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 電磁接触器選定テーブルが条件に合ったうえで、電磁接触器詳細形式２を取得します。
        /// </summary>
        /// <param name="voltage"></param>
        /// <param name="method"></param>
        /// <param name="outpu"></param>
        /// <param name="model2"></param>
        /// <returns></returns>
        public ClsDataModelResult GetMcSelection(string voltage, string method, string outpu, out string model1, out string model2)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // Both model outputs start empty.
            model1 = string.Empty;
            model2 = string.Empty;

            if (string.IsNullOrWhiteSpace(voltage))
            {
                voltage = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(method))
            {
                method = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(outpu))
            {
                outpu = C_DEFAULT_INT_VALUE;
            }
            // The output is compared for exact equality below, so it is passed through
            // ToDecimalStringInBritishStyle before ToSqlNumber.
            outpu = ClsCalculation.ToDecimalStringInBritishStyle(outpu);

            // SQLコマンド作成
            sqlCommand = "SELECT Model1, Model2 FROM E_SELECTION_TBL WHERE CircuitVoltage = " + ToSqlNumber(voltage)
                + " AND StartingMethod = " + ToSqlNumber(method)
                + " AND MotorOutput = " + ToSqlNumber(outpu);
            // E_SELECTION_TBL is looked up by exact voltage, starting method and motor output; an
            // output between stored steps finds nothing.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // Not-found is set without returning; both outputs stay empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Model1 and Model2 come from the same row; with several matches the last row
                    // supplies both.
                    model1 = GetString(dataRow[C_FLD_MODEL1]);
                    model2 = GetString(dataRow[C_FLD_MODEL2]);
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 母線雰囲気温度裸低下係数を取得します。
        /// </summary>
        /// <param name="ambientTemperature"></param>
        /// <param name="reductionFactor"></param>
        /// <returns></returns>
        public ClsDataModelResult GetBusbarReductionFactor(string ambientTemperature, out string reductionFactor)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // The factor starts empty.
            reductionFactor = string.Empty;

            if (string.IsNullOrWhiteSpace(ambientTemperature))
            {
                ambientTemperature = C_DEFAULT_INT_VALUE;
            }

            // SQLコマンド作成
            sqlCommand = "SELECT T1.ReductionFactor FROM B_REDUCTION_TBL T1, B_AMBIENTTEMPERATURE_TBL T2 WHERE T1.AmbientTemperatureId = T2.AmbientTemperatureId" +
                " AND T2.AmbientTemperature = " + ToSqlNumber(ambientTemperature);
            // B_REDUCTION_TBL is reached through the busbar ambient-temperature table, so the
            // temperature must equal one listed there, such as a value from
            // GetBusbarAmbientTempList.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                // Returned as text; the last of several rows wins.
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    reductionFactor = GetString(dataRow[C_FLD_REDUCT_FACTOR]);
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 母線サイズ・断面積情報を取得します。(700V以下用)
        /// </summary>
        /// <param name="currentCarrying"></param>
        /// <param name="conductorMaterial"></param>
        /// <param name="busbarSize"></param>
        /// <returns></returns>
        public virtual ClsDataModelResult GetBusbarSize(string currentCarrying, string conductorMaterial, out List<ClsBusbarSizeTableInfo> busbarSize)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // The list is never null.
            busbarSize = new List<ClsBusbarSizeTableInfo>();

            if (string.IsNullOrWhiteSpace(currentCarrying))
            {
                currentCarrying = C_DEFAULT_INT_VALUE;
            }

            // currentCarrying is a lower bound compared with ">=", so it is passed through
            // ToDecimalStringInBritishStyle before ToSqlNumber.
            currentCarrying = ClsCalculation.ToDecimalStringInBritishStyle(currentCarrying);

            if (string.IsNullOrWhiteSpace(conductorMaterial))
            {
                conductorMaterial = C_DEFAULT_INT_VALUE;
            }

            // SQLコマンド作成
            sqlCommand = "SELECT CurrentCarrying, ConductorMaterial, BusbarSize, SectionalArea, Priority FROM B_SIZE_TBL WHERE CurrentCarrying >= " + ToSqlNumber(currentCarrying) + " AND ConductorMaterial = "
                + ToSqlNumber(conductorMaterial) + " ORDER BY CurrentCarrying ASC, Priority ASC";
            // Rows whose CurrentCarrying is at least the required current for the material, sorted
            // by CurrentCarrying then Priority, so the first entry is the smallest adequate size
            // and Priority breaks ties between sizes with the same rating.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // The list stays empty when no size carries enough current.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // CurrentCarrying and SectionalArea go through ToDecimal, keeping decimal
                    // values, while material and priority use GetInt32; DBNull becomes 0 either
                    // way.
                    busbarSize.Add(new ClsBusbarSizeTableInfo(
                        ToDecimal(dataRow[C_FLD_CURRENT_CARRYING]),
                        GetInt32(dataRow[C_FLD_CONDUCTOR_MATERIAL]),
                        GetString(dataRow[C_FLD_BUSBAR_SIZE]),
                        ToDecimal(dataRow[C_FLD_SECTIONAL_AREA]),
                        GetInt32(dataRow[C_FLD_PRIORITY])));
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 母線サイズ・断面積情報を取得します。(設計資料P.161 表中性線の許容電流に基づく母線の選定表用)
        /// </summary>
        /// <param name="baseSectionalArea"></param>
        /// <param name="conductorMaterial"></param>
        /// <param name="busbarSize"></param>
        /// <returns></returns>
        public virtual ClsDataModelResult GetBusbarSizeOfNeutralCable(string baseSectionalArea, string conductorMaterial, out List<ClsBusbarSizeTableInfo> busbarSize)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // Never null, empty on no match or failure.
            busbarSize = new List<ClsBusbarSizeTableInfo>();

            if (string.IsNullOrWhiteSpace(baseSectionalArea))
            {
                baseSectionalArea = C_DEFAULT_INT_VALUE;
            }

            // The base area is a ">=" bound, so it is passed through ToDecimalStringInBritishStyle
            // before ToSqlNumber.
            baseSectionalArea = ClsCalculation.ToDecimalStringInBritishStyle(baseSectionalArea);

            if (string.IsNullOrWhiteSpace(conductorMaterial))
            {
                conductorMaterial = C_DEFAULT_INT_VALUE;
            }

            // SQLコマンド作成
            sqlCommand = "SELECT CurrentCarrying, ConductorMaterial, BusbarSize, SectionalArea, Priority FROM B_SIZE_TBL WHERE SectionalArea >= " + ToSqlNumber(baseSectionalArea) + " AND ConductorMaterial = "
                + ToSqlNumber(conductorMaterial) + " ORDER BY CurrentCarrying ASC, Priority ASC";
            // Filters on SectionalArea of at least the base area instead of on current, but still
            // sorts by CurrentCarrying then Priority; for example a base of 500 keeps every bar of
            // 500 or more and the one with the lowest rating comes first.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // No qualifying bar leaves the list empty with the not-found code.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Same five-column mapping as GetBusbarSize.
                    busbarSize.Add(new ClsBusbarSizeTableInfo(
                        ToDecimal(dataRow[C_FLD_CURRENT_CARRYING]),
                        GetInt32(dataRow[C_FLD_CONDUCTOR_MATERIAL]),
                        GetString(dataRow[C_FLD_BUSBAR_SIZE]),
                        ToDecimal(dataRow[C_FLD_SECTIONAL_AREA]),
                        GetInt32(dataRow[C_FLD_PRIORITY])));
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 母線サイズ・断面積情報を取得します。
        /// </summary>
        /// <param name="busbarSize"></param>
        /// <param name="conductorMaterial"></param>
        /// <param name="busbarSizeList"></param>
        /// <returns></returns>
        public virtual ClsDataModelResult GetBusbarSizeOfSectionalArea(string busbarSize, string conductorMaterial, out List<ClsBusbarSizeTableInfo> busbarSizeList)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // Never null.
            busbarSizeList = new List<ClsBusbarSizeTableInfo>();

            if (string.IsNullOrWhiteSpace(busbarSize))
            {
                // A blank size becomes the text '0' in the quoted comparison, which matches only a
                // bar whose BusbarSize is literally 0.
                busbarSize = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(conductorMaterial))
            {
                conductorMaterial = C_DEFAULT_INT_VALUE;
            }

            // SQLコマンド作成
            sqlCommand = "SELECT CurrentCarrying, ConductorMaterial, BusbarSize, SectionalArea, Priority FROM B_SIZE_TBL WHERE BusbarSize = '" + ToSqlText(busbarSize) + "' " +
                " AND ConductorMaterial = " + ToSqlNumber(conductorMaterial) + " ORDER BY CurrentCarrying ASC, Priority ASC";
            // BusbarSize is matched as quoted text, so the caller must pass the stored name
            // exactly; the sort still runs by CurrentCarrying then Priority.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // Not-found when the name or material is unknown.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Same mapping as the other B_SIZE_TBL readers.
                    busbarSizeList.Add(new ClsBusbarSizeTableInfo(
                        ToDecimal(dataRow[C_FLD_CURRENT_CARRYING]),
                        GetInt32(dataRow[C_FLD_CONDUCTOR_MATERIAL]),
                        GetString(dataRow[C_FLD_BUSBAR_SIZE]),
                        ToDecimal(dataRow[C_FLD_SECTIONAL_AREA]),
                        GetInt32(dataRow[C_FLD_PRIORITY])));
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 母線インピーダンス情報を取得します。
        /// </summary>
        /// <param name="frequency"></param>
        /// <param name="busbarSize"></param>
        /// <param name="resistance"></param>
        /// <param name="reactance"></param>
        /// <returns></returns>
        public ClsDataModelResult GetBusbarImpedance(string frequency, string busbarSize, string conductorMaterial, out string resistance, out string reactance)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // Both outputs start empty.
            resistance = string.Empty;
            reactance = string.Empty;

            if (string.IsNullOrWhiteSpace(frequency))
            {
                frequency = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(busbarSize))
            {
                // A blank busbarSize becomes the text "0", quoted below.
                busbarSize = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(conductorMaterial))
            {
                conductorMaterial = C_DEFAULT_INT_VALUE;
            }

            // SQLコマンド作成
            sqlCommand = "SELECT Resistance, Reactance FROM B_IMPEDANCE_TBL WHERE Frequency = " + ToSqlNumber(frequency) + " AND BusbarSize = '" + ToSqlText(busbarSize)
                + "' AND ConductorMaterial = " + ToSqlNumber(conductorMaterial);
            // B_IMPEDANCE_TBL is read by frequency, quoted busbar size and material with no join;
            // all three must match exactly.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // No early return; the outputs stay empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Both values come from the same row, the last one read if several match.
                    resistance = GetString(dataRow[C_FLD_RESIST]);
                    reactance = GetString(dataRow[C_FLD_REACT]);
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 母線ダクト雰囲気温度用低下係数を取得します。
        /// </summary>
        /// <param name="ambientTemperature"></param>
        /// <param name="reductionFactor"></param>
        /// <returns></returns>
        public ClsDataModelResult GetBusductReductionFactor(string ambientTemperature, out string reductionFactor)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // Starts empty.
            reductionFactor = string.Empty;

            if (string.IsNullOrWhiteSpace(ambientTemperature))
            {
                ambientTemperature = C_DEFAULT_INT_VALUE;
            }

            // SQLコマンド作成
            sqlCommand = "SELECT T1.ReductionFactor FROM D_REDUCTION_TBL T1, D_AMBIENTTEMPERATURE_TBL T2 WHERE T1.AmbientTemperatureId = T2.AmbientTemperatureId" +
                " AND T2.AmbientTemperature = " + ToSqlNumber(ambientTemperature);
            // D_REDUCTION_TBL is reached through D_AMBIENTTEMPERATURE_TBL, so the temperature must
            // be one of the busduct temperatures, such as a value from GetBusductAmbientTempList.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // The last matching row supplies the factor as text.
                    reductionFactor = GetString(dataRow[C_FLD_REDUCT_FACTOR]);
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 母線ダクトサイズを取得します。
        /// </summary>
        /// <param name="current"></param>
        /// <param name="conductorMaterial"></param>
        /// <param name="busductSizeInfo"></param>
        /// <returns></returns>
        public ClsDataModelResult GetBusductSize(string current, string conductorMaterial, out List<ClsBusductSizeTableInfo> busductSizeInfo)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // Never null.
            busductSizeInfo = new List<ClsBusductSizeTableInfo>();

            if (string.IsNullOrWhiteSpace(current))
            {
                current = C_DEFAULT_INT_VALUE;
            }

            // The current is a ">=" bound, so it is passed through ToDecimalStringInBritishStyle
            // before ToSqlNumber.
            current = ClsCalculation.ToDecimalStringInBritishStyle(current);

            if (string.IsNullOrWhiteSpace(conductorMaterial))
            {
                conductorMaterial = C_DEFAULT_INT_VALUE;
            }

            // SQLコマンド作成
            sqlCommand = "SELECT RatedCurrent, ConductorMaterial, BusductSize, SectionalArea, Priority FROM D_SIZE_TBL WHERE RatedCurrent >= " + ToSqlNumber(current) + " AND ConductorMaterial = "
                + ToSqlNumber(conductorMaterial) + " ORDER BY RatedCurrent ASC, Priority ASC";
            // Busduct sizes for the material whose RatedCurrent covers the required current,
            // smallest rating first and then by Priority.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // Empty list plus not-found when no duct is large enough.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // RatedCurrent goes through GetInt32 here, so only whole-number text survives
                    // and anything else reads as 0; SectionalArea uses ToDecimal.
                    busductSizeInfo.Add(new ClsBusductSizeTableInfo(
                        GetInt32(dataRow[C_FLD_RARED_CURRENT]),
                        GetInt32(dataRow[C_FLD_CONDUCTOR_MATERIAL]),
                        GetString(dataRow[C_FLD_BUSDUCT_SIZE]),
                        ToDecimal(dataRow[C_FLD_SECTIONAL_AREA]),
                        GetInt32(dataRow[C_FLD_PRIORITY])));
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 母線ダクトサイズを取得します。
        /// </summary>
        /// <param name="busductSize"></param>
        /// <param name="conductorMaterial"></param>
        /// <param name="busductSizeInfo"></param>
        /// <returns></returns>
        public virtual ClsDataModelResult GetBusductSizeOfSectionalArea(string busductSize, string conductorMaterial, out List<ClsBusductSizeTableInfo> busductSizeInfo)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // Never null.
            busductSizeInfo = new List<ClsBusductSizeTableInfo>();

            if (string.IsNullOrWhiteSpace(busductSize))
            {
                // A blank size becomes the quoted text '0'.
                busductSize = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(conductorMaterial))
            {
                conductorMaterial = C_DEFAULT_INT_VALUE;
            }

            // SQLコマンド作成
            sqlCommand = "SELECT RatedCurrent, ConductorMaterial, BusductSize, SectionalArea, Priority FROM D_SIZE_TBL WHERE BusductSize = '" + ToSqlText(busductSize)
                + "'  AND ConductorMaterial = " + ToSqlNumber(conductorMaterial) + " ORDER BY RatedCurrent ASC, Priority ASC";
            // Exact quoted BusductSize plus material, sorted like GetBusductSize.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // An unknown size or material gives an empty list and not-found.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Same five-value mapping as GetBusductSize.
                    busductSizeInfo.Add(new ClsBusductSizeTableInfo(
                        GetInt32(dataRow[C_FLD_RARED_CURRENT]),
                        GetInt32(dataRow[C_FLD_CONDUCTOR_MATERIAL]),
                        GetString(dataRow[C_FLD_BUSDUCT_SIZE]),
                        ToDecimal(dataRow[C_FLD_SECTIONAL_AREA]),
                        GetInt32(dataRow[C_FLD_PRIORITY])));
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 母線ダクトインピーダンスを取得します。
        /// </summary>
        /// <param name="frequency"></param>
        /// <param name="busductSize"></param>
        /// <param name="conductorMaterial"></param>
        /// <param name="resistance"></param>
        /// <param name="reactance"></param>
        /// <returns></returns>
        public ClsDataModelResult GetBusductImpedance(string frequency, string busductSize, string conductorMaterial, out string resistance, out string reactance)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // Both outputs start empty.
            resistance = string.Empty;
            reactance = string.Empty;

            if (string.IsNullOrWhiteSpace(frequency))
            {
                frequency = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(busductSize))
            {
                // A blank size becomes the text "0", compared as a quoted literal.
                busductSize = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(conductorMaterial))
            {
                conductorMaterial = C_DEFAULT_INT_VALUE;
            }

            // SQLコマンド作成
            sqlCommand = "SELECT Resistance, Reactance FROM D_IMPEDANCE_TBL WHERE Frequency = " + ToSqlNumber(frequency) + " AND BusductSize = '" + ToSqlText(busductSize)
                + "' AND ConductorMaterial = " + ToSqlNumber(conductorMaterial);
            // D_IMPEDANCE_TBL by frequency, quoted busduct size and material, all exact.
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // No early return; empty outputs follow.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // The last row read supplies both values.
                    resistance = GetString(dataRow[C_FLD_RESIST]);
                    reactance = GetString(dataRow[C_FLD_REACT]);
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 曲線を描出するために必要なパラメータを取得します。
        /// </summary>
        /// <param name="modelType"></param>
        /// <param name="tearOffRelay"></param>
        /// <param name="curveParamTableList"></param>
        /// <returns></returns>
        public ClsDataModelResult GetCurveParam(string modelType, string tearOffRelay, out List<ClsCurveParamTableInfo> curveParamTableList)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // Never null; empty on not-found or failure.
            curveParamTableList = new List<ClsCurveParamTableInfo>();

            // No blank-value defaults here: a null modelType or tearOffRelay becomes an empty text
            // literal through ToSqlText, and the SQL is built inside the try.
            try
            {
                // SQLコマンド作成
                sqlCommand = string.Format("SELECT T1.* FROM {0} T1", C_TBL_B_CURVE_TBL);
                sqlCommand += string.Format(" WHERE T1.{0} = '{1}'", C_FLD_MODEL_TYPE, ToSqlText(modelType));
                // TearOffRelay is compared as quoted text, so the caller must pass exactly the
                // stored form.
                sqlCommand += string.Format(" AND T1.{0} = '{1}'", C_FLD_TEAROFFRELAY, ToSqlText(tearOffRelay));

                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // Not-found returns from inside the try and the list stays empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                    return result;
                }

                // Every matching row becomes one entry, unlike the two Melpro lookups, which keep
                // only the first.
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Fifty-one values map positionally onto ClsCurveParamTableInfo. Candidate
                    // lists, including the 125pOperatingTimeTL2 column, go through
                    // GetCandidatesString and initial values through GetDecimalString, both
                    // converted by ClsCalculation.ToDecimalStringInCulture; limits and accuracies
                    // become floats, and the I2t, INSTMCR and I6t settings become ints.
                    curveParamTableList.Add(new ClsCurveParamTableInfo(
                        GetString(dataRow[C_FLD_MODEL_TYPE]),               // 製品タイプ
                        GetString(dataRow[C_FLD_TEAROFFRELAY]),             // テアオフレー有無
                        GetCandidatesString(dataRow[C_FLD_IN_CANDIDATE]),                // In候補一覧
                        GetDecimalString(dataRow[C_FLD_IN_INITIAL]),                     // In初期値
                        GetCandidatesString(dataRow[C_FLD_IR_CANDIDATE]),                // Ir候補一覧
                        GetDecimalString(dataRow[C_FLD_IR_INITIAL]),                     // Ir初期値
                        GetFloat(dataRow[C_FLD_IR_MIN]),                    // Ir最小値
                        GetFloat(dataRow[C_FLD_IR_MAX]),                    // Ir最大値
                        GetFloat(dataRow[C_FLD_IR_VARIATION]),              // 定格電流刻み値
                        GetFloat(dataRow[C_FLD_IR_VARIATIONMINACCURACY]),   // 定格電流誤差下限値
                        GetFloat(dataRow[C_FLD_IR_VARIATIONCENTERACCURACY]),// 定格電流誤差中間値
                        GetFloat(dataRow[C_FLD_IR_VARIATIONMAXACCURACY]),   // 定格電流誤差上限値
                        GetCandidatesString(dataRow[C_FLD_IU_CANDIDATE]),                // Iu候補一覧
                        GetDecimalString(dataRow[C_FLD_IU_INITIAL]),                     // Iu初期値
                        GetFloat(dataRow[C_FLD_IU_MINACCURACY]),            // Iu誤差下限値
                        GetFloat(dataRow[C_FLD_IU_CENTERACCURACY]),         // Iu誤差中間値
                        GetFloat(dataRow[C_FLD_IU_MAXACCURACY]),            // Iu誤差上限値
                        GetCandidatesString(dataRow[C_FLD_IL_CANDIDATE]),                // IL候補一覧
                        GetDecimalString(dataRow[C_FLD_IL_INITIAL]),                     // IL初期値
                        GetFloat(dataRow[C_FLD_IL_MINACCURACY]),            // IL誤差下限値
                        GetFloat(dataRow[C_FLD_IL_CENTERACCURACY]),         // IL誤差中間値
                        GetFloat(dataRow[C_FLD_IL_MAXACCURACY]),            // IL誤差上限値
                        GetCandidatesString(dataRow[C_FLD_TL_CANDIDATE]),                // TL候補一覧
                        GetCandidatesString(dataRow[C_FLD_TL2]),                         // 125pTL2値
                        GetDecimalString(dataRow[C_FLD_TL_INITIAL]),                     // TL初期値
                        GetFloat(dataRow[C_FLD_TL_MINACCURACY]),            // TL誤差下限値
                        GetFloat(dataRow[C_FLD_TL_CENTERACCURACY]),         // TL誤差中間値
                        GetFloat(dataRow[C_FLD_TL_MAXACCURACY]),            // TL誤差上限値
                        GetCandidatesString(dataRow[C_FLD_CURVESETTINGACANDIDATE]),      // 長時間遅延特性曲線設定候補一覧a
                        GetDecimalString(dataRow[C_FLD_CURVESETTINGAINITIAL]),           // 長時間遅延特性曲線設定初期値a
                        GetCandidatesString(dataRow[C_FLD_ISD_CANDIDATE]),               // ISD候補一覧
                        GetDecimalString(dataRow[C_FLD_ISD_INITIAL]),                    // ISD初期値
                        GetFloat(dataRow[C_FLD_ISD_MINACCURACY]),           // ISD誤差下限値
                        GetFloat(dataRow[C_FLD_ISD_CENTERACCURACY]),        // ISD誤差中間値
                        GetFloat(dataRow[C_FLD_ISD_MAXACCURACY]),           // ISD誤差上限値
                        GetInt32(dataRow[C_FLD_I2T_SETTING]),               // I2t設定
                        GetCandidatesString(dataRow[C_FLD_TSD_I2TON_CANDIDATE]),         // TSD(I2tON)候補一覧
                        GetCandidatesString(dataRow[C_FLD_TSD_I2TOFF_CANDIDATE]),        // TSD(I2tOff)候補一覧
                        GetDecimalString(dataRow[C_FLD_TSD_INITIAL]),                    // TSD初期値
                        GetFloat(dataRow[C_FLD_TSD_MINACCURACY]),           // TSD誤差下限値
                        GetFloat(dataRow[C_FLD_TSD_CENTERACCURACY]),        // TSD誤差中間値
                        GetFloat(dataRow[C_FLD_TSD_MAXACCURACY]),           // TSD誤差上限値
                        GetInt32(dataRow[C_FLD_INST_MCR_INITIAL]),          // INSTMCR初期値
                        GetCandidatesString(dataRow[C_FLD_II_INST_CANDIDATE]),           // Isd0(INST ONのみ)候補一覧
                        GetCandidatesString(dataRow[C_FLD_II_MCR_CANDIDATE]),            // 瞬時遅延電流Isd0(MCR ONのみ)候補一覧
                        GetDecimalString(dataRow[C_FLD_II_INITIAL]),                     // 瞬時遅延電流Isd0初期値
                        GetFloat(dataRow[C_FLD_II_MINACCURACY]),            // 瞬時遅延電流Isd0誤差下限値
                        GetFloat(dataRow[C_FLD_II_CENTERACCURACY]),         // 瞬時遅延電流Isd0誤差中間値
                        GetFloat(dataRow[C_FLD_II_MAXACCURACY]),            // 瞬時遅延電流Isd0誤差上限値
                        GetFloat(dataRow[C_FLD_MAX_INTERRUPTION_TIME]),     // 最大遮断時間
                        GetInt32(dataRow[C_FLD_I6T_SETTING])));             // I6t初期値
                }
            }
            catch (Exception ex)
            {
                // A failure partway through can leave earlier rows in the list, so callers should
                // check the result code before using it.
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// ブレーカー選定情報一覧から遮断容量を取得します。
        /// </summary>
        /// <param name="ratedCurrent"></param>
        /// <param name="secondaryVoltage"></param>
        /// <param name="numberOfPoles"></param>
        /// <param name="modelType"></param>
        /// <param name="breakingCapacity"></param>
        /// <param name="availableAdjustment"></param>
        /// <returns></returns>
        public ClsDataModelResult GetBreakingCapacity(string ratedCurrent, string secondaryVoltage, string numberOfPoles, string modelType,
            E_MODEL_SELCTION_CALC_TYPES calcType, out string breakingCapacity, out string availableAdjustment)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;
            string table = string.Empty;

            // Both outputs start empty.
            breakingCapacity = string.Empty;
            availableAdjustment = string.Empty;

            if (string.IsNullOrWhiteSpace(ratedCurrent))
            {
                ratedCurrent = C_DEFAULT_INT_VALUE;
            }
            // ratedCurrent is compared for exact equality below, so it is passed through
            // ToDecimalStringInBritishStyle before ToSqlNumber.
            ratedCurrent = ClsCalculation.ToDecimalStringInBritishStyle(ratedCurrent);

            if (string.IsNullOrWhiteSpace(secondaryVoltage))
            {
                secondaryVoltage = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(numberOfPoles))
            {
                numberOfPoles = C_DEFAULT_INT_VALUE;
            }

            // Icuの場合
            if (E_MODEL_SELCTION_CALC_TYPES.E_ICU == calcType)
            {
                // The calcType switch picks the selection table, as in GetBreakerSelectionList.
                table = C_TBL_B_SELECTION_TBL;
            }
            else
            {
                table = C_TBL_B_SELECTION_ICS_TBL;
            }

            // The SQL is built inside the try; modelType has no default, and a null one becomes an
            // empty quoted literal.
            try
            {
                // SQLコマンド作成
                sqlCommand = string.Format("SELECT T3.{0}, T1.{1}", C_FLD_BREAKING_CAPA, C_FLD_AVAIL_AJUST);
                sqlCommand += string.Format(" FROM {0} T1, {1} T2, {2} T3", table, C_TBL_B_RATEDCURRENT_TBL, C_TBL_B_BREAKINGCAPACITY_TBL);
                sqlCommand += string.Format(" WHERE T1.{0} = {1}", C_FLD_SECOND_VOLT, ToSqlNumber(secondaryVoltage));
                sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_POLES, ToSqlNumber(numberOfPoles));
                // Only a single product is searched, so no IN list is built here.
                sqlCommand += string.Format(" AND T1.{0} = '{1}'", C_FLD_MODELTYPE, ToSqlText(modelType));
                // T2 is tied to T1 by rated-current ID, circuit-breaker type and adjustability,
                // and must then hold exactly the given RatedCurrent, so ratedCurrent has to be a
                // value stored in B_RATEDCURRENT_TBL.
                sqlCommand += string.Format(" AND T2.{0} = T1.{0}", C_FLD_RARED_CURRENT_ID);
                sqlCommand += string.Format(" AND T2.{0} = T1.{0}", C_FLD_BREAKER_TYPEOFCIRCUIT);
                sqlCommand += string.Format(" AND T2.{0} = T1.{0}", C_FLD_AVAIL_AJUST);
                sqlCommand += string.Format(" AND T2.{0} = {1}", C_FLD_RARED_CURRENT, ToSqlNumber(ratedCurrent));
                // The breaking-capacity join supplies the value returned in breakingCapacity.
                sqlCommand += string.Format(" AND T3.{0} = T1.{0}", C_FLD_BREAKING_CAPA_ID);
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // There is no row-count check: on no match both outputs stay empty and the result
                // carries no code, so callers must test the strings. Only the first row is read,
                // and with no ORDER BY the engine decides which one that is.
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // breakingCapacity and availableAdjustment come from the same row, both as
                    // plain text.
                    breakingCapacity = GetString(dataRow[C_FLD_BREAKING_CAPA]);
                    availableAdjustment = GetString(dataRow[C_FLD_AVAIL_AJUST]);
                    break;
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 回路遮断器選定情報一覧から遮断容量を取得します。
        /// </summary>
        /// <param name="circuitVoltage"></param>
        /// <param name="startingMethod"></param>
        /// <param name="motorOutput"></param>
        /// <param name="loadCurrent"></param>
        /// <param name="ratedCurrent"></param>
        /// <param name="modelType"></param>
        /// <param name="breakingCapacity"></param>
        /// <returns></returns>
        public ClsDataModelResult GetMotorBreakingCapacity(string circuitVoltage, string startingMethod, string motorOutput, string loadCurrent,
            string ratedCurrent, string modelType, out string breakingCapacity)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            string sqlCommand = string.Empty;

            // Starts empty; also empty when nothing matches, since this method sets no not-found
            // code.
            breakingCapacity = string.Empty;

            if (string.IsNullOrWhiteSpace(circuitVoltage))
            {
                circuitVoltage = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(startingMethod))
            {
                startingMethod = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(loadCurrent))
            {
                loadCurrent = C_DEFAULT_INT_VALUE;
            }
            // loadCurrent, motorOutput and ratedCurrent are each passed through
            // ToDecimalStringInBritishStyle because all three are exact-equality keys.
            loadCurrent = ClsCalculation.ToDecimalStringInBritishStyle(loadCurrent);

            if (string.IsNullOrWhiteSpace(motorOutput))
            {
                motorOutput = C_DEFAULT_INT_VALUE;
            }
            motorOutput = ClsCalculation.ToDecimalStringInBritishStyle(motorOutput);

            if (string.IsNullOrWhiteSpace(ratedCurrent))
            {
                ratedCurrent = C_DEFAULT_INT_VALUE;
            }
            ratedCurrent = ClsCalculation.ToDecimalStringInBritishStyle(ratedCurrent);

            // modelType has no default; null becomes an empty quoted literal.
            try
            {
                // SQLコマンド作成
                sqlCommand = string.Format("SELECT T3.{0}", C_FLD_BREAKING_CAPA);
                sqlCommand += string.Format(" FROM {0} T1, {1} T2, {2} T3", C_TBL_B_BRANCHSELECTION_TBL, C_TBL_B_RATEDCURRENT_TBL, C_TBL_B_BREAKINGCAPACITY_TBL);
                sqlCommand += string.Format(" WHERE T1.{0} = {1}", C_FLD_CIRCUIT_VOLT, ToSqlNumber(circuitVoltage));
                sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_STARTING_METHOD, ToSqlNumber(startingMethod));
                sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_MOTOR_OUTPUT, ToSqlNumber(motorOutput));
                sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_LOAD_CURRENT, ToSqlNumber(loadCurrent));
                sqlCommand += string.Format(" AND T1.{0} = '{1}'", C_FLD_MODELTYPE, ToSqlText(modelType));
                // The rated-current join then requires the exact RatedCurrent value, so
                // ratedCurrent must be a stored rating, typically one of the values offered by
                // GetMotorBreakerSelectionList.
                sqlCommand += string.Format(" AND T2.{0} = T1.{0}", C_FLD_RARED_CURRENT_ID);
                sqlCommand += string.Format(" AND T2.{0} = {1}", C_FLD_RARED_CURRENT, ToSqlNumber(ratedCurrent));
                sqlCommand += string.Format(" AND T3.{0} = T1.{0}", C_FLD_BREAKING_CAPA_ID);

                // データ取得
                DataTable dataTable = this.GetDataTable(sqlCommand);

                // No row count is checked; an empty table leaves breakingCapacity empty and the
                // result unchanged.
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    breakingCapacity = this.GetString(dataRow[C_FLD_BREAKING_CAPA]);
                    // Unlike GetBreakingCapacity, the capacity text is also passed through
                    // GetDecimalString, so it comes back converted by
                    // ClsCalculation.ToDecimalStringInCulture.
                    breakingCapacity = this.GetDecimalString(breakingCapacity);
                    break;
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 母線の許容電流を取得します。
        /// </summary>
        /// <param name="conductorMaterial"></param>
        /// <param name="busbarSize"></param>
        /// <param name="carryingCapacity"></param>
        /// <returns></returns>
        public ClsDataModelResult GetBusbarCarryingCapacity(string conductorMaterial, string busbarSize, out string carryingCapacity)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // Starts empty.
            carryingCapacity = string.Empty;

            // busbarSize has no blank default here; a null name becomes an empty quoted literal
            // and simply finds nothing.
            if (string.IsNullOrWhiteSpace(conductorMaterial))
            {
                conductorMaterial = C_DEFAULT_INT_VALUE;
            }

            // The statement is assembled inside the try from four Format pieces; material is
            // numeric and BusbarSize quoted text.
            try
            {
                // SQLコマンド作成
                sqlCommand = string.Format("SELECT {0}", C_FLD_CURRENT_CARRYING) + string.Format(" FROM {0}", C_TBL_B_SIZE_TBL)
                    + string.Format(" WHERE {0} = {1}", C_FLD_CONDUCTOR_MATERIAL, ToSqlNumber(conductorMaterial)) + string.Format(" AND {0} = '{1}'", C_FLD_BUSBAR_SIZE, ToSqlText(busbarSize));

                // データ取得
                dataTable = this.GetDataTable(sqlCommand);

                // An else branch guards the loop, so not-found leaves the output empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }
                else
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // The first row's CurrentCarrying is returned as text; the break ignores
                        // any later rows.
                        carryingCapacity = this.GetString(dataRow[C_FLD_CURRENT_CARRYING]);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// ブレーカー定格電流を取得します。
        /// </summary>
        /// <param name="loadCurrent"></param>
        /// <param name="circuitVoltage"></param>
        /// <param name="numberOfPoles"></param>
        /// <param name="availableAdjustment"></param>
        /// <param name="residualCurrentProtection"></param>
        /// <param name="modelList"></param>
        /// <param name="ratedCurrent"></param>
        /// <returns></returns>
        public ClsDataModelResult GetBreakerRatedCurrent(E_MODEL_SELCTION_CALC_TYPES calcType, string loadCurrent, string circuitVoltage, string numberOfPoles, string availableAdjustment,
            string breakerType, string circuitBreakerType, string residualCurrentProtection, string electronicTripRelay, List<string> modelList, out string ratedCurrent)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;
            string table = string.Empty;

            // Starts at "0" rather than empty, so on not-found or failure the caller gets "0"
            // instead of an empty string.
            ratedCurrent = C_DEFAULT_INT_VALUE;

            if (string.IsNullOrWhiteSpace(loadCurrent))
            {
                loadCurrent = C_DEFAULT_INT_VALUE;
            }
            loadCurrent = ClsCalculation.ToDecimalStringInBritishStyle(loadCurrent);

            if (string.IsNullOrWhiteSpace(circuitVoltage))
            {
                circuitVoltage = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(numberOfPoles))
            {
                numberOfPoles = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(availableAdjustment))
            {
                availableAdjustment = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(breakerType))
            {
                // breakerType here is the value of the numeric BreakerType column and defaults to
                // "0"; circuitBreakerType is the MCCB/ACB text and defaults to "MCCB" just below.
                breakerType = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(circuitBreakerType))
            {
                circuitBreakerType = C_BREAKER_TYPE_MCCB;
            }

            if (string.IsNullOrWhiteSpace(residualCurrentProtection))
            {
                residualCurrentProtection = C_DEFAULT_INT_VALUE;
            }

            // As in GetBreakerSelectionList, only an exact "ACB" with a blank relay gets "WS".
            if (string.IsNullOrWhiteSpace(electronicTripRelay) && circuitBreakerType.Equals(C_BREAKER_TYPE_ACB))
            {
                electronicTripRelay = "WS";
            }

            // An empty or null model list returns not-found and leaves ratedCurrent at "0".
            if (modelList == null || modelList.Count == 0)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                return result;
            }

            // Icuの場合
            if (E_MODEL_SELCTION_CALC_TYPES.E_ICU == calcType)
            {
                // E_ICU reads B_SELECTION_TBL, any other type the Ics table.
                table = C_TBL_B_SELECTION_TBL;
            }
            else
            {
                table = C_TBL_B_SELECTION_ICS_TBL;
            }

            // Quoted product names, led by the empty literal, for the IN filter.
            string productList = this.GetProductList(modelList);

            // TOP 1 with the ORDER BY below asks for a single best rating; Jet's TOP does not
            // break ties on the sort columns, so several rows can still come back, and the loop
            // keeps only the first.
            sqlCommand = "SELECT TOP 1 T2.*";
            sqlCommand += string.Format(" FROM {0} T1, {1} T2", table, C_TBL_B_RATEDCURRENT_TBL);
            // Each selection row is joined to its rating row by RatedCurrentId.
            sqlCommand += string.Format(" WHERE T1.{0} = T2.{1}", C_FLD_RARED_CURRENT_ID, C_FLD_RARED_CURRENT_ID);
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_SECOND_VOLT, ToSqlNumber(circuitVoltage));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_POLES, ToSqlNumber(numberOfPoles));
            sqlCommand += string.Format(" AND T1.{0} IN ({1})", C_FLD_MODELTYPE, productList);
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_BREAKER_TYPE, ToSqlNumber(breakerType));
            sqlCommand += string.Format(" AND T1.{0} = '{1}'", C_FLD_BREAKER_TYPEOFCIRCUIT, ToSqlText(circuitBreakerType));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_RESIDUAL_CURRENT_PROTECTION, ToSqlNumber(residualCurrentProtection));

            // The trip-relay filter is only added for an exact "ACB".
            if (circuitBreakerType.Equals(C_BREAKER_TYPE_ACB))
            {
                sqlCommand += string.Format(" AND T1.{0} = '{1}'", C_FLD_ELECTRONIC_TRIP_RELAY, ToSqlText(electronicTripRelay));
            }

            // Ratings below the load current are excluded; T2 must also match T1 on breaker type
            // and adjustability.
            sqlCommand += string.Format(" AND T2.{0} >= {1}", C_FLD_RARED_CURRENT, ToSqlNumber(loadCurrent));
            sqlCommand += string.Format(" AND T2.{0} = T1.{1}", C_FLD_BREAKER_TYPEOFCIRCUIT, C_FLD_BREAKER_TYPEOFCIRCUIT);
            sqlCommand += string.Format(" AND T2.{0} = T1.{1}", C_FLD_AVAIL_AJUST, C_FLD_AVAIL_AJUST);

            // Exactly "0" sorts AvailableAdjustment ascending, anything else descending, and then
            // the smallest rating wins; e.g. a load of 95 with ratings 100 and 125 at the same
            // adjustability returns 100.
            if (availableAdjustment.Equals(C_DEFAULT_INT_VALUE))
            {
                sqlCommand += string.Format(" ORDER BY T2.{0} ASC", C_FLD_AVAIL_AJUST);
            }
            else
            {
                sqlCommand += string.Format(" ORDER BY T2.{0} DESC", C_FLD_AVAIL_AJUST);
            }
            sqlCommand += string.Format(" ,T2.{0} ASC", C_FLD_RARED_CURRENT);

            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // Not-found returns straight away, leaving ratedCurrent at "0".
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                    return result;
                }
                else
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // The first row holds the chosen rating; break skips any tied rows.
                        ratedCurrent = GetString(dataRow[C_FLD_RARED_CURRENT]);
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// コンデンサ定格電流を取得します。
        /// </summary>
        /// <param name="calcType"></param>
        /// <param name="voltage"></param>
        /// <param name="numberOfPoles"></param>
        /// <param name="availableAdjustment"></param>
        /// <param name="breakerType"></param>
        /// <param name="circuitBreakerType"></param>
        /// <param name="residualCurrentProtection"></param>
        /// <param name="electronicTripRelay"></param>
        /// <param name="modelList"></param>
        /// <param name="capacity"></param>
        /// <param name="banks"></param>
        /// <param name="reactor"></param>
        /// <param name="ratedCurrent"></param>
        /// <returns></returns>
        public ClsDataModelResult GetCapacitorbankRatedCurrent(E_MODEL_SELCTION_CALC_TYPES calcType, string voltage, string numberOfPoles, string availableAdjustment,
            string breakerType, string circuitBreakerType, string residualCurrentProtection, string electronicTripRelay, List<string> modelList, string capacity, string banks, string reactor, out string ratedCurrent)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;
            string table = string.Empty;

            // Starts empty, unlike GetBreakerRatedCurrent, so not-found here leaves an empty
            // string.
            ratedCurrent = string.Empty;

            if (string.IsNullOrWhiteSpace(voltage))
            {
                voltage = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(capacity))
            {
                capacity = C_DEFAULT_INT_VALUE;
            }
            // capacity is a ">=" bound against EquipmentCapacity, so it is passed through
            // ToDecimalStringInBritishStyle before ToSqlNumber.
            capacity = ClsCalculation.ToDecimalStringInBritishStyle(capacity);

            if (string.IsNullOrWhiteSpace(banks))
            {
                banks = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(numberOfPoles))
            {
                numberOfPoles = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(availableAdjustment))
            {
                availableAdjustment = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(breakerType))
            {
                // breakerType is the numeric BreakerType value ("0" by default);
                // circuitBreakerType, set below, is the MCCB/ACB text.
                breakerType = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(circuitBreakerType))
            {
                circuitBreakerType = C_BREAKER_TYPE_MCCB;
            }

            if (string.IsNullOrWhiteSpace(residualCurrentProtection))
            {
                residualCurrentProtection = C_DEFAULT_INT_VALUE;
            }

            // Only an exact "ACB" with no relay gets "WS".
            if (string.IsNullOrWhiteSpace(electronicTripRelay) && circuitBreakerType.Equals(C_BREAKER_TYPE_ACB))
            {
                electronicTripRelay = "WS";
            }
            // An empty or null model list returns not-found before the query.
            if (modelList == null || modelList.Count == 0)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                return result;
            }

            if (string.IsNullOrWhiteSpace(reactor))
            {
                // reactor is defaulted after the model-list check but before it is used, so both
                // orders behave the same.
                reactor = C_DEFAULT_INT_VALUE;
            }

            // Quoted IN list of products, led by the empty literal.
            string productList = this.GetProductList(modelList);

            // Icuの場合
            if (E_MODEL_SELCTION_CALC_TYPES.E_ICU == calcType)
            {
                // The calcType switch selects the breaker selection table.
                table = C_TBL_B_SELECTION_TBL;
            }
            else
            {
                table = C_TBL_B_SELECTION_ICS_TBL;
            }

            // DISTINCT T2.* collapses identical rating rows that arise when several selection or
            // capacity rows lead to the same rated-current ID.
            sqlCommand = string.Format("SELECT DISTINCT T2.*");
            // T3 is C_CAPACITORBANKCAPACITY_TBL; it links to the selection row through
            // SecondaryVoltage and RatedCurrentId, so a rating must be both listed for the
            // capacitor bank and available as a breaker of the requested kind.
            sqlCommand += string.Format(" FROM {0} T1, {1} T2, {2} T3", table, C_TBL_B_RATEDCURRENT_TBL, C_TBL_C_CAPACITORBANKCAPACITY_TBL);
            sqlCommand += string.Format(" WHERE T1.{0} = T2.{1}", C_FLD_RARED_CURRENT_ID, C_FLD_RARED_CURRENT_ID);
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_SECOND_VOLT, ToSqlNumber(voltage));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_POLES, ToSqlNumber(numberOfPoles));
            sqlCommand += string.Format(" AND T1.{0} IN ({1})", C_FLD_MODELTYPE, productList);
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_BREAKER_TYPE, ToSqlNumber(breakerType));
            sqlCommand += string.Format(" AND T1.{0} = '{1}'", C_FLD_BREAKER_TYPEOFCIRCUIT, ToSqlText(circuitBreakerType));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_RESIDUAL_CURRENT_PROTECTION, ToSqlNumber(residualCurrentProtection));

            // The relay filter is added only for ACB.
            if (circuitBreakerType.Equals(C_BREAKER_TYPE_ACB))
            {
                sqlCommand += string.Format(" AND T1.{0} = '{1}'", C_FLD_ELECTRONIC_TRIP_RELAY, ToSqlText(electronicTripRelay));
            }

            sqlCommand += string.Format(" AND T2.{0} = T1.{1}", C_FLD_BREAKER_TYPEOFCIRCUIT, C_FLD_BREAKER_TYPEOFCIRCUIT);
            sqlCommand += string.Format(" AND T2.{0} = T1.{1}", C_FLD_AVAIL_AJUST, C_FLD_AVAIL_AJUST);
            sqlCommand += string.Format(" AND T3.{0} = T1.{1}", C_FLD_SECOND_VOLT, C_FLD_SECOND_VOLT);
            // Capacity rows must cover at least the requested capacity and match the bank count
            // and reactor setting exactly.
            sqlCommand += string.Format(" AND T3.{0} >= {1}", C_FLD_EQUIP_CAPA, ToSqlNumber(capacity));
            sqlCommand += string.Format(" AND T3.{0} = {1}", C_FLD_CAPACITOR_BANK_NUM, ToSqlNumber(banks));
            sqlCommand += string.Format(" AND T3.{0} = {1}", C_FLD_CAPACITOR_BANK_REACTOR, ToSqlNumber(reactor));
            sqlCommand += string.Format(" AND T3.{0} = T1.{1}", C_FLD_RARED_CURRENT_ID, C_FLD_RARED_CURRENT_ID);

            // Unlike the other sort clauses, the trailing comma sits inside this fragment and the
            // rated-current key after it starts without one; both branches must keep that shape.
            if (availableAdjustment.Equals(C_DEFAULT_INT_VALUE))
            {
                sqlCommand += string.Format(" ORDER BY T2.{0} ASC,", C_FLD_AVAIL_AJUST);
            }
            else
            {
                sqlCommand += string.Format(" ORDER BY T2.{0} DESC,", C_FLD_AVAIL_AJUST);
            }
            sqlCommand += string.Format(" T2.{0} ASC", C_FLD_RARED_CURRENT);

            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // else guards the loop, so not-found leaves ratedCurrent empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }
                else
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // The first row, the smallest rating in the preferred adjustability group,
                        // is returned.
                        ratedCurrent = GetString(dataRow[C_FLD_RARED_CURRENT]);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 曲線を描出するために必要なパラメータを取得します。(Melpro-D用）
        /// </summary>
        /// <param name="mvProtectiveDevice"></param>
        /// <param name="curveParamTableInfo"></param>
        /// <returns></returns>
        public ClsDataModelResult GetCurveParamMelproD(string mvProtectiveDevice, out ClsMelproDCurveParamTableInfo curveParamTableInfo)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // curveParamTableInfo stays null when nothing matches or the read fails, so callers
            // have to check it before use.
            curveParamTableInfo = null;

            // The model name is the only filter, quoted through ToSqlText; a null name becomes an
            // empty literal.
            try
            {
                // SQLコマンド作成
                sqlCommand = string.Format("SELECT T1.* FROM {0} T1", C_TBL_CURVE_MELPRO_D_TBL);
                sqlCommand += string.Format(" WHERE T1.{0} = '{1}'", C_FLD_MODEL_TYPE, ToSqlText(mvProtectiveDevice));

                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // Not-found returns early with a null output.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                    return result;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Fifty values map positionally onto ClsMelproDCurveParamTableInfo: the CT
                    // candidates through GetCandidatesString, the CT initial through
                    // GetDecimalString, setting flags and decimal-place counts through GetInt16,
                    // current and time limits through GetFloat, and the time-curve candidates and
                    // initial as plain text, which is neither split nor converted.
                    curveParamTableInfo = new ClsMelproDCurveParamTableInfo(
                        GetString(dataRow[C_FLD_MODELTYPE]),                                                                // 製品タイプ
                        GetInt16(dataRow[C_FLD_CTSECONDARYCURRENT]),                                                        // CT二次側定格電流
                        GetCandidatesString(dataRow[C_FLD_CTPRIMARYCURRENTCANDIDATE]),                                           // CT一次側定格電流候補一覧
                        GetDecimalString(dataRow[C_FLD_CTPRIMARYCURRENTINITIAL]),                                                // CT一次側定格電流初期値
                        GetInt16(dataRow[C_FLD_INITIALVALUEOC4PICUPSETTING]),                                               // OC4ピックアップ設定初期値
                        GetFloat(dataRow[C_FLD_OC4PICUPCURRENTINITIAL]),                                               // OC4ピックアップ値初期値（secondary）
                        GetFloat(dataRow[C_FLD_OC4PICUPCURRENTMIN]),                                                   // OC4ピックアップ値誤差下限値(secondary)
                        GetFloat(dataRow[C_FLD_OC4PICUPCURRENTMAX]),                                                   // OC4ピックアップ値誤差上限値(secondary)
                        GetFloat(dataRow[C_FLD_OC4PICUPCURRENTVARIATION]),                                             // OC4ピックアップ値刻み値(secondary)
                        GetInt16(dataRow[C_FLD_OC4PICUPCURRENTNUMBEROFDECIMALPLACES]),                                      // OC4ピックアップ値小数点以下桁数
                        GetFloat(dataRow[C_FLD_OPERATIONTIMEMULTIPLIERINITIAL]),                                       // 動作時間倍数初期値
                        GetFloat(dataRow[C_FLD_OPERATIONTIMEMULTIPLIERMIN]),                                           // 動作時間倍数誤差下限値
                        GetFloat(dataRow[C_FLD_OPERATIONTIMEMULTIPLIERMAX]),                                           // 動作時間倍数誤差上限値
                        GetFloat(dataRow[C_FLD_OPERATIONTIMEMULTIPLIERVARIATION]),                                     // 動作時間倍数刻み値
                        GetInt16(dataRow[C_FLD_OPERATIONTIMEMULTIPLIERNUMBEROFDECIMALPLACES]),                              // 動作時間倍数小数点以下桁数
                        GetString(dataRow[C_FLD_TIMECURVETYPECANDIDATE]),                                                   // 時間特性曲線の種類候補一覧
                        GetString(dataRow[C_FLD_TIMECURVETYPEINITIAL]),                                                     // 時間特性曲線の種類初期値
                        GetInt16(dataRow[C_FLD_INITIALVALUEOC3INSTSETTING]),                                                // OC3瞬時設定初期値
                        GetFloat(dataRow[C_FLD_OC3INSTCURRENTINITIAL]),                                                // OC3瞬時電流値初期値（Primary）
                        GetFloat(dataRow[C_FLD_OC3INSTCURRENTMIN]),                                                    // OC3瞬時電流値誤差下限値（primary）
                        GetFloat(dataRow[C_FLD_OC3INSTCURRENTMAX]),                                                    // OC3瞬時電流値誤差上限値（primary）
                        GetFloat(dataRow[C_FLD_OC3INSTCURRENTVARIATION]),                                              // OC3瞬時電流値刻み値（primary）
                        GetInt16(dataRow[C_FLD_OC3INSTCURRENTNUMBEROFDECIMALPLACES]),                                       // OC3瞬時電流値小数点以下桁数  primary
                        GetFloat(dataRow[C_FLD_OC3INSTTIMEINITIAL]),                                                   // OC3瞬時時間初期値(secondary)
                        GetFloat(dataRow[C_FLD_OC3INSTTIMEMIN]),                                                       // OC3瞬時時間誤差下限値(secondary)
                        GetFloat(dataRow[C_FLD_OC3INSTTIMEMAX]),                                                       // OC3瞬時時間誤差上限値(secondary)
                        GetFloat(dataRow[C_FLD_OC3INSTTIMEVARIATION]),                                                 // OC3瞬時時間刻み値(secondary) Secondary
                        GetInt16(dataRow[C_FLD_OC3INSTTIMENUMBEROFDECIMALPLACES]),                                          // OC3瞬時時間小数点以下桁数 Secondary
                        GetInt16(dataRow[C_FLD_INITIALVALUEOC2INSTSETTING]),                                                // OC2瞬時設定初期値
                        GetFloat(dataRow[C_FLD_OC2INSTCURRENTINITIAL]),                                                // OC2瞬時電流値初期値（Primary）
                        GetFloat(dataRow[C_FLD_OC2INSTCURRENTMIN]),                                                    // OC2瞬時電流値誤差下限値(primary)
                        GetFloat(dataRow[C_FLD_OC2INSTCURRENTMAX]),                                                    // OC2瞬時電流値誤差上限値(primary)
                        GetFloat(dataRow[C_FLD_OC2INSTCURRENTVARIATION]),                                              // OC2瞬時電流値刻み値(primary)
                        GetInt16(dataRow[C_FLD_OC2INSTCURRENTNUMBEROFDECIMALPLACES]),                                       // OC2瞬時電流値小数点以下桁数 Primary
                        GetFloat(dataRow[C_FLD_OC2INSTTIMEINITIAL]),                                                   // OC2瞬時時間初期値 Secondary
                        GetFloat(dataRow[C_FLD_OC2INSTTIMEMIN]),                                                       // OC2瞬時時間誤差下限値 Secondary
                        GetFloat(dataRow[C_FLD_OC2INSTTIMEMAX]),                                                       // OC2瞬時時間誤差上限値 Secondary
                        GetFloat(dataRow[C_FLD_OC2INSTTIMEVARIATION]),                                                 // OC2瞬時時間刻み値 Secondary
                        GetInt16(dataRow[C_FLD_OC2INSTTIMENUMBEROFDECIMALPLACES]),                                          // OC2瞬時時間小数点以下桁数 Secondary
                        GetInt16(dataRow[C_FLD_INITIALVALUEOC1INSTSETTING]),                                                // OC1瞬時設定初期値
                        GetFloat(dataRow[C_FLD_OC1INSTCURRENTINITIAL]),                                                // OC1瞬時電流値初期値（Primary）
                        GetFloat(dataRow[C_FLD_OC1INSTCURRENTMIN]),                                                    // OC1瞬時電流値誤差下限値（primary）
                        GetFloat(dataRow[C_FLD_OC1INSTCURRENTMAX]),                                                    // OC1瞬時電流値誤差上限値（primary）
                        GetFloat(dataRow[C_FLD_OC1INSTCURRENTVARIATION]),                                              // OC1瞬時電流値刻み値（primary）
                        GetInt16(dataRow[C_FLD_OC1INSTCURRENTNUMBEROFDECIMALPLACES]),                                       // OC1瞬時電流値小数点以下桁数  Primary
                        GetFloat(dataRow[C_FLD_OC1INSTTIMEINITIAL]),                                                   // OC1瞬時時間初期値 Secondary
                        GetFloat(dataRow[C_FLD_OC1INSTTIMEMIN]),                                                       // OC1瞬時時間誤差下限値 Secondary
                        GetFloat(dataRow[C_FLD_OC1INSTTIMEMAX]),                                                       // OC1瞬時時間誤差上限値 Secondary
                        GetFloat(dataRow[C_FLD_OC1INSTTIMEVARIATION]),                                                 // OC1瞬時時間刻み値 Secondary
                        GetInt16(dataRow[C_FLD_OC1INSTTIMENUMBEROFDECIMALPLACES])                                           // OC1瞬時時間小数点以下桁数 Secondary
                        );
                    // Only the first row is used.
                    break;
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 曲線を描出するために必要なパラメータを取得します。(Melpro-S用）
        /// </summary>
        /// <param name="mvProtectiveDevice"></param>
        /// <param name="curveParamTableInfo"></param>
        /// <returns></returns>
        public ClsDataModelResult GetCurveParamMelproS(string mvProtectiveDevice, out ClsMelproSCurveParamTableInfo curveParamTableInfo)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // Null until a row is found.
            curveParamTableInfo = null;

            // A single quoted model-name filter, built inside the try.
            try
            {
                // SQLコマンド作成
                sqlCommand = string.Format("SELECT T1.* FROM {0} T1", C_TBL_CURVE_MELPRO_S_TBL);
                sqlCommand += string.Format(" WHERE T1.{0} = '{1}'", C_FLD_MODEL_TYPE, ToSqlText(mvProtectiveDevice));

                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // An early not-found return leaves the output null.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                    return result;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Twelve values map positionally onto ClsMelproSCurveParamTableInfo. Here the
                    // operation-time multiplier has a candidate list and its initial value is read
                    // as text through GetDecimalString, whereas the Melpro-D lookup reads the same
                    // column as a float.
                    curveParamTableInfo = new ClsMelproSCurveParamTableInfo(
                        GetString(dataRow[C_FLD_MODELTYPE]),                                               // 製品タイプ
                        GetInt16(dataRow[C_FLD_CTSECONDARYCURRENT]),                                       // CT二次側定格電流
                        GetCandidatesString(dataRow[C_FLD_CTPRIMARYCURRENTCANDIDATE]),                          // CT一次側定格電流候補一覧
                        GetDecimalString(dataRow[C_FLD_CTPRIMARYCURRENTINITIAL]),                               // CT一次側定格電流初期値
                        GetCandidatesString(dataRow[C_FLD_LONGTERMCURRENTCANDIDATE]),                           // 長時間遅延電流値候補一覧
                        GetDecimalString(dataRow[C_FLD_LONGTERMCURRENTINITIAL]),                                // 長時間遅延電流値初期値
                        GetCandidatesString(dataRow[C_FLD_OPERATIONTIMEMULTIPLIERCANDIDATE]),                   // 動作時間倍数候補一覧
                        GetDecimalString(dataRow[C_FLD_OPERATIONTIMEMULTIPLIERINITIAL]),                        // 動作時間倍数初期値
                        GetString(dataRow[C_FLD_TIMECURVETYPECANDIDATE]),                                  // 時間特性曲線の種類候補一覧
                        GetString(dataRow[C_FLD_TIMECURVETYPEINITIAL]),                                    // 時間特性曲線の種類初期値
                        GetCandidatesString(dataRow[C_FLD_INSTCURRENTCANDIDATE]),                               // 瞬時遅延電流値候補一覧
                        GetDecimalString(dataRow[C_FLD_INSTCURRENTINITIAL])                                     // 瞬時遅延電流値初期値
                        );
                    // Only the first matching row is converted.
                    break;
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// ブレーカー定格電流を取得します。(candidatesの中から最低でも進むだけ取得)
        /// </summary>
        /// <param name="loadCurrent"></param>
        /// <param name="availableAdjustment"></param>
        /// <param name="circuitBreakerType"></param>
        /// <param name="ratedCurrent"></param>
        /// <returns></returns>
        public ClsDataModelResult GetBreakerRatedCurrentAtLeastNecessary(string loadCurrent, string availableAdjustment,
            string circuitBreakerType, out string ratedCurrent)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            string sqlCommand = string.Empty;

            // Starts at "0", which the caller receives on not-found or failure.
            ratedCurrent = C_DEFAULT_INT_VALUE;

            if (string.IsNullOrWhiteSpace(loadCurrent))
            {
                loadCurrent = C_DEFAULT_INT_VALUE;
            }
            // The load current is a ">=" bound, so it is passed through
            // ToDecimalStringInBritishStyle before ToSqlNumber.
            loadCurrent = ClsCalculation.ToDecimalStringInBritishStyle(loadCurrent);

            if (string.IsNullOrWhiteSpace(availableAdjustment))
            {
                availableAdjustment = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(circuitBreakerType))
            {
                // A blank type becomes "MCCB".
                circuitBreakerType = C_BREAKER_TYPE_MCCB;
            }

            // Reads only B_RATEDCURRENT_TBL, with no product, voltage or pole filter, so it
            // returns the smallest rating of that circuit-breaker type that covers the load.
            sqlCommand = string.Format("SELECT TOP 1 T1.{0}", C_FLD_RARED_CURRENT);
            sqlCommand += string.Format(" FROM {0} T1", C_TBL_B_RATEDCURRENT_TBL);
            sqlCommand += string.Format(" WHERE T1.{0} = '{1}'", C_FLD_BREAKER_TYPEOFCIRCUIT, ToSqlText(circuitBreakerType));
            // For example, with ratings 50, 63 and 100 a load of 55 keeps 63 and 100.
            sqlCommand += string.Format(" AND T1.{0} >= {1}", C_FLD_RARED_CURRENT, ToSqlNumber(loadCurrent));

            // Exactly "0" sorts AvailableAdjustment ascending, otherwise descending; the smallest
            // rating within that order comes first, giving 63 in the example above.
            if (availableAdjustment.Equals(C_DEFAULT_INT_VALUE))
            {
                sqlCommand += string.Format(" ORDER BY T1.{0} ASC", C_FLD_AVAIL_AJUST);
            }
            else
            {
                sqlCommand += string.Format(" ORDER BY T1.{0} DESC", C_FLD_AVAIL_AJUST);
            }
            sqlCommand += string.Format(" ,T1.{0} ASC", C_FLD_RARED_CURRENT);

            try
            {
                // データ取得
                DataTable dataTable = GetDataTable(sqlCommand);

                // else guards the loop, so not-found keeps "0".
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }
                else
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // The first row after sorting is the answer; break ignores tied rows that
                        // TOP may have let through.
                        ratedCurrent = GetString(dataRow[C_FLD_RARED_CURRENT]);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// モータ定格電流を取得します。(リストの中から候補を選ぶ用)
        /// </summary>
        /// <param name="output"></param>
        /// <param name="loadCurrent"></param>
        /// <param name="circuitVoltage"></param>
        /// <param name="startingType"></param>
        /// <param name="ratedCurrentList"></param>
        /// <returns></returns>
        public ClsDataModelResult GetMotorRatedCurrentAtLeastNecessary(string output, string loadCurrent, string circuitVoltage, string startingType,  out List<string> ratedCurrentList)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            string sqlCommand = string.Empty;

            // Never null.
            ratedCurrentList = new List<string>();

            if (string.IsNullOrWhiteSpace(output))
            {
                output = C_DEFAULT_INT_VALUE;
            }
            // Output and load current are exact keys, so both are passed through
            // ToDecimalStringInBritishStyle.
            output = ClsCalculation.ToDecimalStringInBritishStyle(output);

            if (string.IsNullOrWhiteSpace(loadCurrent))
            {
                loadCurrent = C_DEFAULT_INT_VALUE;
            }
            loadCurrent = ClsCalculation.ToDecimalStringInBritishStyle(loadCurrent);

            if (string.IsNullOrWhiteSpace(circuitVoltage))
            {
                circuitVoltage = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(startingType))
            {
                startingType = C_DEFAULT_INT_VALUE;
            }

            // Same candidate lookup as GetMotorRatedCurrent without the branch-selection join, so
            // product list and residual-current protection play no part: every rating named by
            // RatedCurrentId1 to RatedCurrentId5 of the matching candidate row is returned.
            sqlCommand = string.Format("SELECT DISTINCT T2.{0}", C_FLD_RARED_CURRENT);
            sqlCommand += string.Format(" FROM {0} T1, {1} T2", C_TBL_B_CURRENTCAND_TBL, C_TBL_B_RATEDCURRENT_TBL);
            sqlCommand += string.Format(" WHERE T1.{0} = {1}", C_FLD_MOTOR_OUTPUT, ToSqlNumber(output));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_MOTOR_LOAD_CURRENT, ToSqlNumber(loadCurrent));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_CIRCUIT_VOLT, ToSqlNumber(circuitVoltage));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_STARTING_METHOD, ToSqlNumber(startingType));
            // The parentheses opened here and closed after the fifth column keep the OR group
            // together.
            sqlCommand += string.Format(" AND (T2.{0} = T1.{1}", C_FLD_RARED_CURRENT_ID, C_FLD_RATED_CURRENT1);
            sqlCommand += string.Format(" OR T2.{0} = T1.{1}", C_FLD_RARED_CURRENT_ID, C_FLD_RATED_CURRENT2);
            sqlCommand += string.Format(" OR T2.{0} = T1.{1}", C_FLD_RARED_CURRENT_ID, C_FLD_RATED_CURRENT3);
            sqlCommand += string.Format(" OR T2.{0} = T1.{1}", C_FLD_RARED_CURRENT_ID, C_FLD_RATED_CURRENT4);
            sqlCommand += string.Format(" OR T2.{0} = T1.{1})", C_FLD_RARED_CURRENT_ID, C_FLD_RATED_CURRENT5);
            // Ascending, so the smallest candidate rating is first.
            sqlCommand += string.Format(" ORDER BY T2.{0} ASC", C_FLD_RARED_CURRENT);

            try
            {
                // データ取得
                DataTable dataTable = GetDataTable(sqlCommand);

                // Not-found is recorded; the list stays empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Text values, one per distinct rating.
                    ratedCurrentList.Add(GetString(dataRow[C_FLD_RARED_CURRENT]));
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// コンデンサ定格電流を取得します。(候補一覧から選愕え用)
        /// </summary>
        /// <param name="circuitVoltage"></param>
        /// <param name="availableAdjustment"></param>
        /// <param name="circuitBreakerType"></param>
        /// <param name="capacity"></param>
        /// <param name="banks"></param>
        /// <param name="reactor"></param>
        /// <param name="ratedCurrent"></param>
        /// <returns></returns>
        public ClsDataModelResult GetCapacitorbankRatedCurrentAtLeastNecessary(string circuitVoltage, string availableAdjustment,
            string circuitBreakerType, string capacity, string banks, string reactor, out string ratedCurrent)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();
            string sqlCommand = string.Empty;

            // Starts empty.
            ratedCurrent = string.Empty;

            if (string.IsNullOrWhiteSpace(circuitVoltage))
            {
                // A blank voltage becomes "0".
                circuitVoltage = C_DEFAULT_INT_VALUE;
            }

            // As in the other capacitor lookup, the capacity is normalised here. A comma
            // decimal such as "7,5" reaches ToSqlNumber as 7.5.
            if (string.IsNullOrWhiteSpace(capacity))
            {
                capacity = C_DEFAULT_INT_VALUE;
            }
            capacity = ClsCalculation.ToDecimalStringInBritishStyle(capacity);

            if (string.IsNullOrWhiteSpace(banks))
            {
                // Bank count, adjustability, breaker type and reactor each get their usual
                // default.
                banks = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(availableAdjustment))
            {
                availableAdjustment = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(circuitBreakerType))
            {
                circuitBreakerType = C_BREAKER_TYPE_MCCB;
            }

            if (string.IsNullOrWhiteSpace(reactor))
            {
                reactor = C_DEFAULT_INT_VALUE;
            }

            // TOP 1 over capacity rows whose EquipmentCapacity covers the request, joined to
            // ratings of the given circuit-breaker type; no selection-table or product filter
            // applies.
            sqlCommand = string.Format("SELECT TOP 1 T2.*");
            sqlCommand += string.Format(" FROM {0} T1, {1} T2", C_TBL_C_CAPACITORBANKCAPACITY_TBL, C_TBL_B_RATEDCURRENT_TBL);
            sqlCommand += string.Format(" WHERE T1.{0} = {1}", C_FLD_SECOND_VOLT, ToSqlNumber(circuitVoltage));
            sqlCommand += string.Format(" AND T1.{0} >= {1}", C_FLD_EQUIP_CAPA, ToSqlNumber(capacity));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_CAPACITOR_BANK_NUM, ToSqlNumber(banks));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_CAPACITOR_BANK_REACTOR, ToSqlNumber(reactor));
            sqlCommand += string.Format(" AND T2.{0} = T1.{1}", C_FLD_RARED_CURRENT_ID, C_FLD_RARED_CURRENT_ID);
            // The circuit-breaker type filter is on the rating row itself, as quoted text.
            sqlCommand += string.Format(" AND T2.{0} = '{1}'", C_FLD_BREAKER_TYPEOFCIRCUIT, ToSqlText(circuitBreakerType));

            // The same adjustability rule as GetCapacitorbankRatedCurrent, with the comma inside
            // this fragment.
            if (availableAdjustment.Equals(C_DEFAULT_INT_VALUE))
            {
                sqlCommand += string.Format(" ORDER BY T2.{0} ASC,", C_FLD_AVAIL_AJUST);
            }
            else
            {
                sqlCommand += string.Format(" ORDER BY T2.{0} DESC,", C_FLD_AVAIL_AJUST);
            }
            sqlCommand += string.Format(" T2.{0} ASC", C_FLD_RARED_CURRENT);

            try
            {
                // データ取得
                DataTable dataTable = GetDataTable(sqlCommand);

                // else guards the loop.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }
                else
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // First row only; ties let through by TOP are ignored.
                        ratedCurrent = GetString(dataRow[C_FLD_RARED_CURRENT]);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// インバータ形式リストを取得します。
        /// </summary>
        /// <param name="motorVoltage"></param>
        /// <param name="motorOutput"></param>
        /// <param name="motorRatedCurrent"></param>
        /// <param name="acReactor"></param>
        /// <param name="dcReactor"></param>
        /// <param name="modelList"></param>
        /// <returns></returns>
        public virtual ClsDataModelResult GetInverterModelList(string motorVoltage, string motorOutput, string motorRatedCurrent, 
            string acReactor, string dcReactor, out List<string> modelList)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            string sqlCommand = string.Empty;

            // Never null.
            modelList = new List<string>();

            if (string.IsNullOrWhiteSpace(motorVoltage))
            {
                motorVoltage = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(motorOutput))
            {
                motorOutput = C_DEFAULT_INT_VALUE;
            }
            // Motor output and rated current are exact keys, so both are passed through
            // ToDecimalStringInBritishStyle.
            motorOutput = ClsCalculation.ToDecimalStringInBritishStyle(motorOutput);

            if (string.IsNullOrWhiteSpace(motorRatedCurrent))
            {
                motorRatedCurrent = C_DEFAULT_INT_VALUE;
            }
            motorRatedCurrent = ClsCalculation.ToDecimalStringInBritishStyle(motorRatedCurrent);

            if (string.IsNullOrWhiteSpace(acReactor))
            {
                acReactor = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(dcReactor))
            {
                // The reactor flags default to "0" and are compared numerically.
                dcReactor = C_DEFAULT_INT_VALUE;
            }

            // フィルタの代替で条件を指定してるため、サブクエリを使用する。
            sqlCommand = string.Format("SELECT DISTINCT {0}", C_FLD_INV_SELECTION_TBL_INVERTERMODEL);
            // The inner query selects InverterModel for rows that match motor voltage, output,
            // rated current and both reactor flags; the outer SELECT DISTINCT then removes
            // repeats.
            sqlCommand += string.Format(" FROM (SELECT  T1.{0}", C_FLD_INV_SELECTION_TBL_INVERTERMODEL);
            sqlCommand += string.Format(" FROM {0} T1, {1} T2", C_TBL_I_SELECTION_TBL, C_TBL_B_RATEDCURRENT_TBL);
            sqlCommand += string.Format(" WHERE T1.{0} = {1}", C_FLD_INV_SELECTION_TBL_MOTORVOLTAGE, ToSqlNumber(motorVoltage));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_INV_SELECTION_TBL_MOTOROUTPUT, ToSqlNumber(motorOutput));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_INV_SELECTION_TBL_MOTORRATEDCURRENT, ToSqlNumber(motorRatedCurrent));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_INV_SELECTION_TBL_ACREACTOR, ToSqlNumber(acReactor));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_INV_SELECTION_TBL_DCREACTOR, ToSqlNumber(dcReactor));
            // The circuit-breaker type is fixed to MCCB here rather than taken from a parameter,
            // so only inverter rows whose breaker rating ID belongs to an MCCB rating are listed.
            sqlCommand += string.Format(" AND T2.{0} = '{1}'", C_FLD_BREAKER_TYPEOFCIRCUIT, C_BREAKER_TYPE_MCCB);
            sqlCommand += string.Format(" AND T2.{0} = T1.{1}", C_FLD_RARED_CURRENT_ID, C_FLD_INV_SELECTION_TBL_BREAKERRATEDCURRENTID);
            // The closing parenthesis ends the subquery after its ORDER BY on the breaker rated
            // current.
            sqlCommand += string.Format(" ORDER BY T2.{0} ASC)", C_FLD_RARED_CURRENT);

            try
            {
                // データ取得
                DataTable dataTable = GetDataTable(sqlCommand);

                // Not-found leaves the list empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Each distinct model name is added as text.
                    modelList.Add(GetString(dataRow[C_FLD_INV_SELECTION_TBL_INVERTERMODEL]));
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// インバータ選定テーブルの情報を取得します。
        /// </summary>
        /// <param name="motorVoltage"></param>
        /// <param name="motorOutput"></param>
        /// <param name="motorRatedCurrent"></param>
        /// <param name="inverterModel"></param>
        /// <param name="acReactor"></param>
        /// <param name="dcReactor"></param>
        /// <param name="breakerType"></param>
        /// <param name="inverterInfo"></param>
        /// <returns></returns>
        public virtual ClsDataModelResult GetInverterInfo(string motorVoltage, string motorOutput, string motorRatedCurrent, string inverterModel, 
            string acReactor, string dcReactor, string breakerType, out ClsInverterSelectionTableInfo inverterInfo)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            string sqlCommand = string.Empty;

            // inverterInfo is a new object, not null, so on not-found or failure the caller gets
            // an instance with default property values.
            inverterInfo = new ClsInverterSelectionTableInfo();

            if (string.IsNullOrWhiteSpace(motorVoltage))
            {
                motorVoltage = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(motorOutput))
            {
                motorOutput = C_DEFAULT_INT_VALUE;
            }
            motorOutput = ClsCalculation.ToDecimalStringInBritishStyle(motorOutput);

            if (string.IsNullOrWhiteSpace(motorRatedCurrent))
            {
                motorRatedCurrent = C_DEFAULT_INT_VALUE;
            }
            motorRatedCurrent = ClsCalculation.ToDecimalStringInBritishStyle(motorRatedCurrent);

            if (string.IsNullOrWhiteSpace(acReactor))
            {
                acReactor = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(dcReactor))
            {
                dcReactor = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(breakerType))
            {
                // A blank breaker type becomes "MCCB"; unlike GetInverterModelList, the type comes
                // from the caller.
                breakerType = C_BREAKER_TYPE_MCCB;
            }

            // SQLコマンド作成
            sqlCommand = string.Format("SELECT T1.*, T2.{0}", C_FLD_RARED_CURRENT);
            // T1 is INV_SELECTION_TBL and T2 is B_RATEDCURRENT_TBL, joined through
            // BreakerRatedCurrentId.
            sqlCommand += string.Format(" FROM {0} T1, {1} T2", C_TBL_I_SELECTION_TBL, C_TBL_B_RATEDCURRENT_TBL);
            sqlCommand += string.Format(" WHERE T1.{0} = {1}", C_FLD_INV_SELECTION_TBL_MOTORVOLTAGE, ToSqlNumber(motorVoltage));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_INV_SELECTION_TBL_MOTOROUTPUT, ToSqlNumber(motorOutput));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_INV_SELECTION_TBL_MOTORRATEDCURRENT, ToSqlNumber(motorRatedCurrent));
            // The inverter model is quoted text with no default; null becomes an empty literal.
            sqlCommand += string.Format(" AND T1.{0} = '{1}'", C_FLD_INV_SELECTION_TBL_INVERTERMODEL, ToSqlText(inverterModel));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_INV_SELECTION_TBL_ACREACTOR, ToSqlNumber(acReactor));
            sqlCommand += string.Format(" AND T1.{0} = {1}", C_FLD_INV_SELECTION_TBL_DCREACTOR, ToSqlNumber(dcReactor));
            sqlCommand += string.Format(" AND T2.{0} = '{1}'", C_FLD_BREAKER_TYPEOFCIRCUIT, ToSqlText(breakerType));
            sqlCommand += string.Format(" AND T2.{0} = T1.{1}", C_FLD_RARED_CURRENT_ID, C_FLD_INV_SELECTION_TBL_BREAKERRATEDCURRENTID);
            // Ascending breaker rated current, so the first row carries the smallest breaker
            // rating.
            sqlCommand += string.Format(" ORDER BY T2.{0} ASC", C_FLD_RARED_CURRENT);

            try
            {
                // データ取得
                DataTable dataTable = GetDataTable(sqlCommand);

                // No early return; the default object goes back with the not-found code.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                // Properties are copied from the first row only (break below).
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Integer columns use GetInt16, so values outside the short range or with a
                    // fraction become 0; decimal columns use GetFloat.
                    inverterInfo.MotorVoltage = GetInt16(dataRow[C_FLD_INV_SELECTION_TBL_MOTORVOLTAGE]);
                    inverterInfo.MotorOutput = GetFloat(dataRow[C_FLD_INV_SELECTION_TBL_MOTOROUTPUT]);
                    inverterInfo.MotorRatedCurrent = GetFloat(dataRow[C_FLD_INV_SELECTION_TBL_MOTORRATEDCURRENT]);
                    inverterInfo.InverterModel = GetString(dataRow[C_FLD_INV_SELECTION_TBL_INVERTERMODEL]);
                    inverterInfo.ACReactor = GetInt16(dataRow[C_FLD_INV_SELECTION_TBL_ACREACTOR]);
                    inverterInfo.DCReactor = GetInt16(dataRow[C_FLD_INV_SELECTION_TBL_DCREACTOR]);
                    inverterInfo.MultipleRatings = GetInt16(dataRow[C_FLD_INV_SELECTION_TBL_MULTIPLERATINGS]);
                    inverterInfo.InverterInputCurrent = GetFloat(dataRow[C_FLD_INV_SELECTION_TBL_INVERTERINPUTCURRENT]);
                    inverterInfo.InverterOutputCurrent = GetFloat(dataRow[C_FLD_INV_SELECTION_TBL_INVERTEROUTPUTCURRENT]);
                    inverterInfo.InverterOutputCapacity = GetFloat(dataRow[C_FLD_INV_SELECTION_TBL_INVERTEROUTPUTCAPACITY]);
                    inverterInfo.BreakerRatedCurrentId = GetInt16(dataRow[C_FLD_INV_SELECTION_TBL_BREAKERRATEDCURRENTID]);
                    inverterInfo.InputCableCrossSection = GetFloat(dataRow[C_FLD_INV_SELECTION_TBL_INPUTCABLECROSSSECTION]);
                    inverterInfo.InputCableNumber = GetInt16(dataRow[C_FLD_INV_SELECTION_TBL_INPUTCABLENUMBER]);
                    inverterInfo.InputCableResistance = GetFloat(dataRow[C_FLD_INV_SELECTION_TBL_INPUTCABLERESISTANCE]);
                    inverterInfo.InputCableReactance = GetFloat(dataRow[C_FLD_INV_SELECTION_TBL_INPUTCABLEREACTANCE]);
                    inverterInfo.OutputCableCrossSection = GetFloat(dataRow[C_FLD_INV_SELECTION_TBL_OUTPUTCABLECROSSSECTION]);
                    inverterInfo.OutputCableNumber = GetInt16(dataRow[C_FLD_INV_SELECTION_TBL_OUTPUTCABLENUMBER]);
                    inverterInfo.GroundCableCrossSection = GetFloat(dataRow[C_FLD_INV_SELECTION_TBL_GROUNDCABLECROSSSECTION]);
                    inverterInfo.MagneticContactor = GetString(dataRow[C_FLD_INV_SELECTION_TBL_MAGNETICCONTACTOR]);
                    // BreakerRatedCurrent comes from the joined T2 row, not from
                    // INV_SELECTION_TBL.
                    inverterInfo.BreakerRatedCurrent = GetFloat(dataRow[C_FLD_RARED_CURRENT]);
                    break;
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// ブレーカー選択性情報から遮断容量を取得します。
        /// </summary>
        /// <param name="circuitVoltage"></param>
        /// <param name="mainModel"></param>
        /// <param name="mainCapacity"></param>
        /// <param name="branchModel"></param>
        /// <param name="branchCapacity"></param>
        /// <param name="breakingCapacity"></param>
        /// <param name="mcrBeakingCapacity"></param>
        /// <returns></returns>
        public virtual ClsDataModelResult GetSelecviteBreakingCapacity(string circuitVoltage, string mainModel, string mainCapacity,
            string branchModel, string branchCapacity, out string breakingCapacity, out string mcrBeakingCapacity)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            string sqlCommand = string.Empty;

            // Both outputs start empty.
            breakingCapacity = string.Empty;
            mcrBeakingCapacity = string.Empty;

            if (string.IsNullOrWhiteSpace(circuitVoltage))
            {
                circuitVoltage = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(mainCapacity))
            {
                mainCapacity = C_DEFAULT_INT_VALUE;
            }
            // Main and branch capacities are passed through ToDecimalStringInBritishStyle, since
            // one is an exact key and the other a ">=" bound.
            mainCapacity = ClsCalculation.ToDecimalStringInBritishStyle(mainCapacity);

            if (string.IsNullOrWhiteSpace(branchCapacity))
            {
                branchCapacity = C_DEFAULT_INT_VALUE;
            }
            branchCapacity = ClsCalculation.ToDecimalStringInBritishStyle(branchCapacity);

            // The ordinary capacity is aliased back to BreakingCapacity, the column name the loop
            // reads.
            sqlCommand = string.Format("SELECT T2.{0} AS {1},", C_FLD_BREAKING_CAPA, C_FLD_B_SELECTIVE_TBL_BREAKINGCAPACITY);
            // IIf with IsNull makes the MCR capacity fall back to the ordinary capacity: when
            // McrBreakingCapacityId has no matching row the left join leaves T3 null and T2's
            // value is used, so an ordinary 50 with no MCR row gives 50 for both outputs.
            sqlCommand += string.Format(" IIf(IsNull(T3.{0}), T2.{0}, T3.{0}) AS {1}", C_FLD_BREAKING_CAPA, C_FLD_B_SELECTIVE_TBL_MCRBREAKINGCAPACITY);
            // Jet needs each join wrapped in parentheses when several are chained, hence the four
            // opening parentheses before T1 and one closing parenthesis after each join.
            sqlCommand += string.Format(" FROM (((({0} T1", C_TBL_B_SELECTIVE_TBL);
            sqlCommand += string.Format(" LEFT JOIN {0} T2 ON T2.{1} = T1.{2})", C_TBL_B_BREAKINGCAPACITY_TBL, C_FLD_BREAKING_CAPA_ID, C_FLD_B_SELECTIVE_TBL_BREAKINGCAPACITYID);
            sqlCommand += string.Format(" LEFT JOIN {0} T3 ON T3.{1} = T1.{2})", C_TBL_B_BREAKINGCAPACITY_TBL, C_FLD_BREAKING_CAPA_ID, C_FLD_B_SELECTIVE_TBL_MCRBREAKINGCAPACITYID);
            // T4 and T5 are inner joins that turn the main and branch capacity IDs into values so
            // they can be compared with the caller's numbers.
            sqlCommand += string.Format(" INNER JOIN {0} T4 ON T4.{1} = T1.{2})", C_TBL_B_BREAKINGCAPACITY_TBL, C_FLD_BREAKING_CAPA_ID, C_FLD_B_SELECTIVE_TBL_MAINCAPACITYID);
            sqlCommand += string.Format(" INNER JOIN {0} T5 ON T5.{1} = T1.{2})", C_TBL_B_BREAKINGCAPACITY_TBL, C_FLD_BREAKING_CAPA_ID, C_FLD_B_SELECTIVE_TBL_BRANCHCAPACITYID);
            sqlCommand += string.Format(" WHERE T1.{0} = {1}", C_FLD_B_SELECTIVE_TBL_CIRCUITVOLTAGE, ToSqlNumber(circuitVoltage));
            sqlCommand += string.Format(" AND T1.{0} = '{1}'", C_FLD_B_SELECTIVE_TBL_MAINMODEL, ToSqlText(mainModel));
            // The main breaker's capacity must equal mainCapacity exactly, while the branch's need
            // only be at least branchCapacity.
            sqlCommand += string.Format(" AND T4.{0} = {1}", C_FLD_BREAKING_CAPA, ToSqlNumber(mainCapacity));
            sqlCommand += string.Format(" AND T1.{0} = '{1}'", C_FLD_B_SELECTIVE_TBL_BRANCHMODEL, ToSqlText(branchModel));
            sqlCommand += string.Format(" AND T5.{0} >= {1}", C_FLD_BREAKING_CAPA, ToSqlNumber(branchCapacity));

            try
            {
                // データ取得
                DataTable dataTable = GetDataTable(sqlCommand);

                // Not-found leaves both outputs empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                // First row only; with no ORDER BY the engine decides which of several matches is
                // read.
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    breakingCapacity = GetString(dataRow[C_FLD_BREAKING_CAPA]);
                    // mcrBeakingCapacity is the IIf column, so it holds the ordinary capacity
                    // whenever no MCR capacity exists.
                    mcrBeakingCapacity = GetString(dataRow[C_FLD_B_SELECTIVE_TBL_MCRBREAKINGCAPACITY]);
                    break;
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// ブレーカー選定情報一覧を取得します。
        /// </summary>
        /// <param name="calcType"></param>
        /// <param name="mainModel"></param>
        /// <param name="mainCapacity"></param>
        /// <param name="branchCapacity"></param>
        /// <param name="loadCurrent"></param>
        /// <param name="circuitVoltage"></param>
        /// <param name="numberOfPoles"></param>
        /// <param name="availableAdjustment"></param>
        /// <param name="modelType"></param>
        /// <param name="breakerType"></param>
        /// <param name="residualCurrentProtection"></param>
        /// <param name="electronicTripRelay"></param>
        /// <param name="modelList"></param>
        /// <param name="breakerSelectionTableList"></param>
        /// <returns></returns>
        public virtual ClsDataModelResult GetCascadeBreakerSelectionList(E_MODEL_SELCTION_CALC_TYPES calcType, string mainModel, string mainCapacity, string branchCapacity, 
            string loadCurrent, string circuitVoltage, string numberOfPoles, string availableAdjustment,
            string modelType, string breakerType, string residualCurrentProtection, string electronicTripRelay, List<string> modelList, out List<ClsBreakerSelectionTableInfo> breakerSelectionTableList)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;
            string table = string.Empty;

            // Never null.
            breakerSelectionTableList = new List<ClsBreakerSelectionTableInfo>();

            if (string.IsNullOrWhiteSpace(mainCapacity))
            {
                mainCapacity = C_DEFAULT_INT_VALUE;
            }
            // mainCapacity, branchCapacity and loadCurrent are all passed through
            // ToDecimalStringInBritishStyle before ToSqlNumber.
            mainCapacity = ClsCalculation.ToDecimalStringInBritishStyle(mainCapacity);

            if (string.IsNullOrWhiteSpace(branchCapacity))
            {
                branchCapacity = C_DEFAULT_INT_VALUE;
            }
            branchCapacity = ClsCalculation.ToDecimalStringInBritishStyle(branchCapacity);

            if (string.IsNullOrWhiteSpace(loadCurrent))
            {
                loadCurrent = C_DEFAULT_INT_VALUE;
            }
            loadCurrent = ClsCalculation.ToDecimalStringInBritishStyle(loadCurrent);

            if (string.IsNullOrWhiteSpace(circuitVoltage))
            {
                circuitVoltage = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(availableAdjustment))
            {
                availableAdjustment = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(modelType))
            {
                // modelType defaults to "0" because it is matched against the numeric BreakerType
                // column.
                modelType = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(breakerType))
            {
                // A blank breakerType becomes "MCCB" and decides below whether the relay filter is
                // used.
                breakerType = C_BREAKER_TYPE_MCCB;
            }

            if (string.IsNullOrWhiteSpace(numberOfPoles))
            {
                numberOfPoles = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(residualCurrentProtection))
            {
                residualCurrentProtection = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(electronicTripRelay) && breakerType.Equals(C_BREAKER_TYPE_ACB))
            {
                // "WS" is applied only to an exact "ACB" with a blank relay.
                electronicTripRelay = "WS";
            }

            // An empty or null model list returns not-found before the query.
            if (modelList == null || modelList.Count == 0)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                return result;
            }

            // Quoted product names, led by the empty literal.
            string productList = this.GetProductList(modelList);

            // Icuの場合
            if (E_MODEL_SELCTION_CALC_TYPES.E_ICU == calcType)
            {
                // The calcType switch picks the selection table that supplies the cascade
                // candidates.
                table = C_TBL_B_SELECTION_TBL;
            }
            else
            {
                table = C_TBL_B_SELECTION_ICS_TBL;
            }

            // SQLコマンド作成
            sqlCommand = string.Format("SELECT T2.*, T3.{0}, T4.{1}, T5.{1} as {2}", C_FLD_RARED_CURRENT, C_FLD_BREAKING_CAPA, C_FLD_B_CASCADE_TBL_CASCADECAPACITY);
            // B_BREAKINGCAPACITY_TBL appears four times: T4 for the candidate's own capacity, T5
            // for the value returned as CascadeCapacity, T41 to test the main capacity and T42 to
            // test the branch capacity.
            sqlCommand += string.Format(" FROM {0} T1, {1} T2, {2} T3, {3} T4, {3} T5, {3} T41, {3} T42", C_TBL_B_CASCADE_TBL, table, C_TBL_B_RATEDCURRENT_TBL, C_TBL_B_BREAKINGCAPACITY_TBL);
            sqlCommand += string.Format(" WHERE T1.{0} = {1}", C_FLD_B_CASCADE_TBL_CIRCUITVOLTAGE, ToSqlNumber(circuitVoltage));
            sqlCommand += string.Format(" AND T1.{0} = '{1}'", C_FLD_B_CASCADE_TBL_MAINMODEL, ToSqlText(mainModel));
            // T41 resolves MainCapacityId, so the cascade row's main capacity must equal
            // mainCapacity exactly.
            sqlCommand += string.Format(" AND T1.{0} = T41.{1}", C_FLD_B_CASCADE_TBL_MAINCAPACITYID, C_FLD_BREAKING_CAPA_ID);
            sqlCommand += string.Format(" AND T41.{0} = {1}", C_FLD_BREAKING_CAPA, ToSqlNumber(mainCapacity));
            // T42 resolves BranchCapacityId, whose capacity must be at least branchCapacity; e.g.
            // a branchCapacity of 30 accepts cascade rows with 30 or 36 but not 25.
            sqlCommand += string.Format(" AND T1.{0} = T42.{1}", C_FLD_B_CASCADE_TBL_BRANCHCAPACITYID, C_FLD_BREAKING_CAPA_ID);
            sqlCommand += string.Format(" AND T42.{0} >= {1}", C_FLD_BREAKING_CAPA, ToSqlNumber(branchCapacity));
            // Candidates are the selection rows whose ModelType is the cascade's CascadeModel, at
            // the cascade's circuit voltage.
            sqlCommand += string.Format(" AND T1.{0} = T2.{1}", C_FLD_B_CASCADE_TBL_CASCADEMODEL, C_FLD_MODELTYPE);
            sqlCommand += string.Format(" AND T2.{0} = T1.{1}", C_FLD_SECOND_VOLT, C_FLD_B_CASCADE_TBL_CIRCUITVOLTAGE);
            sqlCommand += string.Format(" AND T2.{0} = {1}", C_FLD_POLES, ToSqlNumber(numberOfPoles));
            // The candidate must also be one of the caller's products.
            sqlCommand += string.Format(" AND T2.{0} IN ({1})", C_FLD_MODELTYPE, productList);
            sqlCommand += string.Format(" AND T2.{0} = {1}", C_FLD_BREAKER_TYPE, ToSqlNumber(modelType));
            sqlCommand += string.Format(" AND T2.{0} = '{1}'", C_FLD_BREAKER_TYPEOFCIRCUIT, ToSqlText(breakerType));
            sqlCommand += string.Format(" AND T2.{0} = {1}", C_FLD_RESIDUAL_CURRENT_PROTECTION, ToSqlNumber(residualCurrentProtection));

            // The relay filter is added only for exact "ACB".
            if (breakerType.Equals(C_BREAKER_TYPE_ACB))
            {
                sqlCommand += string.Format(" AND T2.{0} = '{1}'", C_FLD_ELECTRONIC_TRIP_RELAY, ToSqlText(electronicTripRelay));
            }

            // The candidate's rating must cover the load current and share breaker type,
            // adjustability and rated-current ID with T3.
            sqlCommand += string.Format(" AND T3.{0} >= {1}", C_FLD_RARED_CURRENT, ToSqlNumber(loadCurrent));
            sqlCommand += string.Format(" AND T3.{0} = T2.{0}", C_FLD_BREAKER_TYPEOFCIRCUIT);
            sqlCommand += string.Format(" AND T3.{0} = T2.{0}", C_FLD_AVAIL_AJUST);
            sqlCommand += string.Format(" AND T3.{0} = T2.{0}", C_FLD_RARED_CURRENT_ID);
            sqlCommand += string.Format(" AND T4.{0} = T2.{0}", C_FLD_BREAKING_CAPA_ID);
            // T5 joins on the same BranchCapacityId as T42, so CascadeCapacity is the branch
            // capacity value tested above.
            sqlCommand += string.Format(" AND T5.{0} = T1.{1}", C_FLD_BREAKING_CAPA_ID, C_FLD_B_CASCADE_TBL_BRANCHCAPACITYID);

            // Same sort as GetBreakerSelectionList: the adjustability direction from
            // availableAdjustment, then rating, own breaking capacity, Kind and the largest
            // AmpereFrame.
            if (availableAdjustment.Equals(C_DEFAULT_INT_VALUE))
            {
                sqlCommand += string.Format(" ORDER BY T2.{0} ASC", C_FLD_AVAIL_AJUST);
            }
            else
            {
                sqlCommand += string.Format(" ORDER BY T2.{0} DESC", C_FLD_AVAIL_AJUST);
            }
            sqlCommand += string.Format(" ,T3.{0} ASC", C_FLD_RARED_CURRENT);
            sqlCommand += string.Format(" ,T4.{0} ASC", C_FLD_BREAKING_CAPA);
            sqlCommand += string.Format(" ,T2.{0} ASC", C_FLD_KIND);
            sqlCommand += string.Format(" ,T2.{0} DESC", C_FLD_AMPERE_FRAME);
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // Not-found leaves the list empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Filled with an object initializer rather than the positional constructor,
                    // which also lets it set CascadeBreakingCapacity from the CascadeCapacity
                    // alias.
                    breakerSelectionTableList.Add(new ClsBreakerSelectionTableInfo()
                    {
                        RatedCurrentId = GetInt32(dataRow[C_FLD_RARED_CURRENT_ID]),
                        BreakingCapacityId = GetInt32(dataRow[C_FLD_BREAKING_CAPA_ID]),
                        SecondaryVoltage = GetInt32(dataRow[C_FLD_SECOND_VOLT]),
                        Poles = GetInt32(dataRow[C_FLD_POLES]),
                        ModelType = GetString(dataRow[C_FLD_MODEL_TYPE]),
                        AvailableAdjustment = GetInt32(dataRow[C_FLD_AVAIL_AJUST]),
                        Kind = GetInt32(dataRow[C_FLD_KIND]),
                        AmpereFrame = GetInt32(dataRow[C_FLD_AMPERE_FRAME]),
                        RatedCurrentMin = GetInt32(dataRow[C_FLD_RATED_CURRENT_MIN]),
                        RatedCurrentMax = GetInt32(dataRow[C_FLD_RATED_CURRENT_MAX]),
                        BreakerType = GetInt32(dataRow[C_FLD_BREAKER_TYPE]),
                        BreakerStandard = GetInt32(dataRow[C_FLD_BREAKER_STANDARD]),
                        TypeOfCircuitBreakers = GetString(dataRow[C_FLD_BREAKER_TYPEOFCIRCUIT]),
                        ResidualCurrentProtection = GetInt32(dataRow[C_FLD_RESIDUAL_CURRENT_PROTECTION]),
                        ElectronicTripRelay = GetString(dataRow[C_FLD_ELECTRONIC_TRIP_RELAY]),
                        RatedCurrent = GetFloat(dataRow[C_FLD_RARED_CURRENT]),
                        BreakingCapacity = GetFloat(dataRow[C_FLD_BREAKING_CAPA]),
                        CascadeBreakingCapacity = GetFloat(dataRow[C_FLD_B_CASCADE_TBL_CASCADECAPACITY]),
                        MechanicalAdjustableType = GetInt32(dataRow[C_FLD_MECHANICAL_ADJUSTABLE_TYPE])
                    });
                }
            }
            catch (Exception ex)
            {
                // A missing column throws on the first row, so the list is normally empty after a
                // failure.
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// 回路遮断器選定情報一覧を取得します。
        /// </summary>
        /// <param name="modelList"></param>
        /// <param name="breakerBranchTableList"></param>
        /// <returns></returns>
        public virtual ClsDataModelResult GetMotorCascadeBreakerSelectionList(string mainModel, string mainCapacity, string branchCapacity, string voltage, string method, string output, string loadCurrent,
            string residualCurrentProtection, List<string> modelList, out List<ClsBreakerBranchTableInfo> breakerBranchTableList)
        {
            // 戻り値
            ClsDataModelResult result = new ClsDataModelResult();

            DataTable dataTable = null;
            string sqlCommand = string.Empty;

            // Never null.
            breakerBranchTableList = new List<ClsBreakerBranchTableInfo>();

            if (string.IsNullOrWhiteSpace(mainCapacity))
            {
                mainCapacity = C_DEFAULT_INT_VALUE;
            }
            // Capacities, output and load current are passed through ToDecimalStringInBritishStyle
            // before ToSqlNumber.
            mainCapacity = ClsCalculation.ToDecimalStringInBritishStyle(mainCapacity);

            if (string.IsNullOrWhiteSpace(branchCapacity))
            {
                branchCapacity = C_DEFAULT_INT_VALUE;
            }
            branchCapacity = ClsCalculation.ToDecimalStringInBritishStyle(branchCapacity);

            if (string.IsNullOrWhiteSpace(voltage))
            {
                voltage = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(method))
            {
                method = C_DEFAULT_INT_VALUE;
            }

            if (string.IsNullOrWhiteSpace(output))
            {
                output = C_DEFAULT_INT_VALUE;
            }
            output = ClsCalculation.ToDecimalStringInBritishStyle(output);

            if (string.IsNullOrWhiteSpace(loadCurrent))
            {
                loadCurrent = C_DEFAULT_INT_VALUE;
            }
            loadCurrent = ClsCalculation.ToDecimalStringInBritishStyle(loadCurrent);

            if (string.IsNullOrWhiteSpace(residualCurrentProtection))
            {
                residualCurrentProtection = C_DEFAULT_INT_VALUE;
            }

            // An empty or null model list returns not-found.
            if (modelList == null || modelList.Count == 0)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                return result;
            }

            // Quoted IN list led by the empty literal.
            string productList = this.GetProductList(modelList);

            // SQLコマンド作成
            sqlCommand = string.Format("SELECT DISTINCT T2.*, T3.{0}, T4.{1}, T5.{1} as {2}", C_FLD_RARED_CURRENT, C_FLD_BREAKING_CAPA, C_FLD_B_CASCADE_TBL_CASCADECAPACITY);
            // T2 here is B_BRANCHSELECTION_TBL; the other aliases play the same roles as in
            // GetCascadeBreakerSelectionList.
            sqlCommand += string.Format(" FROM {0} T1, {1} T2, {2} T3, {3} T4, {3} T5, {3} T41, {3} T42", C_TBL_B_CASCADE_TBL, C_TBL_B_BRANCHSELECTION_TBL, C_TBL_B_RATEDCURRENT_TBL, C_TBL_B_BREAKINGCAPACITY_TBL);
            sqlCommand += string.Format(" WHERE T1.{0} = {1}", C_FLD_B_CASCADE_TBL_CIRCUITVOLTAGE, ToSqlNumber(voltage));
            sqlCommand += string.Format(" AND T1.{0} = '{1}'", C_FLD_B_CASCADE_TBL_MAINMODEL, ToSqlText(mainModel));
            sqlCommand += string.Format(" AND T1.{0} = T41.{1}", C_FLD_B_CASCADE_TBL_MAINCAPACITYID, C_FLD_BREAKING_CAPA_ID);
            // The main capacity must match exactly.
            sqlCommand += string.Format(" AND T41.{0} = {1}", C_FLD_BREAKING_CAPA, ToSqlNumber(mainCapacity));
            sqlCommand += string.Format(" AND T1.{0} = T42.{1}", C_FLD_B_CASCADE_TBL_BRANCHCAPACITYID, C_FLD_BREAKING_CAPA_ID);
            // The branch capacity is a lower bound.
            sqlCommand += string.Format(" AND T42.{0} >= {1}", C_FLD_BREAKING_CAPA, ToSqlNumber(branchCapacity));
            sqlCommand += string.Format(" AND T1.{0} = T2.{1}", C_FLD_B_CASCADE_TBL_CASCADEMODEL, C_FLD_MODELTYPE);
            // T2.CircuitVoltage = T1.CircuitVoltage ties the branch row to the cascade row's
            // voltage, which the first condition already fixed to voltage.
            sqlCommand += string.Format(" AND T2.{0} = T1.{0}", C_FLD_CIRCUIT_VOLT);
            sqlCommand += string.Format(" AND T2.{0} = {1}", C_FLD_STARTING_METHOD, ToSqlNumber(method));
            sqlCommand += string.Format(" AND T2.{0} = {1}", C_FLD_MOTOR_OUTPUT, ToSqlNumber(output));
            // LoadCurrent must equal the given value exactly, and T3's rated current must also be
            // at least that same value.
            sqlCommand += string.Format(" AND T2.{0} = {1}", C_FLD_LOAD_CURRENT, ToSqlNumber(loadCurrent));
            sqlCommand += string.Format(" AND T2.{0} IN ({1})", C_FLD_MODELTYPE, productList);
            sqlCommand += string.Format(" AND T2.{0} = {1}", C_FLD_RESIDUAL_CURRENT_PROTECTION, ToSqlNumber(residualCurrentProtection));
            sqlCommand += string.Format(" AND T3.{0} >= {1}", C_FLD_RARED_CURRENT, ToSqlNumber(loadCurrent));
            sqlCommand += string.Format(" AND T3.{0} = T2.{0}", C_FLD_RARED_CURRENT_ID);
            sqlCommand += string.Format(" AND T4.{0} = T2.{0}", C_FLD_BREAKING_CAPA_ID);
            sqlCommand += string.Format(" AND T5.{0} = T1.{1}", C_FLD_BREAKING_CAPA_ID, C_FLD_B_CASCADE_TBL_BRANCHCAPACITYID);
            // Smallest rating first, then smallest own breaking capacity.
            sqlCommand += string.Format(" ORDER BY T3.{0} ASC", C_FLD_RARED_CURRENT);
            sqlCommand += string.Format(" ,T4.{0} ASC", C_FLD_BREAKING_CAPA);
            try
            {
                // データ取得
                dataTable = GetDataTable(sqlCommand);

                // Not-found leaves the list empty.
                if (dataTable.Rows.Count == 0)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Fourteen properties set by an initializer, including CascadeBreakingCapacity
                    // from the CascadeCapacity alias.
                    breakerBranchTableList.Add(new ClsBreakerBranchTableInfo()
                    {
                        CircuitVoltage = GetInt32(dataRow[C_FLD_CIRCUIT_VOLT]),
                        StartingMethod = GetInt32(dataRow[C_FLD_STARTING_METHOD]),
                        MotorOutput = GetFloat(dataRow[C_FLD_MOTOR_OUTPUT]),
                        LoadCurrent = GetFloat(dataRow[C_FLD_LOAD_CURRENT]),
                        BreakingCapacityId = GetInt32(dataRow[C_FLD_BREAKING_CAPA_ID]),
                        RatedCurrentId = GetInt32(dataRow[C_FLD_RARED_CURRENT_ID]),
                        ModelType = GetString(dataRow[C_FLD_MODEL_TYPE]),
                        AmbientTemperatureId = GetInt32(dataRow[C_FLD_AMBIENT_TEMP_ID]),
                        Kind = GetInt32(dataRow[C_FLD_KIND]),
                        ResidualCurrentProtection = GetInt32(dataRow[C_FLD_RESIDUAL_CURRENT_PROTECTION]),
                        ElectronicTripRelay = GetString(dataRow[C_FLD_ELECTRONIC_TRIP_RELAY]),
                        RatedCurrent = GetFloat(dataRow[C_FLD_RARED_CURRENT]),
                        BreakingCapacity = GetFloat(dataRow[C_FLD_BREAKING_CAPA]),
                        CascadeBreakingCapacity = GetFloat(dataRow[C_FLD_B_CASCADE_TBL_CASCADECAPACITY])
                    });
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// データベースから情報一覧を取得します。
        /// </summary>
        ///<param name="sqlCommand">
        /// SQLコマンド</param>
        /// <returns>
        /// データテーブル</returns>
        private DataTable GetDataTable(string sqlCommand)
        {
            // A new connection is created for every query from the stored string; this class keeps
            // nothing open, so calls do not depend on one another.
            OleDbConnection oleDbConnection = new OleDbConnection(this.mConnectionString);
            OleDbCommand oleDbCommand = new OleDbCommand();
            DataTable dataTable = new DataTable();

            try
            {
                // 製品情報テーブルDB接続 
                oleDbConnection.Open();

                // SQLコマンド作成
                oleDbCommand.Connection = oleDbConnection;
                oleDbCommand.CommandText = sqlCommand;

                // DataTable.Load reads the whole result from the reader, so every row is in memory
                // before the connection is closed in finally.
                dataTable.Load(oleDbCommand.ExecuteReader());
            }
            catch (Exception ex)
            {
                // Logged here and rethrown with throw, which keeps the stack trace; each public
                // caller's catch then logs it again and turns it into E_RESULT_FAILED_READ_FILE.
                ClsLogger.Error(ex);
                throw;
            }
            finally
            {
                // Closes only when Open succeeded; if opening threw, the state is not Open and
                // there is nothing to close.
                if (oleDbConnection.State == ConnectionState.Open)
                {
                    oleDbConnection.Close();
                }
            }
            // Returned only after a successful load; on failure the exception leaves before this
            // line.
            return dataTable;
        }

        /// <summary>
        /// 短整数型に変換します。
        /// </summary>
        /// <param name="data">変換前の値</param>
        ///  <returns>数値</returns>
        private short GetInt16(object data)
        {
            // DBNull and text that does not parse as a short both give 0; TryParse also sets rtn
            // to 0 when it fails.
            short rtn = 0;

            if (!DBNull.Value.Equals(data))
            {
                // data.ToString() and short.TryParse both use the current culture, so integer
                // columns round-trip; a column holding 3.5 or 40000 reads as 0.
                short.TryParse(data.ToString(), out rtn);
            }

            return rtn;
        }

        /// <summary>
        ///　整数型に変換します
        /// </summary>
        /// <param name="data">変換前の値</param>
        /// <returns>数値</returns>
        private int GetInt32(object data)
        {
            // Same rule as GetInt16 at int width: DBNull or unparsable text gives 0.
            int rtn = 0;

            if (!DBNull.Value.Equals(data))
            {
                // A fractional value such as 12.5 fails integer parsing and becomes 0.
                int.TryParse(data.ToString(), out rtn);
            }

            return rtn;
        }

        /// <summary>
        ///　浮動小数点型に変換します
        /// </summary>
        /// <param name="data">変換前の値</param>
        /// <returns>数値</returns>
        private float GetFloat(object data)
        {
            // DBNull and unparsable text give 0.
            float rtn = 0;

            if (!DBNull.Value.Equals(data))
            {
                // Formatting by ToString and parsing by float.TryParse both use the current
                // culture, so the decimal separator agrees between them.
                float.TryParse(data.ToString(), out rtn);
            }

            return rtn;
        }

        /// <summary>
        /// 10進数型に変換します。
        /// </summary>
        /// <param name="data">変換前の値</param>
        /// <returns>数値</returns>
        private decimal ToDecimal(object data)
        {
            // DBNull or unparsable text gives 0.
            decimal rtn = default(decimal);

            if (!DBNull.Value.Equals(data))
            {
                // Parses with the current culture, as ToString produced it, keeping decimal
                // precision that float would lose.
                decimal.TryParse(data.ToString(), out rtn);
            }

            return rtn;
        }

        /// <summary>
        ///　文字列に変換します
        /// </summary>
        /// <param name="data">変換前の値</param>
        /// <returns>数値</returns>
        private string GetString(object data)
        {
            // DataRow returns DBNull, not null, for a missing value, so only DBNull is checked and
            // becomes an empty string.
            string rtn = string.Empty;

            if (!DBNull.Value.Equals(data))
            {
                // Numbers come back in the current culture's ToString form; a double 0.5 under a
                // comma-decimal culture becomes "0,5".
                rtn = data.ToString();
            }

            return rtn;
        }

        /// <summary>
        /// 文字列の戻り値を対象文化の形式に変更します。
        /// </summary>
        /// <param name="data">変換前の値</param>
        /// <returns></returns>
        private string GetDecimalString(object data)
        {
            // Empty for DBNull or null; any other value is converted as text.
            string rtn = string.Empty;

            if (!DBNull.Value.Equals(data) && data != null)
            {
                // The string form is passed to ClsCalculation.ToDecimalStringInCulture for
                // conversion.
                rtn = ClsCalculation.ToDecimalStringInCulture(data.ToString());
            }

            return rtn;
        }

        /// <summary>
        /// 文字列の戻り値を対象文化の形式に変更します。
        /// </summary>
        /// <param name="data">変換前の値</param>
        /// <returns></returns>
        private string GetCandidatesString(object data)
        {
            // Empty for DBNull or null.
            string rtn = string.Empty;

            if (!DBNull.Value.Equals(data) && data != null)
            {
                // The stored value is a list separated by '-'; each piece is converted on its own,
                // e.g. "0.8-0.9-1" is split into 0.8, 0.9 and 1, each passed to
                // ToDecimalStringInCulture.
                foreach (string val in data.ToString().Split('-'))
                {
                    // The separator goes in front of every piece once something has been written,
                    // so the result has no leading or trailing '-'.
                    if (0 < rtn.Length)
                    {
                        rtn += "-";
                    }
                    rtn += ClsCalculation.ToDecimalStringInCulture(val);
                }
            }

            return rtn;
        }

        /// <summary>
        /// 製品リストをSQLリテラル値で取得します。
        /// </summary>
        /// <param name="modelList"></param>
        /// <returns></returns>
        private string GetProductList(List<string> modelList)
        {
            // 先頭に一致させることができない''をセットして、0件でも条件調整成功扱いに・・
            string productList = C_NONE_PRODUCTS;
            // A null list still yields the lone empty literal, so IN ('') stays valid syntax and
            // matches only an empty ModelType; every caller here already returns before a null or
            // empty list reaches this point.
            if (modelList == null)
            {
                return productList;
            }

            foreach (string model in modelList)
            {
                // Each name is quoted after ToSqlText doubles its quotes, e.g. ["A'B","C"] becomes
                // '','A''B','C'.
                productList += string.Format(",'{0}'", ToSqlText(model));
            }

            return productList;
        }

        /// <summary>
        /// SQLの文字列リテラル内に埋め込める形式に変換します。
        /// </summary>
        /// <param name="value">変換前の値</param>
        /// <returns>単一引用符をエスケープした文字列</returns>
        private string ToSqlText(string value)
        {
            // null becomes an empty string, so a missing text argument turns into '' in the query
            // rather than the keyword NULL.
            if (value == null)
            {
                return string.Empty;
            }

            // A quote inside a quoted Jet literal is written as two quotes, so a'b becomes a''b;
            // callers add the surrounding quotes themselves.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// SQLの数値リテラルとして埋め込める形式に変換します。
        /// 数値・真偽値として解釈できない場合はNULLを返します。
        /// </summary>
        /// <param name="value">変換前の値</param>
        /// <returns>数値リテラル</returns>
        private string ToSqlNumber(string value)
        {
            decimal number;
            bool flag;

            // Accepts text that decimal.TryParse reads with NumberStyles.Float under the invariant
            // culture (optional sign, '.' as the decimal point, exponent, surrounding spaces, no
            // thousands separators), or that bool.TryParse reads as true or false.
            if (value != null
                && (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) || bool.TryParse(value, out flag)))
            {
                // The original text is returned, not the parsed number, so " 5 " or "1e3" reaches
                // the SQL exactly as written; the parse only decides whether it is allowed.
                return value;
            }

            // Anything else, including null and comma-decimal text such as "7,5", becomes NULL; a
            // comparison with NULL is never true, so the query returns no rows instead of failing.
            return "NULL";
        }

        #endregion
    }
}
