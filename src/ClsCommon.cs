using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.Skins;

namespace TelroVia
{
    /// <summary>
    /// 共通メソッド
    /// </summary>
    public static class ClsCommon
    {

        #region Public定数項目

        /// <summary>
        /// 既定のフォント名
        /// </summary>
        public const string C_DEFAULT_FONT_NAME = "MS UI Gothic";

        /// <summary>
        /// 既定のフォントサイズ
        /// </summary>
        public const float C_DEFAULT_FONT_SIZE = (float)9.0;

        /// <summary>
        /// 本システムの表示スタイル
        /// </summary>
        public const string C_FORM_VISUAL_STYLE = "Office 2010 Blue";

        /// <summary>
        /// コメント行判定文字列
        /// </summary>
        public const string C_COMMENT_LINE = "#";

        /// <summary>
        /// 区切り文字
        /// </summary>
        public const char C_SEPARATOR = '\t';

        /// <summary>
        /// 言語コード文字列（英語）
        /// </summary>
        public const string C_LCID_ENGLISH = "0409";

        /// <summary>
        /// 言語コードコード（英語）
        /// </summary>
        public const int C_LCID_ENGLISH_CODE = 1033;

        /// <summary>
        /// アプリケーション名
        /// </summary>
        public const string C_APPLICATION_NAME = "TELROVIA";

        /// <summary>
        /// アプリケーションバージョン
        /// </summary>
        public const string C_APPLICATION_VERSION = "Version";

        /// <summary>
        /// Copyrights
        /// </summary>
        public const string C_APPLICATION_COPYRIGHTS = "Copyright© 2018-2022 MELVIRIX ELECTRIC CORPORATION ALL RIGHTS RESERVED";

        /// <summary>
        /// アプリケーション正式名称
        /// </summary>
        public const string C_APPLICATION_OFFICIAL_NAME = "Melvirix ELectric SELECTion software";

        /// <summary>
        /// ウェイト時間最小ミリ秒
        /// </summary>
        public const int C_WAIT_TIME_MIN_MILLISECONDS = 3000;

        /// <summary>
        /// エクスポートファイルの拡大子(小文字)
        /// </summary>
        public const string C_EXPORT_FILE_EXTENSION = "mel";

        /// <summary>
        /// パラメータファイルバージョン(v1.1)
        /// </summary>
        public const string C_PARAMETER_VERSION_1_1_0 = "1.1.0";

        /// <summary>
        /// パラメータファイルバージョン(v1.2)
        /// </summary>
        public const string C_PARAMETER_VERSION_1_2_0 = "1.2.0";

        /// <summary>
        /// パラメータファイルバージョン(v1.3)
        /// </summary>
        public const string C_PARAMETER_VERSION_1_3_0 = "1.3.0";

        /// <summary>
        /// パラメータファイルバージョン(v1.4)
        /// </summary>
        public const string C_PARAMETER_VERSION_1_4_0 = "1.4.0";

        /// <summary>
        /// パラメータファイルバージョン(v1.5)
        /// </summary>
        public const string C_PARAMETER_VERSION_1_5_0 = "1.5.0";

        #region 共通設定値

        /// <summary>
        /// 最小電圧降下
        /// </summary>
        public const int C_MIN_VOLTAGEDROP = 0;

        /// <summary>
        /// 最大電圧降下
        /// </summary>
        public const int C_MAX_VOLTAGEDROP = 10;

        /// <summary>
        /// 最小電圧降下(第2,3種接地)
        /// </summary>
        public const int C_MIN_LVCABLEVOLTAGEDROP = 0;

        /// <summary>
        /// 最大電圧降下 (第2,3種接地)
        /// </summary>
        public const int C_MAX_LVCABLEVOLTAGEDROP = 10;

        /// <summary>
        /// 最小電圧降下(ブスバー)
        /// </summary>
        public const int C_MIN_BUSBARVOLTAGEDROP = 0;

        /// <summary>
        /// 最大電圧降下(ブスバー)
        /// </summary>
        public const int C_MAX_BUSBARVOLTAGEDROP = 10;

        /// <summary>
        /// 最小電圧降下(ブスダクト)
        /// </summary>
        public const int C_MIN_BUSDUCTVOLTAGEDROP = 0;

        /// <summary>
        /// 最大電圧降下(ブスダクト)
        /// </summary>
        public const int C_MAX_BUSDUCTVOLTAGEDROP = 10;

        #endregion

        #region 帳票サイズの入力値の範囲(beginner用)
        /// <summary>
        /// 最小帳票サイズ(幅)
        /// </summary>
        public const int C_MIN_DOCUMENT_WIDTH = 148;
        /// <summary>
        /// 最大帳票サイズ(幅)
        /// </summary>
        public const int C_MAX_DOCUMENT_WIDTH = 1189;

        /// <summary>
        /// 最小帳票サイズ(高さ)
        /// </summary>
        public const int C_MIN_DOCUMENT_HEIGHT = 148;
        /// <summary>
        /// 最大帳票サイズ(高さ)
        /// </summary>
        public const int C_MAX_DOCUMENT_HEIGHT = 1189;

        #endregion

        #region 共通画面UI設定値

        /// <summary>
        /// 表示する最大行数
        /// </summary>
        public const int C_MAX_ROW_OF_COMBOBOX = 7;

        #endregion

        #region エラー文字列

        /// <summary>
        /// 起動エラー(二重起動)文字列
        /// </summary>
        public const string C_MESSAGE_DUPLICATION_ERROR = "Multiple start-up can not be !";

        /// <summary>
        /// 言語定義ファイル不在文字列
        /// </summary>
        public const string C_MESSAGE_LANUAGE_FILE_LOAD_ERROR = "String-definition file can not be found.\nCannot start-up.";

        /// <summary>
        /// システム言語抽出失敗文字列
        /// </summary>
        public const string C_MESSAGE_NOTFOUND_LANUAGE_NAME_ERROR = "Failed to acquire language information.\nCannot start-up.";

        /// <summary>
        /// 選定可能言語定義ファイル不在メッセージ
        /// </summary>
        public const string C_MESSAGE_LANUAGE_SELECT_FILE_LOAD_ERROR = "There are no selectable languages.\nCannot start - up.";

        /// <summary>
        /// パーツパラメータファイル不在メッセージ
        /// </summary>
        public const string C_MESSAGE_PARTSPARAMETER_LOAD_ERROR = "Part parameter file can not be found.\nCannot start-up.";

        /// <summary>
        /// パーツパラメータファイルフォーマット不正メッセージ
        /// </summary>
        public const string C_MESSAGE_PARTSPARAMETER_FORMAT_ERROR = "Part parameter file setting value is invalid.\nCannot start-up.";

        #endregion

        #region 図面部品種類名称

        /// <summary>
        /// MV受電設備
        /// </summary>
        public const string C_MODULE_TYPE_MV_SUPPLY = "MV Supply";

        /// <summary>
        /// コンデンサーバック
        /// </summary>
        public const string C_MODULE_TYPE_CAPACITOR_BANK = "Capacitor bank";

        /// <summary>
        /// 発電機
        /// </summary>
        public const string C_MODULE_TYPE_GENERATOR = "Generator";

        /// <summary>
        /// 引込線
        /// </summary>
        public const string C_MODULE_TYPE_CONDUCTOR = "Conductor";

        /// <summary>
        /// 開閉器
        /// </summary>
        public const string C_MODULE_TYPE_FEEDER = "Feeder";

        /// <summary>
        /// 区分装置
        /// </summary>
        public const string C_MODULE_TYPE_COUPLING = "Coupling";

        /// <summary>
        /// モータ負荷
        /// </summary>
        public const string C_MODULE_TYPE_MOTOR = "Motor";

        /// <summary>
        /// 一般負荷
        /// </summary>
        public const string C_MODULE_TYPE_GENERAL_LOAD = "General load";

        /// <summary>
        /// トランス
        /// </summary>
        public const string C_MODULE_TYPE_LV_TRANSFORMER = "LV Transformer";

        #endregion

        #region 仕様書シート項目

        /// <summary>
        /// パーツパラメータ仕様書シート 項目ID(型式名称)
        /// </summary>
        public const string C_PARTS_PARAMETER_ID_MODEL_NAME = "MODELNAME";

        /// <summary>
        ///  パーツパラメータ仕様書シート 項目ID(断面積)
        /// </summary>
        public const string C_PARTS_PARAMETER_ID_CROSS_SECTION_AREA = "CROSSSECTIONAREA";

        /// <summary>
        ///  パーツパラメータ仕様書シート 項目ID(動力出力容量)
        /// </summary>
        public const string C_PARTS_PARAMETER_ID_POWER_OUTPUT = "POWEROUTPUT";

        /// <summary>
        ///  パーツパラメータ仕様書シート 項目ID(布設方法)
        /// </summary>
        public const string C_PARTS_PARAMETER_ID_INSTALLATION_METHOD = "INSTALLATIONMETHOD";

        /// <summary>
        ///  パーツパラメータ仕様書シート 項目ID(ブスダクトサイズ)
        /// </summary>
        public const string C_PARTS_PARAMETER_ID_BUSDUCT_SIZE = "BUSDUCTSIZE";

        /// <summary>
        ///  パーツパラメータ仕様書シート 項目ID(導体サイズ)
        /// </summary>
        public const string C_PARTS_PARAMETER_ID_BUSBAR_SIZE = "BUSBARSIZE";

