using System;
using System.Collections.Generic;
using System.Xml.Schema;
using TelroVia;
using DevExpress.Diagram.Core.Shapes;
using System.Xml.Serialization;

using System.Windows.Forms;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// パーツ情報：条件項目格納用クラス
    /// </summary>
    public class ClsPartConditionItem
    {
        /// <summary>
        /// エレメント設定可能パラメータ名
        /// </summary>
        public string ItemParam { get; set; }
        /// <summary>
        /// パラメータ項目タイプ
        /// </summary>
        public E_PARAM_ITEM_TYPE ItemType { get; set; }
        /// <summary>
        /// パーツID
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// パーツサブID
        /// </summary>
        public string SubId { get; set; }
    }

    /// <summary>
    /// パーツ情報条件項目情報基底クラス
    /// </summary>
    public class ClsPartConditionItems
    {
        /// <summary>
        /// パーツIDが持つ値の最小値
        /// </summary>
        const int C_ID_VAL_MIN = 0;
        /// <summary>
        /// パーツIDが持つ値の最大値
        /// </summary>
        const int C_ID_VAL_MAX = 999;
        /// <summary>
        /// パーツサブIDが持つ値の最小値
        /// </summary>
        const int C_SUB_ID_VAL_MIN = 0;
        /// <summary>
        /// パーツサブIDが持つ値の最大値
        /// </summary>
        const int C_SUB_ID_VAL_MAX = 999;
        /// <summary>
        /// 列番号定義：パーツID
        /// </summary>
        const int C_COLNUM_ID = 0;
        /// <summary>
        /// 列番号定義：パーツサブID
        /// </summary>
        const int C_COLNUM_SUBID = 1;
        #region "設定値形式: キーワード定義"
        /// <summary>
        /// キーワード：表示項目 連結ループ
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_DISP_ITEM = "DISP_ITEM";

        #region "入力厂"
        /// <summary>
        /// キーワード：一次電圧①
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_PRIMARY_VOLT = "PRIMARY_VOLT";
        /// <summary>
        /// キーワード：一次電圧②
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_PRIMARY_VOLT2 = "PRIMARY_VOLT2";
        /// <summary>
        /// キーワード：インピーダンス
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_IMPEDANCE = "IMPEDANCE";
        /// <summary>
        /// キーワード：ショートカパシタ
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_SHORT_CAPA = "SHORT_CAPA";
        /// <summary>
        /// キーワード：リアクタンス
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_REACTANCE = "REACTANCE";
        /// <summary>
        /// キーワード：抵抗値
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_RESISTANCECOMPONENT = "RESISTANCECOMPONENT";
        /// <summary>
        /// キーワード：リアクタンス値
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_REACTANCECOMPONENT = "REACTANCECOMPONENT";
        /// <summary>
        /// キーワード：二次側電圧
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_SECONDARY_SIDE_VOLT = "SECONDARY_SIDE_VOLT";
        /// <summary>
        /// キーワード：トランスキャパシタ
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_TRANS_CAPA = "TRANS_CAPA";
        /// <summary>
        /// キーワード：二次電圧
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_SECONDARY_VOLT = "SECONDARY_VOLT";
        /// <summary>
        /// キーワード：ピーク値
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_PEAK_VAL = "PEAK_VAL";
        /// <summary>
        /// キーワード：最初波高値
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_FIRST_WAVE = "FIRST_WAVE";
        /// <summary>
        /// キーワード：負荷電流①
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_LOAD_CURRENT = "LOAD_CURRENT";
        /// <summary>
        /// キーワード：負荷電流②
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_LOAD_CURRNT2 = "LOAD_CURRENT2";
        /// <summary>
        /// キーワード：二次側電流
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_SECONDARY_CURRENT = "SECONDARY_CURRENT";
        /// <summary>
        /// キーワード：一次側電流
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_PRIMARY_CURRENT = "PRIMARY_CURRENT";
        /// <summary>
        /// キーワード：電動機始動方式
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_START_SYSTEM = "START_SYSTEM";
        /// <summary>
        /// キーワード：出力
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_OUTPUT = "OUTPUT";
        /// <summary>
        /// キーワード：キャパシティ
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_CAPA = "CAPA";
        /// <summary>
        /// キーワード：定格電力
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_POWER_RATE = "POWER_RATE";
        /// <summary>
        /// キーワード：回路方式
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_CIRCUIT_SYSTEM = "CIRCUIT_SYSTEM";
        /// <summary>
        /// キーワード：電線本数
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_NUMBER_OF_WIRES = "NUMBER_OF_WIRES";
        /// <summary>
        /// キーワード：ケーブル長さ
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_CABLE_LENGTH = "CABLE_LENGTH";
        /// <summary>
        /// キーワード：抵抗値
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_RESISTANCE = "RESISTANCE";
        /// <summary>
        /// キーワード：単位長さ抵抗値
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_RESISTANCE_BY_LENGTH = "RESISTANCE_BY_LENGTH";
        /// <summary>
        /// キーワード：リアクタンス値
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_CABLE_REACTANCE = "REACTANCE";
        /// <summary>
        /// キーワード：単位長さリアクタンス値
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_REACTANCE_BY_LENGTH = "REACTANCE_BY_LENGTH";
        /// <summary>
        /// キーワード：断面積
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_CROSS_SECTION_AREA = "CROSS_SECTION_AREA";
        #endregion

        #region "入力厄"
        /// <summary>
        /// キーワード：表示項目 ダイヤログ連結参照
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_DIALOG = "DIALOG";
        /// <summary>
        /// キーワード：データベース連結参照
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_DATABASE = "DATABASE";
        /// <summary>
        ///　キーワード：図形ID
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_SHAPEID = "SHAPEID";
        /// <summary>
        /// キーワード：電源極数
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_POLES = "POLES";
        /// <summary>
        /// キーワード：項目変更
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_ITEM_CHANGE = "ITEM_CHANGE";
        /// <summary>
        /// キーワード：パーツ情報
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_PART_INFO = "PART_INFO";
        /// <summary>
        /// キーワード：仕様
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_FORMAT = "FORMAT";
        /// <summary>
        /// キーワード：パラメータデータ
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_PARAMETER_DATA = "PARAMETER_DATA";
        /// <summary>
        /// キーワード：定格電流
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_RATED_CURRENT = "RATED_CURRENT";
        /// <summary>
        /// キーワード：電圧
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_VOLTAGE = "VOLTAGE";
        /// <summary>
        /// キーワード：固定子抵抗
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_STATOR_RESISTANCE = "STATOR_RESISTANCE";
        /// <summary>
        /// キーワード：始動冲撃リアクタンス
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_INITIAL_TRANSIENT_REACTANCE = "INITIAL_TRANSIENT_REACTANCE";
        /// <summary>
        /// キーワード：直流分減衰時金
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_DC_TIME_CONSTANT = "DC_TIME_CONSTANT";
        /// <summary>
        /// キーワード：電源系統接地
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_BREAKER_SYSTEM_EARTHNG = "BREAKER_SYSTEM_EARTHNG";
        /// <summary>
        /// キーワード：ケーブル系統接地
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_CABLE_SYSTEM_EARTHNG = "CABLE_SYSTEM_EARTHNG";
        /// <summary>
        /// キーワード：更新項目リストキー
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_REFRESH_ITEM = "REFRESH_ITEM";
        /// <summary>
        /// キーワード：パーツ種別
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_TARGET_PARTS_TYPE = "TARGET_PARTS_TYPE";
        #endregion

        #region "出力値形式 定数定義"

        /// <summary>
        /// データベース更新用
        /// </summary>
        protected const string C_STR_REFRESH = "REFRESH";
        /// <summary>
        /// 初期値算出処理
        /// </summary>
        protected const string C_STR_INITIAL = "INITIAL";
        /// <summary>
        /// DB情報選択
        /// </summary>
        protected const string C_STR_SELECT = "SELECT";
        /// <summary>
        /// 演算処理
        /// </summary>
        protected const string C_STR_CALC = "CALC";

        /// <summary>
        /// 電圧降下計算式
        /// </summary>
        protected const string C_STR_VOLTAGE_DROP_CALC = "VOLTAGEDROPCALC";

        /// <summary>
        /// 型式
        /// </summary>
        protected const string C_STR_MODEL = "MODEL";
        /// <summary>
        /// 定格電流
        /// </summary>
        protected const string C_STR_CURRENT = "CURRENT";
        /// <summary>
        /// 周波数
        /// </summary>
        protected const string C_STR_FREQUENCY = "FREQUENCY";
        /// <summary>
        /// 断面積
        /// </summary>
        protected const string C_STR_SECTIONALAREA = "SECTIONALAREA";
        /// <summary>
        /// 整定値
        /// </summary>
        protected const string C_STR_RELAY = "RELAY";
        /// <summary>
        ///　IK3カラム
        /// </summary>
        protected const string C_STR_IK3 = "IK3";
        /// <summary>
        ///　IK1カラム
        /// </summary>
        protected const string C_STR_IK1 = "IK1";
        /// <summary>
        /// IK1PEカラム
        /// </summary>
        protected const string C_STR_IK1PE = "IK1PE";
        /// <summary>
        /// 電圧降下
        /// </summary>
        protected const string C_STR_VOLTAGEDROP = "VOLTAGEDROP";
        /// <summary>
        /// 電圧降下パーセンテージ
        /// </summary>
        protected const string C_STR_VOLTAGEDROPPERCENTAGE = "VOLTAGEDROPPERCENTAGE";

        /// <summary>
        /// 訪電機器
        /// </summary>
        protected const string C_STR_LOAD = "LOAD";
        /// <summary>
        /// 電力用コンデンサ
        /// </summary>
        protected const string C_STR_CAPA = "CAPA";
        /// <summary>
        /// ジグザグトランス(ライン端子仕様)
        /// </summary>
        protected const string C_STR_OUT = "OUT";

        /// <summary>
        ///変圧器
        /// </summary>
        protected const string C_STR_TRANSFORMER = "TRANSFORMER";
        /// <summary>
        ///　一般負荷
        /// </summary>
        protected const string C_STR_GENERAL_LOAD = "GENERAL_LOAD";
        /// <summary>
        /// 電動機
        /// </summary>
        protected const string C_STR_MOTOR = "MOTOR";

        /// <summary>
        /// ブレーカ
        /// </summary>
        protected const string C_STR_BREAKER = "BREAKER";

        /// <summary>
        /// 特高用電力ケーブル
        /// </summary>
        protected const string C_STR_CABLE = "CABLE";
        /// <summary>
        /// 低圧用電力ケーブル
        /// </summary>
        protected const string C_STR_LV_CABLE = "LV_CABLE";

        /// <summary>
        /// コンデンサバンク
        /// </summary>
        protected const string C_STR_CAPACITOR_BANK = "CAPACITOR_BANK";

        /// <summary>
        /// 発電機
        /// </summary>
        protected const string C_STR_GENERATOR = "GENERATOR";

        /// <summary>
        /// インバーター
        /// </summary>
        protected const string C_STR_INVERTER = "INVERTER";

        /// <summary>
        ///　AC リアクトルキー
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_AC_REACTOR = "AC_REACTOR";

        /// <summary>
        ///　DC リアクトルキー
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_DC_REACTOR = "DC_REACTOR";

        /// <summary>
        ///　インバーター型式
        /// </summary>
        protected const string C_STR_CONDITIONS_KEY_INVERTER_MODEL = "INVERTER_MODEL";
        #endregion
        #endregion
        #region "可変データ 定数定義"
        /// <summary>
        /// カンマ区切り用
        /// </summary>
        protected const char C_COMMA = ',';
        #endregion //#可変データ 定数定義

        /// <summary>
        /// 条件項目リスト
        /// </summary>
        public string[] Data { get; set; }

        /// <summary>
        /// 条件項目
        /// </summary>
        public Dictionary<string, ClsPartConditionItem> Items
        {
            // Items is never filled here; derived condition classes are expected to populate
            // mItems while parsing Data, and the setter replaces the whole dictionary rather than
            // merging.
            get { return mItems; }
            set { mItems = value; }
        }
        /// <summary>
        /// 条件項目
        /// </summary>
        protected Dictionary<string, ClsPartConditionItem> mItems = new Dictionary<string, ClsPartConditionItem>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">条件項目リスト</param>
        public ClsPartConditionItems(string[] data)
        {
            // The array is kept as given, not copied, so later changes by the caller show through
            // Data; a null array is accepted here and only rejected by CheckCondition.
            Data = data;
        }
        /// <summary>
        /// 条件項目リストの設定値形式をチェックする。
        /// </summary>
        /// <returns>成否(true:成功、false:失敗)</returns>
        public virtual bool CheckCondition()
        {
            // The base rule only requires at least one entry; derived classes override this to
            // check the keyword layout, and null and empty are treated alike as failure.
            if (this.Data == null || this.Data.Length == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 連結参照用チェック処理
        /// </summary>
        /// <param name="checkData">チェック対象</param>
        /// <param name="id">IDパーツID出力用</param>
        /// <param name="subid">IDパーツサブID出力用</param>
        /// <returns>チェック結果</returns>
        protected bool CheckConditionsIdData(string checkData, out string id, out string subid)
        {
            // Both outputs start empty so a caller that ignores the false return never sees values
            // left over from a partial parse.
            id = string.Empty;
            subid = string.Empty;
            // checkData must not be null. A value such as "ab,3" splits into two fields; anything
            // with one field or with three or more commas fails the length test below.
            string[] arr = checkData.Split(C_COMMA);
            // Exactly two fields are required, since the sub ID column is the last one and its
            // index plus one is the field count.
            if (C_COLNUM_SUBID + 1 != arr.Length)
            {
                return false;
            }
            //IDパーツID記憶
            if (string.IsNullOrEmpty(arr[C_COLNUM_ID]))
            {
                return false;
            }
            // The ID is upper-cased so comparisons elsewhere are case-insensitive in effect, "ab"
            // and "AB" giving the same key; the sub ID is kept exactly as written.
            id = arr[C_COLNUM_ID].ToUpper();
            //IDパーツサブIDチェック
            if (!CheckSubId(arr[C_COLNUM_SUBID]))
            {
                return false;
            }
            //IDパーツサブID
            subid = arr[C_COLNUM_SUBID];
            // Both outputs are set only on success; on any failure the caller may still see the
            // upper-cased ID but an empty sub ID.
            return true;
        }

        /// <summary>
        /// パーツサブIDチェック
        /// </summary>
        /// <param name="partId">チェックしたいパーツサブIDの値</param>
        /// <returns>チェック結果</returns>
        private bool CheckSubId(string partId)
        {
            if (string.IsNullOrEmpty(partId))
            {
                return false;
            }

            //無符号整数かチェック
            int tmpPartId;
            // int.TryParse also accepts a leading sign and surrounding spaces, so " 7" and "+7"
            // pass; a negative value is then caught by the range test.
            if (!int.TryParse(partId, out tmpPartId))
            {
                return false;
            }

            // The accepted range is 0 to 999 inclusive, so "999" passes and "1000" or "-1" fail.
            if (tmpPartId < C_SUB_ID_VAL_MIN
                || C_SUB_ID_VAL_MAX < tmpPartId)
            {
                return false;
            }

            return true;
        }
    }
}
