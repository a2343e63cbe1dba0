namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    ///   Load current calculation class for a DB item<br />
    ///   <br />
    ///   [定義]<br />
    ///   該当文書：<br />
    ///   位置情報：<br />
    ///   <br />
    ///   ここに使用する定数は[references.json]の内容を参照。<br />
    ///   <br />
    ///   以下はJSONメモ用<br />
    ///   <br />
    ///   "LOADCURRENTCALC": "保護装置／動作特性;コンデンサ;力率出力(kVA);出力(kVA);二次電圧;対象部品;遮断器;極数"<br />
    /// </summary>
    /// <remarks>
    ///   Revision History：<br />
    ///   <br />
    /// </remarks>
    public class ClsLoadCurrentCalc:ClsPartConditionItems
    {
        #region Constant Variable

        /// <summary>
        /// Seven cells are expected; index 0 is ignored, and the row holds no load-current cell
        /// because load current is the value computed from it.
        /// </summary>
        private const int C_CONDITION_SIZE = 7;
        private const int C_COL_CAPA = 1;
        private const int C_COL_OUTPUT = 2;
        private const int C_COL_POWER_RATE = 3;
        private const int C_COL_SECONDARY_VOLT = 4;
        private const int C_COL_PARTS_NAME1 = 5;
        private const int C_COL_POLES = 6;

        #endregion

        #region Prop

        /// <summary>   Gets the capa value. </summary>
        ///
        /// <value> The capa value. </value>
        public ClsPartConditionItem Capa {
            get
            {
                ClsPartConditionItem LhsResult = null;
                // Null is returned when the entry is missing.
                this.mItems.TryGetValue("CAPA", out LhsResult);
                return LhsResult;
            }
        }

        /// <summary>   Gets the output. </summary>
        ///
        /// <value> The output. </value>
        public ClsPartConditionItem Output {
            get
            {
                ClsPartConditionItem LhsResult = null;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_OUTPUT, out LhsResult);
                return LhsResult;
            }
        }

        /// <summary>   Gets the power rate. </summary>
        ///
        /// <value> The power rate. </value>
        public ClsPartConditionItem PowerRate {
            get
            {
                ClsPartConditionItem LhsResult = null;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_POWER_RATE, out LhsResult);
                return LhsResult;
            }
        }

        /// <summary>   Gets the poles. </summary>
        ///
        /// <value> The poles. </value>
        public ClsPartConditionItem Poles {
            get
            {
                ClsPartConditionItem LhsResult = null;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_POLES, out LhsResult);
                return LhsResult;
            }
        }

        /// <summary>   Gets the secondary volt. </summary>
        ///
        /// <value> The secondary volt. </value>
        public ClsPartConditionItem SecondaryVolt {
            get
            {
                ClsPartConditionItem LhsResult = null;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_SECONDARY_VOLT, out LhsResult);
                return LhsResult;
            }
        }

        #endregion

        #region Method

        /// <summary>   Constructor. </summary>
        ///
        /// <param name="data"> The row data. </param>
        public ClsLoadCurrentCalc(string[] data) : base(data)
        { }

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
        ///                     {0}     負荷電流計算<br />
        ///                     {1}     コンデンサ<br />
        ///                     {2}     力率出力(kVA)<br />
        ///                     {3}     出力(kVA)<br />
        ///                     {4}     二次電圧<br />
        ///                     {5}     対象部品<br />
        ///                     {6}     遮断器<br />
        ///                     {7}     極数<br />
        /// </remarks>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public override bool CheckCondition()
        {
            // 処理結果用
            ClsPartConditionItem LpcResult = null;
            // ID情報
            string strId = null;
            // SubID情報
            string strSubId = null;

            // A base failure ends the check before any cell is indexed.
            if (false == base.CheckCondition()) {// 何らかの引数不正が認められたのでfalseを返して終了する
                return false;
            }

            // 該当データの項目数を取得して正しく取得しているか確認する
            if (C_CONDITION_SIZE != Data.Length)
            {// 異常値検出時はfalseを返して終了する
                // Any other cell count is rejected before the fixed indexes are used.
                return false;
            }

            // itemの分割
            if (false == CheckConditionsIdData(Data[C_COL_CAPA], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LpcResult = new ClsPartConditionItem();
            LpcResult.ItemParam = string.Empty;
            LpcResult.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            LpcResult.Id = strId;
            LpcResult.SubId = strSubId;
            // The literal key "CAPA" must stay the same as the one in the Capa getter.
            this.mItems.Add("CAPA", LpcResult);

            // itemの分割
            if (false == CheckConditionsIdData(Data[C_COL_OUTPUT], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LpcResult = new ClsPartConditionItem();
            LpcResult.ItemParam = string.Empty;
            LpcResult.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            LpcResult.Id = strId;
            LpcResult.SubId = strSubId;
            this.mItems.Add(C_STR_CONDITIONS_KEY_OUTPUT, LpcResult);

            // itemの分割
            if (false == CheckConditionsIdData(Data[C_COL_POWER_RATE], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LpcResult = new ClsPartConditionItem();
            LpcResult.ItemParam = string.Empty;
            LpcResult.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            LpcResult.Id = strId;
            LpcResult.SubId = strSubId;
            this.mItems.Add(C_STR_CONDITIONS_KEY_POWER_RATE, LpcResult);

            // Parts名称確認
            if (C_STR_BREAKER != Data[C_COL_PARTS_NAME1])
            {
                return false;
            }
            // itemの分割
            if (false == CheckConditionsIdData(Data[C_COL_POLES], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LpcResult = new ClsPartConditionItem();
            // The poles entry is the only one resolved against the breaker's parameter data.
            LpcResult.ItemParam = C_STR_BREAKER;
            LpcResult.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            LpcResult.Id = strId;
            LpcResult.SubId = strSubId;
            this.mItems.Add(C_STR_CONDITIONS_KEY_POLES, LpcResult);

            // itemの分割
            if (false == CheckConditionsIdData(Data[C_COL_SECONDARY_VOLT], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LpcResult = new ClsPartConditionItem();
            LpcResult.ItemParam = string.Empty;
            LpcResult.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            LpcResult.Id = strId;
            LpcResult.SubId = strSubId;
            // A repeated call throws on Add because of the duplicate keys.
            this.mItems.Add(C_STR_CONDITIONS_KEY_SECONDARY_VOLT, LpcResult);

            return true;
        }

        #endregion
    }
}
