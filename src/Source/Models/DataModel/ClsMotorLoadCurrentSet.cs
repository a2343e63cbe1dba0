namespace TelroVia.Source.Models.DataModel {
    /// <summary>   Motor load current set. </summary>
    public class ClsMotorLoadCurrentSet:ClsPartConditionItems
    {
        #region Constant Variable

        /// <summary>
        /// Five cells are expected; unlike the breaker rows, none of them holds a part name.
        /// </summary>
        private const int C_CONDITION_SIZE  = 5;
        private const int C_COL_LOAD_CURRENT = 1; // 負荷電流
        private const int C_COL_START_SYSTEM = 2; // 始動 方式
        private const int C_COL_OUTPUT  = 3; // 出力
        private const int C_COL_SECONDARY_VOLT = 4; // 二次電圧

        #endregion

        #region Prop

        /// <summary>   Gets the load current. </summary>
        ///
        /// <value> The load current. </value>
        public ClsPartConditionItem LoadCurrent
        {
            get
            {
                // Null is returned when the key is missing.
                ClsPartConditionItem LcpResult;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_LOAD_CURRENT, out LcpResult);
                return LcpResult;
            }
        }

        /// <summary>   Gets the start system. </summary>
        ///
        /// <value> The start system. </value>
        public ClsPartConditionItem StartSystem
        {
            get
            {
                ClsPartConditionItem LcpResult;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_START_SYSTEM, out LcpResult);
                return LcpResult;
            }
        }

        /// <summary>   Gets the output. </summary>
        ///
        /// <value> The output. </value>
        public ClsPartConditionItem Output
        {
            get
            {
                ClsPartConditionItem LcpResult;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_OUTPUT, out LcpResult);
                return LcpResult;
            }
        }

        /// <summary>   Gets the secondary volt. </summary>
        ///
        /// <value> The secondary volt. </value>
        public ClsPartConditionItem SecondaryVolt
        {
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
        public ClsMotorLoadCurrentSet (string[] data) : base(data)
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
        ///                     {0}     モータ負荷電流設定<br />
        ///                     {1}     負荷電流<br />
        ///                     {2}     始動　方式<br />
        ///                     {3}     出力<br />
        ///                     {4}     二次電圧<br />
        ///  6260h	モータ負荷電流設定	負荷電流	始動　方式	出力	二次電圧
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
            if (false == base.CheckCondition())
            {// 何らかの引数不正が認められたのでfalseを返して終了する
                return false;
            }

            // 該当データの項目数を取得して正しく取得しているか確認する
            if (C_CONDITION_SIZE != Data.Length)
            {// 異常値検出時はfalseを返して終了する
                // Any other cell count is rejected before the cells are indexed.
                return false;
            }

            // itemの分割
            if (false == CheckConditionsIdData(Data[C_COL_LOAD_CURRENT], out strId, out strSubId))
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
            if (false == CheckConditionsIdData(Data[C_COL_START_SYSTEM], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LcpResult = new ClsPartConditionItem();
            LcpResult.ItemParam = string.Empty;
            LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            LcpResult.Id = strId;
            LcpResult.SubId = strSubId;
            // All four entries come from the row's own data, with no parameter name.
            this.mItems.Add(C_STR_CONDITIONS_KEY_START_SYSTEM, LcpResult);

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
            if (false == CheckConditionsIdData(Data[C_COL_SECONDARY_VOLT], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LcpResult = new ClsPartConditionItem();
            LcpResult.ItemParam = string.Empty;
            LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            LcpResult.Id = strId;
            LcpResult.SubId = strSubId;
            // Running the check twice on one instance throws here because the keys already exist.
            this.mItems.Add(C_STR_CONDITIONS_KEY_SECONDARY_VOLT, LcpResult);

            return true;
        }

        #endregion
    }
}