        /// <summary>
        ///  パーツパラメータ仕様書シート 項目ID(N線の導体サイズ)
        /// </summary>
        public const string C_PARTS_PARAMETER_ID_BUSBAR_SIZE_OF_NEUTRAL_CABLE = "BUSBARSIZEFORN";

        /// <summary>
        ///  パーツパラメータ仕様書シート 項目ID(N線断面積)
        /// </summary>
        public const string C_PARTS_PARAMETER_ID_CROSS_SECTION_AREA_OF_NEUTRAL_CABLE = "CROSSSECTIONAREAFORN";

        #endregion

        #region 回路種類

        /// <summary>
        /// 回路種類(三相4線式)
        /// </summary>
        public const string C_CIRCUITTYPE_3PN = "0";

        /// <summary>
        /// 回路種類(三相3線式)
        /// </summary>
        public const string C_CIRCUITTYPE_3P = "1";

        /// <summary>
        /// 回路種類(単相3線式)
        /// </summary>
        public const string C_CIRCUITTYPE_2P = "2";

        /// <summary>
        /// 回路種類(単相2線式)
        /// </summary>
        public const string C_CIRCUITTYPE_1PN = "3";

        /// <summary>
        /// 回路種類(三相3線+中性点、または三相4線)
        /// </summary>
        public const string C_CIRCUITTYPE_3PN3 = "4";
        #endregion

        #region 情報表示タブ

        #region 共通

        /// <summary>
        /// 定数ID(名称)
        /// </summary>
        public const string C_PARAM_ID_NAME = "NAME";

        /// <summary>
        ///　定数ID(情報フォーマット設定)
        /// </summary>
        public const string C_PARAM_ID_INFORMATION_FORMAT = "INFORMATIONFORMAT";
        #endregion

        #region 受遮断器

        /// <summary>
        /// 定数ID(名称)：受遮断器
        /// </summary>
        public const string C_BREAKER_PARAM_ID_NAME = "NAME";

        /// <summary>
        /// 定数ID(制御種類)：受遮断器
        /// </summary>
        public const string C_BREAKER_PARAM_ID_TYPE = "TYPE";

        /// <summary>
        /// 定数ID(規格種類)：受遮断器
        /// </summary>
        public const string C_BREAKER_PARAM_ID_TYPEOFSTANDARD = "TYPEOFSTANDARD";

        /// <summary>
        /// 定数ID(遮断器種類)：受遮断器
        /// </summary>
        public const string C_BREAKER_PARAM_ID_TYPEOFBREAKER = "TYPEOFBREAKER";

        /// <summary>
        /// 定数ID(漏電保護)：受遮断器
        /// </summary>
        public const string C_BREAKER_PARAM_ID_RESIDUALCURRENTPROTECTION = "RESIDUALCURRENTPROTECTION";

        /// <summary>
        /// 定数ID(選択、カスケード協調)：受遮断器
        /// </summary>
        public const string C_BREAKER_PARAM_ID_DISCRIMINATIONCASCADING = "DISCRIMINATIONCASCADING";

        /// <summary>
        /// 定数ID(トリップ リレー)：受遮断器
        /// </summary>
        public const string C_BREAKER_PARAM_ID_TRIPPINGRELAY = "TRIPPINGRELAY";

        /// <summary>
        /// 定数ID(極数)：受遮断器
        /// </summary>
        public const string C_BREAKER_PARAM_ID_NUMBEROFPOLES = "NUMBEROFPOLES";

        /// <summary>
        /// 定数ID(型式名称)：受遮断器
        /// </summary>
        public const string C_BREAKER_PARAM_ID_MODELNAME = "MODELNAME";

        /// <summary>
        /// 定数ID(系統接地方式)：受遮断器
        /// </summary>
        public const string C_BREAKER_PARAM_ID_TYPEOFSYSTEMEARTHING = "TYPEOFSYSTEMEARTHING";

        /// <summary>
        /// 定数ID(選択協調主遮断器)：受遮断器
        /// </summary>
        public const string C_BREAKER_PARAM_ID_SELECTIVE_MAIN_BREAKER = "SELECTIVEMAINBREAKER";

        /// <summary>
        /// 定数ID(カスケード協調主遮断器)：受遮断器
        /// </summary>
        public const string C_BREAKER_PARAM_ID_CASCADE_MAIN_BREAKER = "CASCADEMAINBREAKER";

        /// <summary>
        /// 定数(極数):3P4E
        /// </summary>
        public const string C_BREAKER_PARAM_VALUE_NUMBEROFPOLES_3PN = "0";

        /// <summary>
        /// 定数(極数):3P3E
        /// </summary>
        public const string C_BREAKER_PARAM_VALUE_NUMBEROFPOLES_3P = "1";

        /// <summary>
        /// 定数(極数):1P2E
        /// </summary>
        public const string C_BREAKER_PARAM_VALUE_NUMBEROFPOLES_2P = "2";

        /// <summary>
        /// 定数(極数):1P1E
        /// </summary>
        public const string C_BREAKER_PARAM_VALUE_NUMBEROFPOLES_1PN = "3";

        /// <summary>
        /// 定数(極数):4P
        /// </summary>
        public const string C_BREAKER_PARAM_VALUE_NUMBEROFPOLES_4P = "4";

        /// <summary>
        /// 定数(形式種類):ACB
        /// </summary>
        public const string C_BREAKER_PARAM_VALUE_TYPEOFBREAKER_ACB = "ACB";

        /// <summary>
        /// 定数(形式種類):MCCB
        /// </summary>
        public const string C_BREAKER_PARAM_VALUE_TYPEOFBREAKER_MCCB = "MCCB";

        /// <summary>
        /// 定数(形式種類):MCB
        /// </summary>
        public const string C_BREAKER_PARAM_VALUE_TYPEOFBREAKER_MCB = "MCB";

        /// <summary>
        /// 定数(トリップ リレー):保護装置+NV
        /// </summary>
        public const string C_BREAKER_PARAM_VALUE_TRIPPINGRELAY_WS = "WS";

        /// <summary>
        /// 定数(トリップ リレー):ACB保護装置付き：WM
        /// </summary>
        public const string C_BREAKER_PARAM_VALUE_TRIPPINGRELAY_WM = "WM";

        /// <summary>
        /// 定数(トリップ リレー):ACB保護装置付き：WB
        /// </summary>
        public const string C_BREAKER_PARAM_VALUE_TRIPPINGRELAY_WB = "WB";


        /// <summary>
        /// 定数(トリップ リレー):ACB保護装置付き：WF
        /// </summary>
        public const string C_BREAKER_PARAM_VALUE_TRIPPINGRELAY_WF = "WF";


        /// <summary>
        /// 定数(トリップ リレー):保護装置+NV-VU
        /// </summary>
        public const string C_BREAKER_PARAM_VALUE_TRIPPINGRELAY_WS_V = "WS-V";

        /// <summary>
        /// 定数(トリップ リレー):WS/W
        /// </summary>
        public const string C_BREAKER_PARAM_VALUE_TRIPPINGRELAY_W_WS = "W&WS";

        /// <summary>
        /// 定数(トリップ リレー):V-M
        /// </summary>
        public const string C_BREAKER_PARAM_VALUE_TRIPPINGRELAY_VS1 = "VS1";

        /// <summary>
        /// 定数(選択、カスケード協調):可変
        /// </summary>
        public const string C_BREAKER_PARAM_VALUE_AVAILABLEADJUSTMENT_ADJ = "0";

        /// <summary>
        /// 定数(選択、カスケード協調):固定
        /// </summary>
        public const string C_BREAKER_PARAM_VALUE_AVAILABLEADJUSTMENT_FIX = "1";

        /// <summary>
        /// 定数(選択協調主遮断器):機械式
        /// </summary>
        public const string C_BREAKER_PARAM_VALUE_BREAKER_KIND_MECHANICAL = "0";

        /// <summary>
        /// 定数(選択協調主遮断器):電子式
        /// </summary>
        public const string C_BREAKER_PARAM_VALUE_BREAKER_KIND_ELECTRONIC = "1";

        #endregion

        #region 進相コンデンサー

        /// <summary>
        /// 定数ID(名称):進相コンデンサー
        /// </summary>
        public const string C_CAPACITOR_BANK_PARAM_ID_NAME = "NAME";

        /// <summary>
        /// 定数ID(定格電圧):進相コンデンサー
        /// </summary>
        public const string C_CAPACITOR_BANK_PARAM_ID_VOLTAGE = "VOLTAGE";

        /// <summary>
        /// 定数ID(設備容量):進相コンデンサー
        /// </summary>
        public const string C_CAPACITOR_BANK_PARAM_ID_CAPACITY = "CAPACITY";

        /// <summary>
        /// 定数ID(直列リアクトル):進相コンデンサー
        /// </summary>
        public const string C_CAPACITOR_BANK_PARAM_ID_REACTOR = "REACTOR";

        #endregion

        #region 一般負荷
        /// <summary>
        /// 定数ID(名称):一般負荷
        /// </summary>
        public const string C_GENERAL_LOAD_PARAM_ID_NAME = "NAME";

        /// <summary>
        /// 定数ID(二次側電圧):一般負荷
        /// </summary>
        public const string C_GENERAL_LOAD_ID_SECONDARYVOLTAGE = "SECONDARYVOLTAGE";

        /// <summary>
        /// 定数ID(負荷電流):一般負荷
        /// </summary>
        public const string C_GENERAL_LOAD_PARAM_ID_LOADCURRENT = "LOADCURRENT";

