namespace TelroVia.Source.Models.DataModel {
    /// <summary>   1次電圧機器二次定格電流チェック. </summary>
    public class ClsSecondaryCurrentChk:ClsPartConditionItems
    {
        #region Constant Variable

        /// <summary>   数量項目定義(※引数チェック用の最低数判定）. </summary>
        private const int C_CONDITION_SIZE = 11;

        /// <summary>   列定義、対象部品(一般負荷). </summary>
        private const int C_COL_PARTS_NAME = 1;
        /// <summary>   列定義、負荷電流(一般負荷). </summary>
        private const int C_COL_LAOD_CURRENT = 2;
        /// <summary>   列定義、対象部品(モータ). </summary>
        private const int C_COL_PARTS_NAME2 = 3;
        /// <summary>   列定義、負荷電流(モータ). </summary>
        private const int C_COL_LAOD_CURRENT2 = 4;
        /// <summary>   列定義、対象部品(変圧器). </summary>
        private const int C_COL_PARTS_NAME3 = 5;
        /// <summary>   列定義、負荷電流(変圧器). </summary>
        private const int C_COL_LAOD_CURRENT3 = 6;
        /// <summary>   列定義、一次電圧(変圧器). </summary>
        private const int C_COL_PRIMARY_VOLTAGE = 7;
        /// <summary>   列定義、二次電圧(変圧器). </summary>
        private const int C_COL_SECONDARY_VOLTAGE = 8;
        /// <summary>   列定義、対象部品(発電機). </summary>
        private const int C_COL_PARTS_NAME4 = 9;
        /// <summary>   列定義、定格(発電機). </summary>
        private const int C_COL_RATED_CURRENT = 10;

        #endregion

        #region Prop

        /// <summary>   Gets the load current. </summary>
        ///
        /// <value> The load current. </value>
        public ClsPartConditionItem LoadCurrent
        {
            get
            {
                ClsPartConditionItem LcpResult;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_LOAD_CURRENT, out LcpResult);
                return LcpResult;
            }
        }

