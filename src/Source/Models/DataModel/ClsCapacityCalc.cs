namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    ///   Capacity calculation class for a DB item<br />
    ///   <br />
    ///   [定義]<br />
    ///   該当文書：N/A<br />
    ///   位置情報：N/A<br />
    ///   <br />
    ///   ここに使用する定数は[references.json]の内容を参照。<br />
    ///   <br />
    ///   以下はJSONメモ用<br />
    ///   <br />
    ///   "CAPACITYCALC": "保護装置／動作特性;負荷電流;定格(kVA);出力(kVA);二次電圧;対象部品;遮断器;極数"<br />
    /// </summary>
    /// <remarks>
    ///   Revision History：N/A<br />
    ///   <br />
    /// </remarks>
    public class ClsCapacityCalc: ClsPartConditionItems
    {
        #region Constant Variable

        /// <summary>
        /// Exactly seven cells are required; index 0 is not read.
        /// </summary>
        private const int C_CONDITION_SIZE = 7;
        // 각 항목위치
        private const int C_COL_CURRENT            = 1; // 対象部品の電流
        private const int C_COL_OUTPUT              = 2; // 出力(kVA)
        private const int C_COL_POWER_FACTOR     = 3; // 遅れ力率
        private const int C_COL_SECONDARY_VOLTAGE = 4; // 二次電圧
        private const int C_COL_PARTS_NAME1      = 5; // 対象部品1
        /// <summary>
        /// Despite its name, this column holds the breaker poles and is stored under the poles key.
        /// </summary>
        private const int C_COL_CIRCUIT_TYPE    = 6; // 遮断器の極数

        #endregion

        #region Prop

        /// <summary>   Gets the load current. </summary>
        ///
        /// <value> The load current. </value>
        public ClsPartConditionItem LoadCurrent {
            // Without an initializer, TryGetValue still sets the out value to null on a miss.
            get
            {
                ClsPartConditionItem LcpResult;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_LOAD_CURRENT, out LcpResult);
                return LcpResult;
            }
        }

        /// <summary>   Gets the output. </summary>
        ///
        /// <value> The output. </value>
        public ClsPartConditionItem Output {
            get
            {
                ClsPartConditionItem LcpResult;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_OUTPUT, out LcpResult);
                return LcpResult;
            }
        }

        /// <summary>   Gets the power rate. </summary>
        ///
        /// <value> The power rate. </value>
        public ClsPartConditionItem PowerRate {
            get
            {
                ClsPartConditionItem LcpResult;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_POWER_RATE, out LcpResult);
                return LcpResult;
            }
        }

        /// <summary>   Gets the poles. </summary>
        ///
        /// <value> The poles. </value>
        public ClsPartConditionItem Poles {
            get
            {
                ClsPartConditionItem LcpResult;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_POLES, out LcpResult);
                return LcpResult;
            }
        }

        /// <summary>   Gets the secondary volt. </summary>
        ///
        /// <value> The secondary volt. </value>
        public ClsPartConditionItem SecondaryVolt {
            get
            {
                ClsPartConditionItem LcpResult;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_SECONDARY_VOLT, out LcpResult);
                return LcpResult;
            }
        }

        #endregion

        #region Method

        /// <summary>   Initializes a new instance. </summary>
        ///
        /// <param name="data"> The row data.  </param>
        public ClsCapacityCalc(string[] data) : base(data)
        {
        }

        /// <summary>
        ///   Check condition as this data.<br />
        ///   <br />
        ///   [機能説明]<br />
        ///   コンストラクタで設定したデータから規定の条件を作成する。<br />
        ///   <br />
        ///   [入力値]<br />
        ///   入力値のデータ一覧は以下。<br />
        /// </summary>
        /// <remarks>
        ///     {0}   対象部品の電流<br />
        ///     {1}   出力(kVA)<br />
        ///     {2}   遅れ力率<br />
        ///     {3}   二次電圧<br />
        ///     {4}   対象部品1<br />
        ///     {5}   遮断器<br />
        ///     {6}   極数<br />
        /// </remarks>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public override bool CheckCondition()
        {
            // 処理結果用
            ClsPartConditionItem LcpResult = null;
            // ID情報
            string strId = null;
            // SubID情報
            string strSubId = null;

            // A base failure ends the check before any cell is indexed.
            if (false == base.CheckCondition()) {// 何らかの異常が認められたのでfalseを返して終了する
                return false;
            }

            // 該当データの項目数を取得して正しく取得しているか確認する
            if (C_CONDITION_SIZE != Data.Length) {// 異常値検出時はfalseを返して終了する
                // A row of any other length is rejected, so the fixed indexes below cannot run
                // past the array.
                return false;
            }

            // itemの分割
            if (false == CheckConditionsIdData(Data[C_COL_CURRENT], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LcpResult = new ClsPartConditionItem();
            LcpResult.ItemParam = string.Empty;
            LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            LcpResult.Id = strId;
            LcpResult.SubId = strSubId;
            this.mItems.Add(C_STR_CONDITIONS_KEY_LOAD_CURRENT, LcpResult);

            // itemの分割
            if (false == CheckConditionsIdData(Data[C_COL_OUTPUT], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LcpResult = new ClsPartConditionItem();
            LcpResult.ItemParam = string.Empty;
            LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            LcpResult.Id = strId;
            LcpResult.SubId = strSubId;
            this.mItems.Add(C_STR_CONDITIONS_KEY_OUTPUT, LcpResult);

            // itemの分割
            if (false == CheckConditionsIdData(Data[C_COL_POWER_FACTOR], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LcpResult = new ClsPartConditionItem();
            LcpResult.ItemParam = string.Empty;
            LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            LcpResult.Id = strId;
            LcpResult.SubId = strSubId;
            // The power-factor column is stored under the power-rate key, which the PowerRate
            // getter reads.
            this.mItems.Add(C_STR_CONDITIONS_KEY_POWER_RATE, LcpResult);

            // Parts名称確認
            if (C_STR_BREAKER != Data[C_COL_PARTS_NAME1])
            {
                return false;
            }
            // itemの分割
            if (false == CheckConditionsIdData(Data[C_COL_CIRCUIT_TYPE], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LcpResult = new ClsPartConditionItem();
            // Only the poles entry refers to the breaker's parameter data.
            LcpResult.ItemParam = C_STR_BREAKER;
            LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            LcpResult.Id = strId;
            LcpResult.SubId = strSubId;
            this.mItems.Add(C_STR_CONDITIONS_KEY_POLES, LcpResult);

            // itemの分割
            if (false == CheckConditionsIdData(Data[C_COL_SECONDARY_VOLTAGE], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LcpResult = new ClsPartConditionItem();
            LcpResult.ItemParam = string.Empty;
            LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            LcpResult.Id = strId;
            LcpResult.SubId = strSubId;
            // Add throws if CheckCondition is run twice on one instance.
            this.mItems.Add(C_STR_CONDITIONS_KEY_SECONDARY_VOLT, LcpResult);

            return true;
        }

        #endregion
    }
}