        /// <summary>
        /// 定数ID(負荷力率):一般負荷
        /// </summary>
        public const string C_GENERAL_LOAD_PARAM_ID_POWERFACTOR = "POWERFACTOR";

        /// <summary>
        /// 定数ID(電線数および銘柄):一般負荷
        /// </summary>
        public const string C_GENERAL_LOAD_PARAM_ID_NUMBERTANDTYPEOFCONDUCTORS = "NUMBERTANDTYPEOFCONDUCTORS";

        /// <summary>
        /// 定数ID(設備容量):一般負荷
        /// </summary>
        public const string C_GENERAL_LOAD_PARAM_ID_CAPACITY = "CAPACITY";

        /// <summary>
        /// 定数ID(出力):一般負荷
        /// </summary>
        public const string C_GENERAL_LOAD_PARAM_ID_OUTPUT = "OUTPUT";

        #endregion

        #region 発電機

        /// <summary>
        /// 定数ID(名称):発電機
        /// </summary>
        public const string C_GENERATOR_PARAM_ID_NAME = "NAME";

        /// <summary>
        /// 定数ID(発電機間電圧):発電機
        /// </summary>
        public const string C_GENERATOR_PARAM_ID_VOLTAGE = "VOLTAGE";

        /// <summary>
        /// 定数ID(接続方式):発電機
        /// </summary>
        public const string C_GENERATOR_PARAM_ID_TYPEOFSYSTEMEARTHING = "TYPEOFSYSTEMEARTHING";

        /// <summary>
        /// 定数ID(出力容量):発電機
        /// </summary>
        public const string C_GENERATOR_PARAM_ID_CAPACITY = "CAPACITY";

        /// <summary>
        /// 定数ID(定格電流):発電機
        /// </summary>
        public const string C_GENERATOR_PARAM_ID_RATEDCURRENT = "RATEDCURRENT";

        /// <summary>
        /// 定数ID(過渡リアクタンス):発電機
        /// </summary>
        public const string C_GENERATOR_PARAM_ID_TRANSIENTREACTANCE = "TRANSIENTREACTANCE";

        /// <summary>
        /// 定数ID(初期過渡リアクタンス):発電機
        /// </summary>
        public const string C_GENERATOR_PARAM_ID_INITIALTRANSIENTREACTANCE = "INITIALTRANSIENTREACTANCE";

        /// <summary>
        /// 定数ID(直流分時定数):発電機
        /// </summary>
        public const string C_GENERATOR_PARAM_ID_DCTIMECONSTANT = "DCTIMECONSTANT";

        /// <summary>
        /// 定数ID(初期過渡時定数):発電機
        /// </summary>
        public const string C_GENERATOR_PARAM_ID_INITIALTRANSIENTTIMECONSTANT = "INITIALTRANSIENTTIMECONSTANT";

        /// <summary>
        /// 定数ID(固定子抵抗):発電機
        /// </summary>
        public const string C_GENERATOR_PARAM_ID_STATORRESISTANCE = "STATORRESISTANCE";

        #endregion

        #region 低圧回線

        /// <summary>
        /// 定数ID(名称):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_NAME = "NAME";

        /// <summary>
        /// 定数ID(断面積またはブスバー種類):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_TYPE = "TYPE";

        /// <summary>
        /// 定数ID(ケーブルサイズ(選定値)):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_SIZEWITHCURRENT = "SIZEWITHCURRENT";

        /// <summary>
        /// 定数ID(ケーブルサイズ・種類):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_CABLESUBPARAMETER = "CABLESUBPARAMETER";

        /// <summary>
        /// 定数ID(こう長):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_LENGTH = "LENGTH";

        /// <summary>
        /// 定数ID(相電流origin):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_RATEDCURRENT = "RATEDCURRENT";

        /// <summary>
        /// 定数ID(回線方式):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_TYPEOFSYSTEMEARTHING = "TYPEOFSYSTEMEARTHING";

        /// <summary>
        /// 定数ID(相回路数):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_NUMBEROFPOLES = "NUMBEROFPOLES";

        /// <summary>
        /// 定数ID(導体材質相):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_CONDUCTORMATERIALOFPHASE = "CONDUCTORMATERIALOFPHASE";

        /// <summary>
        /// 定数ID(導体材質N):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_CONDUCTORMATERIALOFNEUTRALCABLE = "CONDUCTORMATERIALOFN";

        /// <summary>
        /// 定数ID(導体材質PE):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_CONDUCTORMATERIALOFPE = "CONDUCTORMATERIALOFPE";

        /// <summary>
        /// 定数ID(絶縁物):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_INSULATION = "INSULATION";

        /// <summary>
        /// 定数ID(布設方法):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_INSTALLATIONMETHOD = "INSTALLATIONMETHOD";

        /// <summary>
        /// 定数ID(並べ方補正):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_HORIZONTALALIGNMENTCORRECTION = "HORIZONTALALIGNMENTCORRECTION";

        /// <summary>
        /// 定数ID(近接効果補正):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_NEIGHBORHOODEFFECTCORRECTION = "NEIGHBORHOODEFFECTCORRECTION";

        /// <summary>
        /// 定数ID(ブスダクトサイズ):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_BUSDUCTSIZE = "BUSDUCTSIZE";

        /// <summary>
        /// 定数ID(導体サイズ):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_BUSBARSIZE = "BUSBARSIZE";

        /// <summary>
        /// 定数ID(断面積):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_CROSSSECTIONAREA = "CROSSSECTIONAREA";

        /// <summary>
        /// 定数ID(導体1本あたりの芯線数):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_NUMBEROFWIRES = "NUMBEROFWIRES";

        /// <summary>
        /// 定数ID(第3高調波歪み率):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_THIRDHARMONICDISTORTION = "THIRDHARMONICDISTORTION";

        /// <summary>
        /// 定数ID(電流が流れる導体数):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_LIVECONDUCTORS = "LIVECONDUCTORS";

        /// <summary>
        /// 定数ID(設備条件):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_FACILITYCONDITION = "FACILITYCONDITION";

        /// <summary>
        /// 定数ID(設置条件1):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_INSTALLATIONCONDITION1 = "INSTALLATIONCONDITION1";

        /// <summary>
        /// 定数ID(設置条件2):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_INSTALLATIONCONDITION2 = "INSTALLATIONCONDITION2";

        /// <summary>
        /// 定数ID(設置条件3):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_PLACEMENTCONDITION1 = "PLACEMENTCONDITION1";

        /// <summary>
        /// 定数ID(設置条件4):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_PLACEMENTCONDITION2 = "PLACEMENTCONDITION2";

        /// <summary>
        /// 定数ID(周囲温度):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_AMBIENTTEMPERATURE = "AMBIENTTEMPERATURE";

        /// <summary>
        /// 定数ID(ケーブルラック布設段数):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_NUMBEROFTRAYS = "NUMBEROFTRAYS";

        /// <summary>
        /// 定数ID(ケーブルラック回路数):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_NUMBEROFCIRCUITS = "NUMBEROFCIRCUITS";

        /// <summary>
        /// 定数ID(仕様書シート項目ID):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_ITEMNUMBER = "ITEMNUMBER";

        /// <summary>
        /// 定数ID(仕様書シート参照番号):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_REFERENCENUMBER = "REFERENCENUMBER";

        /// <summary>
        /// 定数ID(仕様書シート画像名):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_IMAGENAME = "IMAGENAME";

        /// <summary>
        /// 定数ID(配線用遮断器設定値)：低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_INSTALLATIONNUMBER = "INSTALLATIONNUMBER";

        /// <summary>
        /// 定数ID(単位長さ当り相回路抵抗値):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_RESISTANCEPERMETEROFPHASECABLE = "RESISTANCEPERMETERFORPH";

        /// <summary>
        /// 定数ID(相回路抵抗値):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_RESISTANCEOFPHASECABLE = "RESISTANCEFORPH";

        /// <summary>
        /// 定数ID(単位長さ当り相回路リアクタンス値):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_REACTANCEPERMETEROFPHASECABLE = "REACTANCEPERMETERFORPH";

        /// <summary>
        /// 定数ID(相回路リアクタンス値):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_REACTANCEOFPHASECABLE = "REACTANCEFORPH";

        /// <summary>
        /// 定数ID(中性線の選定値):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_NEUTRALCABLESETTINGS = "NEUTRALLINESETTINGS";

        /// <summary>
        /// 定数ID(中性線の選定値のラベル):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_NEUTRALCABLELABEL = "NEUTRALLINELABEL";

        /// <summary>
        /// 定数ID(中性線断面積の相線断面積に対する比率):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_NEUTRALRATIOSETTINGS = "NEUTRALRATIOSETTINGS";

        /// <summary>
        /// 定数ID(中性線のケーブル種類),低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_TYPEOFNEUTRALCABLE = "TYPEFORN";

        /// <summary>
        /// 定数ID(中性線のブスバーサイズ),低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_BUSBARSIZEOFNEUTRALCABLE = "BUSBARSIZEFORN";

        /// <summary>
        /// 定数ID(中性線の断面積):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_CROSSSECTIONAREAOFNEUTRALCABLE = "CROSSSECTIONAREAFORN";

        /// <summary>
        /// 定数ID(中性線の芯線数):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_NUMBEROFWIRESOFNEUTRALCABLE = "NUMBEROFWIRESFORN";