        /// <summary>   Gets the load current 2. </summary>
        ///
        /// <value> The load current 2. </value>
        public ClsPartConditionItem LoadCurrent2
        {
            get
            {
                ClsPartConditionItem LcpResult;
                // The key constant is spelled CURRNT2, and the add call uses the same spelling.
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_LOAD_CURRNT2, out LcpResult);
                return LcpResult;
            }
        }

        /// <summary>   Gets the secondary current. </summary>
        ///
        /// <value> The secondary current. </value>
        public ClsPartConditionItem SecondaryCurrent
        {
            get
            {
                ClsPartConditionItem LcpResult;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_SECONDARY_CURRENT, out LcpResult);
                return LcpResult;
            }
        }

        /// <summary>   Gets the primary voltage. </summary>
        ///
        /// <value> The primary voltage. </value>
        public ClsPartConditionItem PrimaryVoltage
        {
            get
            {
                ClsPartConditionItem LcpResult;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_PRIMARY_VOLT, out LcpResult);
                return LcpResult;
            }
        }

        /// <summary>   Gets the secondary voltage. </summary>
        ///
        /// <value> The secondary voltege. </value>
        public ClsPartConditionItem SecondaryVoltege
        {
            get
            {
                ClsPartConditionItem LcpResult;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_SECONDARY_VOLT, out LcpResult);
                return LcpResult;
            }
        }

        /// <summary>   Gets the rated current. </summary>
        ///
        /// <value> The rated current. </value>
        public ClsPartConditionItem RatedCurrent
        {
            get
            {
                ClsPartConditionItem LcpResult;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_RATED_CURRENT, out LcpResult);
                return LcpResult;
            }
        }

        #endregion

        #region Method

        /// <summary>   Initializes a new instance. </summary>
        ///
        /// <param name="data"> The row data.  </param>
        public ClsSecondaryCurrentChk(string[] data) : base(data)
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
        ///     {0}     一次電圧機器二次定格電流チェック<br />
        ///     {1}     対象部品<br />
        ///     {2}     負荷電流<br />
        ///     {3}     対象部品<br />
        ///     {4}     負荷電流<br />
        ///     {5}     対象部品<br />
        ///     {6}     負荷電流<br />
        ///     {7}     一次電圧<br />
        ///     {8}     二次電圧<br />
        ///     {9}     対象部品<br />
        ///     {10}     定格<br />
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
			if (false == base.CheckCondition()) {// 何らかの引数不正が認められたのでfalseを返して終了する
				return false;
			}

			// 該当データの項目数を取得して正しく取得しているか確認する
			if (C_CONDITION_SIZE != Data.Length) {// 異常値検出時はfalseを返して終了する
				// Exactly eleven cells are required, even though the constant's own comment calls
				// it a minimum.
				return false;
			}
            
			// Parts名称確認
			if (C_STR_GENERAL_LOAD != Data[C_COL_PARTS_NAME]) {// 異常値検出時はfalseを返して終了する
				return false;
			}
			// itemの分割
			if (false == CheckConditionsIdData(Data[C_COL_LAOD_CURRENT], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LcpResult = new ClsPartConditionItem();
            // Each entry here uses its part's parameter data, with the part name as ItemParam.
            LcpResult.ItemParam = C_STR_GENERAL_LOAD;
            LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            LcpResult.Id = strId;
            LcpResult.SubId = strSubId;
            this.mItems.Add(C_STR_CONDITIONS_KEY_LOAD_CURRENT, LcpResult);

			// Parts名称確認
			if (C_STR_MOTOR != Data[C_COL_PARTS_NAME2]) {// 異常値検出時はfalseを返して終了する
				return false;
			}
			// itemの分割
			if (false == CheckConditionsIdData( Data[C_COL_LAOD_CURRENT2], out strId, out strSubId)) 
            { 
                return false; 
            }
            // Parts Itemのチェック
            LcpResult = new ClsPartConditionItem();
            LcpResult.ItemParam = C_STR_MOTOR;
            LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            LcpResult.Id = strId;
            LcpResult.SubId = strSubId;
            this.mItems.Add(C_STR_CONDITIONS_KEY_LOAD_CURRNT2, LcpResult);

			// Parts名称確認
			if (C_STR_TRANSFORMER != Data[C_COL_PARTS_NAME3]) {// 異常値検出時はfalseを返して終了する
				return false;
			}
			// itemの分割
			if (false == CheckConditionsIdData(Data[C_COL_LAOD_CURRENT3], out strId, out strSubId))
            { 
                return false; 
            }
            // Parts Itemのチェック
            LcpResult = new ClsPartConditionItem();
            LcpResult.ItemParam = C_STR_TRANSFORMER;
            LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            LcpResult.Id = strId;
            LcpResult.SubId = strSubId;
            // The transformer load current is stored under the secondary-current key, not a
            // load-current key.
            this.mItems.Add(C_STR_CONDITIONS_KEY_SECONDARY_CURRENT, LcpResult);

			// itemの分割
			if (false == CheckConditionsIdData(Data[C_COL_PRIMARY_VOLTAGE], out strId, out strSubId)) 
            { 
                return false; 
            }
            // Parts Itemのチェック
            LcpResult = new ClsPartConditionItem();
            // Primary and secondary voltage are both read from the transformer's parameter data.
            LcpResult.ItemParam = C_STR_TRANSFORMER;
            LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            LcpResult.Id = strId;
            LcpResult.SubId = strSubId;
            this.mItems.Add(C_STR_CONDITIONS_KEY_PRIMARY_VOLT, LcpResult);

			// itemの分割
			if (false == CheckConditionsIdData(Data[C_COL_SECONDARY_VOLTAGE], out strId, out strSubId))
            { 
                return false; 
            }
            // Parts Itemのチェック
            LcpResult = new ClsPartConditionItem();
            LcpResult.ItemParam = C_STR_TRANSFORMER;
            LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            LcpResult.Id = strId;
            LcpResult.SubId = strSubId;
            this.mItems.Add(C_STR_CONDITIONS_KEY_SECONDARY_VOLT, LcpResult);

            // Parts名称確認
            if (C_STR_GENERATOR != Data[C_COL_PARTS_NAME4])
            {// 異常値検出時はfalseを返して終了する
                return false;
            }
            // itemの分割
            if (false == CheckConditionsIdData(Data[C_COL_RATED_CURRENT], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LcpResult = new ClsPartConditionItem();
            // The generator's rated cell is the last one read; a failure here still leaves the
            // five earlier entries in place.
            LcpResult.ItemParam = C_STR_GENERATOR;
            LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            LcpResult.Id = strId;
            LcpResult.SubId = strSubId;
            // Add throws on a duplicate key if the method runs twice.
            this.mItems.Add(C_STR_CONDITIONS_KEY_RATED_CURRENT, LcpResult);

            return true;
		}

        #endregion
    }
}