        /// <summary>
        /// 定数ID(単位長さ当り中性線回路抵抗値):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_RESISTANCEPERMETEROFNEUTRALCABLE = "RESISTANCEPERMETERFORN";

        /// <summary>
        /// 定数ID(中性線回路抵抗値):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_RESISTANCEOFNEUTRALCABLE = "RESISTANCEFORN";

        /// <summary>
        /// 定数ID(単位長さ当り中性線回路リアクタンス値):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_REACTANCEPERMETEROFNEUTRALCABLE = "REACTANCEPERMETERFORN";

        /// <summary>
        /// 定数ID(中性線回路リアクタンス値):低圧回線
        /// </summary>
        public const string C_LV_CABLE_PARAM_ID_REACTANCEOFNEUTRALCABLE = "REACTANCEFORN";

        #endregion

        #region 電磁接触器

        /// <summary>
        /// 定数ID(名称):電磁接触器
        /// </summary>
        public const string C_MC_PARAM_ID_NAME = "NAME";

        /// <summary>
        /// 定数ID(電磁接触器):電磁接触器
        /// </summary>
        public const string C_MC_PARAM_ID_CONTACTOR = "CONTACTOR";

        #endregion

        #region モータ

        /// <summary>
        /// 定数ID(名称):モータ
        /// </summary>
        public const string C_MOTOR_PARAM_ID_NAME = "NAME";

        /// <summary>
        /// 定数ID(二次側電圧):モータ
        /// </summary>
        public const string C_MOTOR_PARAM_ID_SECONDARYVOLTAGE = "SECONDARYVOLTAGE";

        /// <summary>
        /// 定数ID(始動方式):モータ
        /// </summary>
        public const string C_MOTOR_PARAM_ID_TYPEOFSTARTING = "TYPEOFSTARTING";

        /// <summary>
        /// 定数ID(動力出力容量):モータ
        /// </summary>
        public const string C_MOTOR_PARAM_ID_POWEROUTPUT = "POWEROUTPUT";

        /// <summary>
        /// 定数ID(負荷電流):モータ
        /// </summary>
        public const string C_MOTOR_PARAM_ID_LOADCURRENT = "LOADCURRENT";

        #endregion

        #region 高圧ケーブル

        /// <summary>
        /// 定数ID(名称):高圧ケーブル
        /// </summary>
        public const string C_MV_CABLE_PARAM_ID_NAME = "NAME";

        /// <summary>
        /// 定数ID(幹線サイズ):高圧ケーブル
        /// </summary>
        public const string C_MV_CABLE_PARAM_ID_MVCABLE = "MVCABLE";

        #endregion

        #region その他の高圧機器

        /// <summary>
        /// 定数ID(名称):その他の高圧機器
        /// </summary>
        public const string C_MV_COMPONENT_PARAM_ID_NAME = "NAME";

        /// <summary>
        /// 定数ID(保護機器)：その他の高圧機器
        /// </summary>
        public const string C_MV_COMPONENT_PARAM_ID_MVPROTECTIVEDEVICE = "MVPROTECTIVEDEVICE";

        /// <summary>
        /// 定数ID(機器の種類):その他の高圧機器
        /// </summary>
        public const string C_MV_COMPONENT_PARAM_ID_TYPE = "TYPE";

        #endregion

        #region 電源用設と

        /// <summary>
        /// 定数ID(名称):電源用設として扱う高圧ケーブル
        /// </summary>
        public const string C_SOURCE_PARAM_ID_NAME = "NAME";

        /// <summary>
        /// 定数ID(電源間の電圧):電源用設として扱う高圧ケーブル
        /// </summary>
        public const string C_SOURCE_PARAM_ID_VOLTAGE = "VOLTAGE";

        /// <summary>
        /// 定数ID(三相短絡容量):電源用設として扱う高圧ケーブル
        /// </summary>
        public const string C_SOURCE_PARAM_ID_CAPACITY = "CAPACITY";

        /// <summary>
        /// 定数ID(リアクタンス/抵抗):電源用設として扱う高圧ケーブル
        /// </summary>
        public const string C_SOURCE_PARAM_ID_REACTANCERESISTANCE = "REACTANCERESISTANCE";

        /// <summary>
        /// 定数ID(百分率インピーダンス):電源用設として扱う高圧ケーブル
        /// </summary>
        public const string C_SOURCE_PARAM_ID_PERCENTZ = "PERCENTZ";

        /// <summary>
        /// 定数ID(正相抵抗):電源用設として扱う高圧ケーブル
        /// </summary>
        public const string C_SOURCE_PARAM_ID_RESISTANCECOMPONENT = "RESISTANCECOMPONENT";

        /// <summary>
        /// 定数ID(正相リアクタンス):電源用設として扱う高圧ケーブル
        /// </summary>
        public const string C_SOURCE_PARAM_ID_REACTANCECOMPONENT = "REACTANCECOMPONENT";

        #endregion

        #region 変圧器

        /// <summary>
        /// 定数ID(名称):変圧器
        /// </summary>
        public const string C_TRANSFORMER_PARAM_ID_NAME = "NAME";

        /// <summary>
        /// 定数ID(一次側電圧):変圧器
        /// </summary>
        public const string C_TRANSFORMER_PARAM_ID_PRIMARYVOLTAGE = "PRIMARYVOLTAGE";

        /// <summary>
        /// 定数ID(二次側電圧):変圧器
        /// </summary>
        public const string C_TRANSFORMER_PARAM_ID_SECONDARYVOLTAGE = "SECONDARYVOLTAGE";

        /// <summary>
        /// 定数ID(接続方式):変圧器
        /// </summary>
        public const string C_TRANSFORMER_PARAM_ID_TYPEOFSYSTEMEARTHING = "TYPEOFSYSTEMEARTHING";

        /// <summary>
        /// 定数ID(容量):変圧器
        /// </summary>
        public const string C_TRANSFORMER_PARAM_ID_CAPACITY = "CAPACITY";

        /// <summary>
        /// 定数ID(二次側定格電流):変圧器
        /// </summary>
        public const string C_TRANSFORMER_PARAM_ID_RATEDCURRENTOFSECONDARY = "RATEDCURRENTOFSECONDARY";

        /// <summary>
        /// 定数ID(百分率インピーダンス):変圧器
        /// </summary>
        public const string C_TRANSFORMER_PARAM_ID_IMPEDANCE = "IMPEDANCE";

        /// <summary>
        /// 定数ID(リアクタンス/抵抗):変圧器
        /// </summary>
        public const string C_TRANSFORMER_PARAM_ID_REACTANCERESISTANCE = "REACTANCERESISTANCE";

        /// <summary>
        /// 定数ID(磁気飽和による第1波高値):変圧器
        /// </summary>
        public const string C_TRANSFORMER_PARAM_ID_FIRSTWAVEHIGHVALUE = "FIRSTWAVEHIGHVALUE";

        /// <summary>
        /// 定数ID(各変圧器投入による突入電流の瞬時値):変圧器
        /// </summary>
        public const string C_TRANSFORMER_PARAM_ID_INRUSHCURRENTPEAKVALUE = "INRUSHCURRENTPEAKVALUE";

        /// <summary>
        /// 定数ID(一次側定格電流):変圧器
        /// </summary>
        public const string C_TRANSFORMER_PARAM_ID_RATEDCURRENTOFPRIMARY = "RATEDCURRENTOFPRIMARY";

        /// <summary>
        /// 定数ID(抵抗分):変圧器
        /// </summary>
        public const string C_TRANSFORMER_PARAM_ID_RESISTANCECOMPONENT = "RESISTANCECOMPONENT";

        /// <summary>
        /// 定数ID(リアクタンス分):変圧器
        /// </summary>
        public const string C_TRANSFORMER_PARAM_ID_REACTANCECOMPONENT = "REACTANCECOMPONENT";

        #endregion

        #region 区分装置

        /// <summary>
        /// 定数(極数):3P4E
        /// </summary>
        public const string C_COUPLING_PARAM_VALUE_NUMBEROFPOLES_3PN = "0";

        /// <summary>
        /// 定数(極数):3P3E
        /// </summary>
        public const string C_COUPLING_PARAM_VALUE_NUMBEROFPOLES_3P = "1";

        /// <summary>
        /// 定数(極数):1P2E
        /// </summary>
        public const string C_COUPLING_PARAM_VALUE_NUMBEROFPOLES_2P = "2";

        /// <summary>
        /// 定数(極数):1P1E
        /// </summary>
        public const string C_COUPLING_PARAM_VALUE_NUMBEROFPOLES_1PN = "3";

        /// <summary>
        /// 定数(極数):4P
        /// </summary>
        public const string C_COUPLING_PARAM_VALUE_NUMBEROFPOLES_4P = "4";

        /// <summary>
        /// 定数ID(名称)：区分装置
        /// </summary>
        public const string C_COUPLING_PARAM_ID_NAME = "NAME";

        /// <summary>
        /// 定数ID(制御種類)：区分装置
        /// </summary>
        public const string C_COUPLING_PARAM_ID_TYPE = "TYPE";

        /// <summary>
        /// 定数ID(規格種類)：区分装置
        /// </summary>
        public const string C_COUPLING_PARAM_ID_TYPEOFSTANDARD = "TYPEOFSTANDARD";

        /// <summary>
        /// 定数ID(遮断器種類)：区分装置
        /// </summary>
        public const string C_COUPLING_PARAM_ID_TYPEOFBREAKER = "TYPEOFBREAKER";

        /// <summary>
        /// 定数ID(極数)：区分装置
        /// </summary>
        public const string C_COUPLING_PARAM_ID_NUMBEROFPOLES = "NUMBEROFPOLES";

        /// <summary>
        /// 定数ID(漏電保護)：区分装置
        /// </summary>
        public const string C_COUPLING_PARAM_ID_RESIDUALCURRENTPROTECTION = "RESIDUALCURRENTPROTECTION";

        /// <summary>
        /// 定数ID(選択、カスケード協調)：区分装置
        /// </summary>
        public const string C_COUPLING_PARAM_ID_DISCRIMINATIONCASCADING = "DISCRIMINATIONCASCADING";

        /// <summary>
        /// 定数ID(トリップ リレー)：区分装置
        /// </summary>
        public const string C_COUPLING_PARAM_ID_TRIPPINGRELAY = "TRIPPINGRELAY";

        /// <summary>
        /// 定数ID(型式名称)：区分装置
        /// </summary>
        public const string C_COUPLING_PARAM_ID_MODELNAME = "MODELNAME";

        /// <summary>
        /// 定数ID(選択協調主遮断器)：区分装置
        /// </summary>
        public const string C_COUPLING_PARAM_ID_SELECTIVE_MAIN_BREAKER = "SELECTIVEMAINBREAKER";

        /// <summary>
        /// 定数ID(カスケード協調主遮断器)：区分装置
        /// </summary>
        public const string C_COUPLING_PARAM_ID_CASCADE_MAIN_BREAKER = "CASCADEMAINBREAKER";


        #endregion
        #region 系統接地方式

        /// <summary>
        /// 定数ID(系統接地方式)：受遮断器
        /// </summary>
        public const string C_PARAM_TYPEOFSYSTEMEARTHING_TNS = "0";

        /// <summary>
        /// 定数ID(系統接地方式)：受遮断器
        /// </summary>
        public const string C_PARAM_TYPEOFSYSTEMEARTHING_TNC = "1";

        /// <summary>
        /// 定数ID(系統接地方式)：受遮断器
        /// </summary>
        public const string C_PARAM_TYPEOFSYSTEMEARTHING_TT = "2";

        /// <summary>
        /// 定数ID(系統接地方式)：受遮断器
        /// </summary>
        public const string C_PARAM_TYPEOFSYSTEMEARTHING_IT = "3";

        /// <summary>
        /// 定数ID(接続方式)：発電機
        /// </summary>
        public const string C_PARAM_SUBID_TYPEOFSYSTEMEARTHING_TNS = "1";

        /// <summary>
        /// 定数ID(接続方式)：発電機
        /// </summary>
        public const string C_PARAM_SUBID_TYPEOFSYSTEMEARTHING_TNC = "2";

        /// <summary>
        /// 定数ID(接続方式)：発電機
        /// </summary>
        public const string C_PARAM_SUBID_TYPEOFSYSTEMEARTHING_TT = "3";

        /// <summary>
        /// 定数ID(接続方式)：発電機
        /// </summary>
        public const string C_PARAM_SUBID_TYPEOFSYSTEMEARTHING_IT = "4";

        #endregion

        #endregion

        #endregion



        /// <summary>
        /// Process-wide language code, shared by every caller because it is a static auto-property.
        /// It stays null until something assigns it. The English code is kept in two forms above:
        /// the hexadecimal string "0409" and the integer 1033 (0x0409 = 4 × 256 + 9 = 1033). A
        /// value stored here in one form compares equal to the other only after conversion.
        /// </summary>
        static public string Lcid
        {
            // No logic runs on read, so callers get whatever was last assigned, including null.
            get;
            // No validation runs on write, so any string is accepted and replaces the value for
            // the whole process.
            set;
        }

        /// <summary>
        /// データベースバージョン
        /// </summary>
        static public string DatabaseVersion { get; set; }

        /// <summary>
        /// パラメータバージョン
        /// </summary>
        static public string ParameterVersion { get; set; }

        #region インバータ関連

        #region インバータ部品パラメタ

        /// <summary>
        /// 定数ID(ACリアクトル):インバータ用変圧器
        /// </summary>
        public const string C_INVERTER_PARAM_ID_ACREACTOR = "ACREACTOR";

        /// <summary>
        /// 定数ID(DCリアクトル):インバータ用変圧器
        /// </summary>
        public const string C_INVERTER_PARAM_ID_DCREACTOR = "DCREACTOR";

        /// <summary>
        /// 定数ID(型式名称):インバータ用変圧器
        /// </summary>
        public const string C_INVERTER_PARAM_ID_MODELNAME = "MODELNAME";

        #endregion

        #region インバータケーブルパラメタ

        /// <summary>
        /// 定数ID(ケーブル種類)：gIV相当(IV相当)/XLPE+EM相当(EM相当)
        /// </summary>
        public const string C_INV_CABLE_PARAM_ID_TYPE = "TYPE";

        /// <summary>
        /// 定数ID(こう長)
        /// </summary>
        public const string C_INV_CABLE_PARAM_ID_LENGTH = "LENGTH";

        /// <summary>
        /// 定数ID(絶縁物)
        /// </summary>
        public const string C_INV_CABLE_PARAM_ID_INSULATION = "INSULATION";

        /// <summary>
        /// 定数ID(断面積)
        /// </summary>
        public const string C_INV_CABLE_PARAM_ID_CROSSSECTIONAREA = "CROSSSECTIONAREA";

        /// <summary>
        /// 定数ID(本数)
        /// </summary>
        public const string C_INV_CABLE_PARAM_ID_NUMBEROFWIRES = "NUMBEROFWIRES";

        /// <summary>
        /// 定数ID(単位長さ当りケーブル回路抵抗値)
        /// </summary>
        public const string C_INV_CABLE_PARAM_ID_RESISTANCEPERMETER = "RESISTANCEPERMETER";

        /// <summary>
        /// 定数ID(ケーブル回路抵抗値)
        /// </summary>
        public const string C_INV_CABLE_PARAM_ID_RESISTANCE = "RESISTANCE";

        /// <summary>
        /// 定数ID(単位長さ当りケーブル回路リアクタンス値)
        /// </summary>
        public const string C_INV_CABLE_PARAM_ID_REACTANCEPERMETER = "REACTANCEPERMETER";

        /// <summary>
        /// 定数ID(ケーブル回路リアクタンス値)
        /// </summary>
        public const string C_INV_CABLE_PARAM_ID_REACTANCE = "REACTANCE";
        #endregion

        #region パラメタサブID
        /// <summary>
        /// 定数ID(DCリアクトルは「有」の場合,部品パラメータのサブID)：インバータ用変圧器
        /// </summary>
        public const string C_INVERTER_PARAM_SUBID_DCREACTOR_YES_NO = "1";

        /// <summary>
        /// 定数ID(DCリアクトルは「要」のみの場合,部品パラメータのサブID)：インバータ用変圧器
        /// </summary>
        public const string C_INVERTER_PARAM_SUBID_DCREACTOR_YES_ONLY = "2";
        #endregion
        #region パラメタ設定値
        /// <summary>
        ///  ACリアクトルの情報：有の場合の設定値：インバータ用変圧器
        /// </summary>
        public const string C_INVERTER_PARAM_VALUE_ACREACTOR_YES = "1";

        /// <summary>
        /// ACリアクトルの情報：無の場合の設定値：インバータ用変圧器
        /// </summary>
        public const string C_INVERTER_PARAM_VALUE_ACREACTOR_NO = "0";

        /// <summary>
        ///  DCリアクトルの情報：有の場合の設定値：インバータ用変圧器
        /// </summary>
        public const string C_INVERTER_PARAM_VALUE_DCREACTOR_YES = "1";

        /// <summary>
        /// DCリアクトルの情報：無の場合の設定値：インバータ用変圧器
        /// </summary>
        public const string C_INVERTER_PARAM_VALUE_DCREACTOR_NO = "0";

        /// <summary>
        /// DCリアクトルの出力：インバータ用変圧器
        /// </summary>
        public static readonly decimal C_MOTOR_PARAM_VALUE_OUTPUT_DCREACTOR_YES_ONLY = 75;
        #endregion

        #region 負荷のマルチ定格の場合の設定値

        /// <summary>
        ///標準負荷(SLD)
        /// </summary>
        public const string C_INVERTER_PARAM_VALUE_MULTIPLE_RATINGS_SLD = "0";

        /// <summary>
        ///軽負荷(LD)
        /// </summary>
        public const string C_INVERTER_PARAM_VALUE_MULTIPLE_RATINGS_LD = "1";

        /// <summary>
        ///常用重負荷(ND)
        /// </summary>
        public const string C_INVERTER_PARAM_VALUE_MULTIPLE_RATINGS_ND = "2";

        /// <summary>
        ///過酷な負荷(HD)
        /// </summary>
        public const string C_INVERTER_PARAM_VALUE_MULTIPLE_RATINGS_HD = "3";

        #endregion
        #region 始動方式の場合の設定値

        /// <summary>
        ///直入
        /// </summary>
        public const string C_MOTOR_PARAM_VALUE_STARTING_TYPE_DIRECT = "0";

        /// <summary>
        ///スターデルタ
        /// </summary>
        public const string C_MOTOR_PARAM_VALUE_STARTING_TYPE_STARDELTA = "1";

        /// <summary>
        ///インバータ
        /// </summary>
        public const string C_MOTOR_PARAM_VALUE_STARTING_TYPE_INVERTER = "2";

        #endregion

        #region その他のパラメタ値

        /// <summary>
        /// 既定のサブID
        /// </summary>
        public const string C_PARAM_SUBID_DEFAULT = "1";

        /// <summary>
        /// 文字列:LOAD
        /// </summary>
        public const string C_STR_LOAD = "LOAD";

        /// <summary>
        /// 文字列:CAPA
        /// </summary>
        public const string C_STR_CAPA = "CAPA";

        /// <summary>
        /// 文字列:OUT
        /// </summary>
        public const string C_STR_OUT = "OUT";

        /// <summary>
        /// 用紙サイズ A1(幅)
        /// </summary>
        public const int C_PAPER_SIZE_A1_WIDTH = 594;

        /// <summary>
        /// 用紙サイズ A1(高さ)
        /// </summary>
        public const int C_PAPER_SIZE_A1_HEIGHT = 841;

        /// <summary>
        /// 用紙サイズ A2(幅)
        /// </summary>
        public const int C_PAPER_SIZE_A2_WIDTH = 420;

        /// <summary>
        /// 用紙サイズ A2(高さ)
        /// </summary>
        public const int C_PAPER_SIZE_A2_HEIGHT = 594;

        /// <summary>
        /// 用紙サイズ A3(幅)
        /// </summary>
        public const int C_PAPER_SIZE_A3_WIDTH = 297;

        /// <summary>
        /// 用紙サイズ A3(高さ)
        /// </summary>
        public const int C_PAPER_SIZE_A3_HEIGHT = 420;

        /// <summary>
        /// 用紙サイズ A4(幅)
        /// </summary>
        public const int C_PAPER_SIZE_A4_WIDTH = 210;

        /// <summary>
        /// 用紙サイズ A4(高さ)
        /// </summary>
        public const int C_PAPER_SIZE_A4_HEIGHT = 297;

        /// <summary>
        /// チャートの線帯表示:無効
        /// </summary>
        public const string C_CHART_PARAM_LINE_BAND_VALUE_DISABLED = "0";

        /// <summary>
        /// チャートの線帯表示:有効
        /// </summary>
        public const string C_CHART_PARAM_LINE_BAND_VALUE_ENABLED = "1";

        #endregion

        #region ケーブル布設ID
        /// <summary>
        /// 並列布設時に設定値がすべて同一である必要がある、ケーブルパラメータの項目IDのリスト
        /// </summary>
        public static readonly List<string> C_CABLE_INSTALLATION_ID_LIST = new List<string>()
        { C_LV_CABLE_PARAM_ID_INSTALLATIONMETHOD,
            C_LV_CABLE_PARAM_ID_LIVECONDUCTORS,
            C_LV_CABLE_PARAM_ID_FACILITYCONDITION,
            C_LV_CABLE_PARAM_ID_INSTALLATIONCONDITION1,
            C_LV_CABLE_PARAM_ID_INSTALLATIONCONDITION2,
            C_LV_CABLE_PARAM_ID_PLACEMENTCONDITION1,
            C_LV_CABLE_PARAM_ID_PLACEMENTCONDITION2,
            C_LV_CABLE_PARAM_ID_AMBIENTTEMPERATURE,
            C_LV_CABLE_PARAM_ID_NUMBEROFTRAYS,
            C_LV_CABLE_PARAM_ID_NUMBEROFCIRCUITS,
            C_LV_CABLE_PARAM_ID_ITEMNUMBER,
            C_LV_CABLE_PARAM_ID_REFERENCENUMBER,
            C_LV_CABLE_PARAM_ID_IMAGENAME,
            C_LV_CABLE_PARAM_ID_INSTALLATIONNUMBER };

        #endregion

        /// <summary>
        /// Cross-section areas are held as strings, so a lookup matches by exact text only. "800"
        /// matches, but "800.0" or " 800" does not. Callers should format an area with the
        /// zero-suppress format before checking it against this list. For example, 800.000m
        /// formatted with "0.####…" gives "800".
        /// </summary>
        public static readonly List<string> C_CABLE_WARN_SECTION_AREA_LIST = new List<string>()
        { "800","1000" };



        #endregion

        #region 仕様書持すの帳票要素関連
        /// <summary>
        /// 電圧降下のデフォルト値
        /// </summary>
        public static readonly decimal C_VOLTAGE_DROP_PERCENTAGE_DEFAULT = 100.000m;

        /// <summary>
        /// 電圧(100%)のデフォルト値
        /// </summary>
        public static readonly decimal C_DROP_VOLTAGE_DEFAULT = 0.000m;

        /// <summary>
        /// 並列接続時最大定格容量(kW)
        /// </summary>
        public static readonly decimal C_TOTAL_MOTOR_OUTPUT_MAX_FOR_GENERATOR_CONTRIBUTEION = 100;

        /// <summary>
        /// 発電機の定格容量に対するモータ出力比率（発電機寄与分計算条件）
        /// </summary>
        public static readonly decimal C_CAPACITY_RATIO_FOR_GENERATOR_CONTRIBUTION = 0.15m;

        /// <summary>
        /// 全元電源:定格一次電圧(最初の値)
        /// </summary>
        public static readonly decimal C_INPUT_VOLTAGE_DEFAULT = 0.000m;

        #endregion

        #region ケーブル短期許容電流計算のために最低限必要な括りのためのもの(20140305追加)
        /// <summary>
        /// 単心または集合ケーブルを定義する
        /// </summary>
        public const string C_SINGLE_CORE = "0";

        /// <summary>
        /// 多心ケーブルを定義する
        /// </summary>
        public const string C_MULTI_CORE = "1";

        /// <summary>
        /// 相回路断面積のデフォルト値
        /// </summary>
        public const int C_DEFALUT_PHASE_CABLE_TOTAL_SECTIONAL_AREA = 0;

        /// <summary>
        /// 中性導体の断面積のデフォルト値
        /// </summary>
        public const string C_DEFALUT_NEUTRAL_CABLE_SECTIONAL_AREA = "0";

        /// <summary>
        /// 中性線の芯線数の最小値
        /// </summary>
        public const int C_NEUTRAL_CABLE_MIN_WIRES_NUMBER = 1;

        /// <summary>
        /// 中性線の芯線数の最大値
        /// </summary>
        public const int C_NEUTRAL_CABLE_MAX_WIRES_NUMBER = 12;

        /// <summary>
        /// 中性線短絡電流を導出する場合に設定する芯線数
        /// </summary>
        public const string C_NEUTRAL_BUSBAR_CALC_WIRES_NUMBER = "1";
        #endregion

        #region 導体の配置のための値
        /// <summary>
        /// 並べ方：接触(フラット)
        /// </summary>
        public const string C_FLAT_TYPE_TOUCHING = "ID9002303";

        /// <summary>
        /// 導体配置の決定のための定格電流の境界値(A)
        /// </summary>
        public const float C_RATED_CURRENT_BOUNDARY = 10f;

        /// <summary>
        /// 縦配置の場合の導体高さの補正係数(無名数)
        /// </summary>
        public const float C_LOW_RATED_CURRENT_MULTIPLE = 10;

        /// <summary>
        /// 横配置の場合の導体高さの補正係数(無名数)
        /// </summary>
        public const float C_HIGH_RATED_CURRENT_MULTIPLE = 6;

        /// <summary>
        /// 値候補文字列の区切り文字
        /// </summary>
        public const char C_VALUES_CANDIDATE_SEPARATOR = '-';

        #endregion

        #region 比較演算や、代入時の文字列フォーマットのための区別
        /// <summary>
        /// ゼロサプレス
        /// </summary>
        public const string C_STRING_FORMAT_ALL_ZERO_SUPPRESS = "0.############################";

        /// <summary>
        /// 小数点以下なし
        /// </summary>
        public const string C_STRING_FORMAT_DECIMAL_POINT_ZERO_AND_ZEROSUPRESS = "0";

        /// <summary>
        /// 小数点で階段に揃えて、ゼロサプレスで3桁
        /// </summary>
        public const string C_STRING_FORMAT_DECIMAL_POINT_THIRD_AND_ZEROSUPRESS = "0.###";

        /// <summary>
        /// 小数点で階段に揃えて、ゼロ以降３桁
        /// </summary>
        public const string C_STRING_FORMAT_DECIMAL_POINT_THIRD = "F3";

        #endregion

        #region リレー部品分類種類

        /// <summary>
        /// リレー部品分類種類:MELPRO-D 1A
        /// </summary>
        public const string C_MV_COMPONENT_TYPE_MELPRO_D_1A = "MELPRO-D1";

        /// <summary>
        /// リレー部品分類種類:MELPRO-D 5A
        /// </summary>
        public const string C_MV_COMPONENT_TYPE_MELPRO_D_5A = "MELPRO-D5";

        /// <summary>
        /// リレー部品分類種類:MELPRO-S 5A
        /// </summary>
        public const string C_MV_COMPONENT_TYPE_MELPRO_S_5A = "MELPRO-S5";

        #endregion

        #region MELPRO-D 定数

        /// <summary>
        /// リレー特性 標準反限時:(1a)
        /// </summary>
        public const string C_MELPROD_CURVE_TYPE_NI01 = "NI01";

        /// <summary>
        /// リレー特性 超反限時:(1a)
        /// </summary>
        public const string C_MELPROD_CURVE_TYPE_VI01 = "VI01";

        /// <summary>
        /// リレー特性 極端反限時:(1a)
        /// </summary>
        public const string C_MELPROD_CURVE_TYPE_EI01 = "EI01";

        /// <summary>
        /// リレー特性 長反限時:(1a)
        /// </summary>
        public const string C_MELPROD_CURVE_TYPE_LI01 = "LI01";


        /// <summary>
        /// リレー特性 長反限時成形特性対応:(1a)
        /// </summary>
        public const string C_MELPROD_CURVE_TYPE_LI02 = "LI02";

        /// <summary>
        /// リレー特性 定時限:(1a)
        /// </summary>
        public const string C_MELPROD_CURVE_TYPE_DT01 = "DT01";

        /// <summary>
        /// リレー特性 標準反限時:(5a)
        /// </summary>
        public const string C_MELPROD_CURVE_TYPE_NI11 = "NI11";

        /// <summary>
        /// リレー特性 (超)極端反限時:(5a)
        /// </summary>
        public const string C_MELPROD_CURVE_TYPE_EI11 = "EI11";

        /// <summary>
        /// リレー特性 超短限(高速型):(5a)
        /// </summary>
        public const string C_MELPROD_CURVE_TYPE_EI12 = "EI12";


        /// <summary>
        /// リレー特性 標準反限時:(5b)
        /// </summary>
        public const string C_MELPROD_CURVE_TYPE_NI21 = "NI21";

        /// <summary>
        /// リレー特性 超反限時:(5b)
        /// </summary>
        public const string C_MELPROD_CURVE_TYPE_VI21 = "VI21";

        /// <summary>
        /// リレー特性 長反限時:(5b)
        /// </summary>
        public const string C_MELPROD_CURVE_TYPE_LI21 = "LI21";

        /// <summary>
        /// リレー特性 標準反限時:(5c)
        /// </summary>
        public const string C_MELPROD_CURVE_TYPE_NI31 = "NI31";

        /// <summary>
        /// リレー特性 超反限時:(5c)
        /// </summary>
        public const string C_MELPROD_CURVE_TYPE_VI31 = "VI31";
        #endregion

        #region MELPRO-S 定数
        /// <summary>
        /// リレー特性 標準反限時:(1a)
        /// </summary>
        public const string C_MELPROS_CURVE_TYPE_NI01 = "NI01";

        /// <summary>
        /// リレー特性 超反限時:(1a)
        /// </summary>
        public const string C_MELPROS_CURVE_TYPE_VI01 = "VI01";

        /// <summary>
        /// リレー特性 極端反限時:(1a)
        /// </summary>
        public const string C_MELPROS_CURVE_TYPE_EI01 = "EI01";

        /// <summary>
        /// リレー特性 長反限時:(1a)
        /// </summary>
        public const string C_MELPROS_CURVE_TYPE_LI01 = "LI01";

        /// <summary>
        /// リレー特性 定時限:(1a)
        /// </summary>
        public const string C_MELPROS_CURVE_TYPE_DT01 = "DT01";

        /// <summary>
        /// リレー特性 標準反限時:(5a)
        /// </summary>
        public const string C_MELPROS_CURVE_TYPE_NI11 = "NI11";

        /// <summary>
        /// リレー特性 (超)極端反限時:(5a)
        /// </summary>
        public const string C_MELPROS_CURVE_TYPE_EI11 = "EI11";

        /// <summary>
        /// リレー特性 超短限(高速型):(5a)
        /// </summary>
        public const string C_MELPROS_CURVE_TYPE_EI12 = "EI12";

        /// <summary>
        /// リレー特性 標準反限時:(5b)
        /// </summary>
        public const string C_MELPROS_CURVE_TYPE_NI21 = "NI21";

        /// <summary>
        /// リレー特性 超反限時:(5b)
        /// </summary>
        public const string C_MELPROS_CURVE_TYPE_VI21 = "VI21";

        /// <summary>
        /// リレー特性 長反限時:(5b)
        /// </summary>
        public const string C_MELPROS_CURVE_TYPE_LI21 = "LI21";

        /// <summary>
        /// リレー特性 MI31
        /// </summary>
        public const string C_MELPROS_CURVE_TYPE_MI31 = "MI31";

        /// <summary>
        /// リレー特性 標準反限時:(5c)
        /// </summary>
        public const string C_MELPROS_CURVE_TYPE_NI31 = "NI31";

        /// <summary>
        /// リレー特性 超反限時:(5c)
        /// </summary>
        public const string C_MELPROS_CURVE_TYPE_VI31 = "VI31";

        /// <summary>
        /// リレー特性 極端反限時:(5c)
        /// </summary>
        public const string C_MELPROS_CURVE_TYPE_EI31 = "EI31";

        #endregion

        #region 従来の方式の展開　設定の値

        /// <summary>
        /// 設定可能：1
        /// </summary>
        public const string C_SETTING_YES_VALUE = "1";

        /// <summary>
        /// 設定不可：0
        /// </summary>
        public const string C_SETTING_NO_VALUE = "0";

        #endregion

        #region 電圧降下の丸め桁数
        /// <summary>
        /// 端数の切り上げ処理を行うべき箇所の小数点第何位で切り上げを行うか
        /// </summary>
        public const int C_DROP_VOLTAGE_ROUND_DECIMALS = 3;

        /// <summary>
        /// 電圧降下割合(%)を丸める箇所の小数点第何位で切り上げを行うか
        /// </summary>
        public const int C_VOLTAGE_DROP_PERCENTAGE_ROUND_DECIMALS = 3;

        #endregion

        #region 改行コード
        /// <summary>
        /// 改行コード
        /// </summary>
        public const string C_DISP_FORMAT_NEW_LINE = "\n";
        #endregion

        #region 低圧回線選定結果の表示の書式文字列
        /// <summary>
        /// 低圧回線(相線)選定結果の表示の書式文字列
        /// </summary>
        public const string C_LV_CABLE_SELECT_RESULT_FORMAT_OF_PHASE_CABLE = "Ph {0} mm2×{1} {2}";

        /// <summary>
        /// 低圧回線(中性線)選定結果の表示の書式文字列
        /// </summary>
        public const string C_LV_CABLE_SELECT_RESULT_FORMAT_OF_NEUTRAL_CABLE = "N {0} mm2×{1} {2}";

        /// <summary>
        /// 低圧回線(中性線:導体)選定結果の表示の書式文字列
        /// </summary>
        public const string C_LV_CABLE_SELECT_RESULT_FORMAT_OF_NEUTRAL_BUSBAR = "N {0} {1}";

        /// <summary>
        /// 低圧回線(保護接地線)選定結果の表示の書式文字列
        /// </summary>
        public const string C_LV_CABLE_SELECT_RESULT_FORMAT_OF_PROTECTIVE_EARTH = "{0} {1} mm2×{2} {3}";
        #endregion

        #region その他の表示文字列、書式文字列

        /// <summary>
        /// 三相短絡電流(Ik3)の書式文字列
        /// </summary>
        public const string C_LV_CABLE_SELECT_RESULT_FORMAT_OF_SHORT_CIRCUIT = "Ik3={0}kA";

        /// <summary>
        /// 三相短絡電流(Ik3)の書式文字列
        /// </summary>
        public const string C_LV_CABLE_CALC_RESULT_FORMAT_OF_IK3 = "Ik3={0}kA";

        /// <summary>
        /// 二相短絡時流(Ik2)の書式文字列
        /// </summary>
        public const string C_LV_CABLE_CALC_RESULT_FORMAT_OF_IK2 = "Ik2={0}kA";

        /// <summary>
        /// 単相線間短絡時流(Ik1)の書式文字列
        /// </summary>
        public const string C_LV_CABLE_CALC_RESULT_FORMAT_OF_IK1 = "Ik1={0}kA";

        /// <summary>
        /// 単相対地間短絡時流(Ik1PE)の書式文字列
        /// </summary>
        public const string C_LV_CABLE_CALC_RESULT_FORMAT_OF_IK1PE = "Ik1(PE)={0}kA";

        #endregion

        #region ブスバー関連(20140313追加)
        #region ブスバー選定結果の表示の書式文字列
        /// <summary>
        /// ブスバー(相線)選定結果の表示の書式文字列
        /// </summary>
        public const string C_BUSBAR_SELECT_RESULT_FORMAT_OF_PHASE_CABLE = "Ph {0}";

        /// <summary>
        /// ブスバー(中性線)選定結果の表示の書式文字列
        /// </summary>
        public const string C_BUSBAR_SELECT_RESULT_FORMAT_OF_NEUTRAL_CABLE = "N {0} mm2×{1}";

        /// <summary>
        /// ブスバー(中性線:導体)選定結果の表示の書式文字列
        /// </summary>
        public const string C_BUSBAR_SELECT_RESULT_FORMAT_OF_NEUTRAL_BUSBAR = "N {0}";

        /// <summary>
        /// ブスバー(保護接地線)選定結果の表示の書式文字列
        /// </summary>
        public const string C_BUSBAR_SELECT_RESULT_FORMAT_OF_PROTECTIVE_EARTH = "{0} {1}";

        /// <summary>
        /// ブスバー(相線)計算結果の表示の書式文字列
        /// </summary>
        public const string C_BUSBAR_CALC_RESULT_FORMAT_OF_PHASE_CABLE = "Ph {0}";

        /// <summary>
        /// ブスバー(中性線)計算結果の表示の書式文字列
        /// </summary>
        public const string C_BUSBAR_CALC_RESULT_FORMAT_OF_NEUTRAL_CABLE = "N {0} mm2×{1}";

        /// <summary>
        /// ブスバー(中性線:導体)計算結果の表示の書式文字列
        /// </summary>
        public const string C_BUSBAR_CALC_RESULT_FORMAT_OF_NEUTRAL_BUSBAR = "N {0}";

        /// <summary>
        /// ブスバー(保護接地線)計算結果の表示の書式文字列
        /// </summary>
        public const string C_BUSBAR_CALC_RESULT_FORMAT_OF_PROTECTIVE_EARTH = "{0} {1}";
        #endregion
        #endregion

        #region ブスダクト関連(20140318追加)
        #region ブスダクト選定結果の表示の書式文字列
        /// <summary>
        /// ブスダクト(定格電流)選定結果の表示の書式文字列
        /// </summary>
        public const string C_BUSDUCT_SELECT_RESULT_FORMAT_OF_CURRENT = "{0} A";

        /// <summary>
        /// ブスダクト(相線)選定結果の表示の書式文字列
        /// </summary>
        public const string C_BUSDUCT_SELECT_RESULT_FORMAT_OF_PHASE_CABLE = "Ph {0}";

        /// <summary>
        /// ブスダクト(中性線)選定結果の表示の書式文字列
        /// </summary>
        public const string C_BUSDUCT_SELECT_RESULT_FORMAT_OF_NEUTRAL_CABLE = "N {0} mm2×{1}";

        /// <summary>
        /// ブスダクト(中性線:導体)選定結果の表示の書式文字列
        /// </summary>
        public const string C_BUSDUCT_SELECT_RESULT_FORMAT_OF_NEUTRAL_BUSBAR = "N {0}";

        /// <summary>
        /// ブスダクト(定格電流)計算結果の表示の書式文字列
        /// </summary>
        public const string C_BUSDUCT_CALC_RESULT_FORMAT_OF_CURRENT = "{0} A";

        /// <summary>
        /// ブスダクト(相線)計算結果の表示の書式文字列
        /// </summary>
        public const string C_BUSDUCT_CALC_RESULT_FORMAT_OF_PHASE_CABLE = "Ph {0}";

        /// <summary>
        /// ブスダクト(中性線)計算結果の表示の書式文字列
        /// </summary>
        public const string C_BUSDUCT_CALC_RESULT_FORMAT_OF_NEUTRAL_CABLE = "N {0} mm2×{1}";

        /// <summary>
        /// ブスダクト(中性線:導体)計算結果の表示の書式文字列
        /// </summary>
        public const string C_BUSDUCT_CALC_RESULT_FORMAT_OF_NEUTRAL_BUSBAR = "N {0}";
        #endregion
        #endregion

        #region ブレーカー

        #region ブレーカー関連の計算結果の表示の書式文字列
        /// <summary>
        /// 三相短絡電流(Ik3)の書式文字列
        /// </summary>
        public const string C_BREAKER_CALC_RESULT_FORMAT_OF_IK3 = "Ik3={0}kA";

        /// <summary>
        /// 二相短絡時流(Ik2)の書式文字列
        /// </summary>
        public const string C_BREAKER_CALC_RESULT_FORMAT_OF_IK2 = "Ik2={0}kA";

        /// <summary>
        /// 単相線間短絡時流(Ik1)の書式文字列
        /// </summary>
        public const string C_BREAKER_CALC_RESULT_FORMAT_OF_IK1 = "Ik1={0}kA";

        /// <summary>
        /// 単相対地間短絡時流(Ik1PE)の書式文字列
        /// </summary>
        public const string C_BREAKER_CALC_RESULT_FORMAT_OF_IK1PE = "Ik1(PE)={0}kA";
        #endregion
        #endregion

        #region 区分装置

        #region 区分装置関連の計算結果の表示の書式文字列
        /// <summary>
        /// 三相短絡電流(Ik3)の書式文字列
        /// </summary>
        public const string C_COUPLING_CALC_RESULT_FORMAT_OF_IK3 = "Ik3={0}kA";

        /// <summary>
        /// 二相短絡時流(Ik2)の書式文字列
        /// </summary>
        public const string C_COUPLING_CALC_RESULT_FORMAT_OF_IK2 = "Ik2={0}kA";

        /// <summary>
        /// 単相線間短絡時流(Ik1)の書式文字列
        /// </summary>
        public const string C_COUPLING_CALC_RESULT_FORMAT_OF_IK1 = "Ik1={0}kA";

        /// <summary>
        /// 単相対地間短絡時流(Ik1PE)の書式文字列
        /// </summary>
        public const string C_COUPLING_CALC_RESULT_FORMAT_OF_IK1PE = "Ik1(PE)={0}kA";
        #endregion
        #endregion

        #region インバータケーブル

        /// <summary>
        /// 入力側ケーブル選定結果の書式文字列:{0}\n{1} m\n{2}\nIk3={3}kA
        /// </summary>
        public const string C_INV_CABLE_INPUT_NO_SELECTION_RESULT_FORMAT = "{0}\n{1} m\n{2}\nIk3={3}kA";

        /// <summary>
        /// 出力側ケーブル選定結果の書式文字列:{0}\n{1} m\n{2}
        /// </summary>
        public const string C_INV_CABLE_OUTPUT_NO_SELECTION_RESULT_FORMAT = "{0}\n{1} m\n{2}";

        #endregion

        #region VCB到達用(20180520追加)
        /// <summary>
        /// 検相継電器感度選択で、最初に割り振らせるベース値
        /// </summary>
        public const string C_DEFAULT_INST_PICKUP_CURRENT = "13";

        /// <summary>
        /// 電磁接触器の機械的引き外し装置設定で利用する限時要素整定範囲(ラジオボタン)の値に関する定数
        /// </summary>
        public const int C_MECHANICAL_ADJUSTABLE_TYPE_RATED = 0;//定格引き外し電流
        /// <summary>
        /// This value and the rated value above are distinct integers, 0 and 1, chosen per the
        /// radio button. Any code that maps the selected index back to a meaning relies on them
        /// staying distinct and in this order.
        /// </summary>
        public const int C_MECHANICAL_ADJUSTABLE_TYPE_INST = 1;//瞬時要素整定範囲
        #endregion

        #region ケーブルの保護小分類(20180712)追加
        /// <summary>
        /// ケーブルパラメータの保護種類(機械的引き外し要素設定-部品小分類2)に設定する値のデフォルト値
        /// </summary>
        public const string C_MODULE_SUBTYPE_DEFAULT = "";

        /// <summary>
        /// 部品小分類２
        /// </summary>
        public const string C_MODULE_NAME_FEEDER_SUBTYPE_VERTICAL_CONDUCTOR = "Conductor-V";
        /// <summary>
        /// This is the name form of the vertical feeder sub-type. It belongs to the "Feeder" module
        /// type, like the vertical-conductor name above.
        /// </summary>
        public const string C_MODULE_NAME_FEEDER_SUBTYPE_VERTICAL = "Feeder-V";
        /// <summary>
        /// This is the name form of the long feeder sub-type, using the same "Feeder-" prefix as
        /// the vertical one.
        /// </summary>
        public const string C_MODULE_NAME_FEEDER_SUBTYPE_LONG = "Feeder-L";
        /// <summary>
        /// This is the key form of the vertical-conductor sub-type. It is upper-case with
        /// underscores, so it differs from its name form, "Conductor-V", and the two cannot be
        /// compared to each other directly.
        /// </summary>
        public const string C_MODULE_TYPE_FEEDER_SUBTYPE_VERTICAL_CONDUCTOR = "VERTICAL_CONDUCTOR";
        /// <summary>
        /// This is the key form of the vertical sub-type. It is a separate string from "Feeder-V",
        /// so code must pick the name set or the key set consistently.
        /// </summary>
        public const string C_MODULE_TYPE_FEEDER_SUBTYPE_VERTICAL = "VERTICAL";
        /// <summary>
        /// This is the key form of the long sub-type. It is kept apart from "Feeder-L" in the same
        /// way as the other key and name pairs.
        /// </summary>
        public const string C_MODULE_TYPE_FEEDER_SUBTYPE_LONG = "LONG";

        #endregion

        #region 表示機能改善
        /// <summary>
        /// 図面部品の既定の設定:図面表示タイプはデフォルトを用いる
        /// </summary>
        public const string C_SHAPE_DISPTYPE_DEFAULT = "";

        /// <summary>
        /// 図面部品の地絡ダイアログで利用するP1c,P2c,P3c(及び変圧器二次側ｎの設定:高さを2倍にしたデフォルト
        /// </summary>
        public const string C_SHAPE_DISPTYPE_DOUBLE_HEIGHT = "TYPE1";

        /// <summary>
        /// 図面部品の地絡ダイアログで利用するP1c,P2c,P3c(及び変圧器二次側ｎの設定:高さを3倍にしたデフォルト
        /// </summary>
        public const string C_SHAPE_DISPTYPE_TRIPLE_HEIGHT = "TYPE2";

        /// <summary>
        /// 図面部品の地絡ダイアログで利用するP1c,P2c,P3c(及び変圧器二次側ｎの設定:高さを4倍にしたデフォルト
        /// </summary>
        public const string C_SHAPE_DISPTYPE_FOUR_TIMES_HEIGHT = "TYPE3";
        #endregion

    }
}
