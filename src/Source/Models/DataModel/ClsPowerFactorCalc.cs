namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    ///   Power factor calculation class for a DB item<br />
    ///   <br />
    ///   [定義]<br />
    ///   該当文書：N/A<br />
    ///   位置情報：N/A<br />
    ///   <br />
    ///   ここに使用する定数は[references.json]の内容を参照。<br />
    ///   <br />
    ///   以下はJSONメモ用<br />
    ///   <br />
    ///   "POWERFACTORCALC": "保護装置／動作特性;負荷電流;コンデンサ;コンデンサ出力;二次電圧;対象部品;遮断器;極数"<br />
    /// </summary>
    /// <remarks>
    ///   Revision History：N/A<br />
    ///   <br />
    /// </remarks>
    public class ClsPowerFactorCalc : ClsPartConditionItems
    {
        #region Constant Variable

        /// <summary>
        /// Column 0 is never read here; a row is accepted only when it has exactly seven cells, so
        /// index 6 is the last one.
        /// </summary>
        private const int C_CONDITION_SIZE = 7;
        private const int C_COL_LOAD_CURRENT = 1;
        private const int C_COL_CAPA = 2;
        private const int C_COL_OUTPUT = 3;
        private const int C_COL_SECONDARY_VOLT = 4;
        private const int C_COL_PARTS_NAME = 5;
        private const int C_COL_POLES = 6;

        #endregion

        #region Prop

        /// <summary>   Gets the load current. </summary>
        ///
        /// <value> The load current. </value>
        public ClsPartConditionItem LoadCurrent
        {
            // Returns null when CheckCondition has not run or failed before this key was added.
            get
            {
                ClsPartConditionItem LcpResult = null;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_LOAD_CURRENT, out LcpResult);
                return LcpResult;
            }
        }

        /// <summary>   Gets the capa value. </summary>
        ///
        /// <value> The capa value. </value>
        public ClsPartConditionItem Capa { 
            get
            {
                ClsPartConditionItem LpcResult = null;
                // The key is the literal "CAPA" rather than a shared constant; it must match the
                // key used in CheckCondition or this getter returns null.
                this.mItems.TryGetValue("CAPA", out LpcResult);
                return LpcResult;
            }
        }

        /// <summary>   Gets the output. </summary>
        ///
        /// <value> The output. </value>
        public ClsPartConditionItem Output {
            get
            {
                ClsPartConditionItem LpcResult = null;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_OUTPUT, out LpcResult);
                return LpcResult;
            }
        }

        /// <summary>   Gets the poles. </summary>
        ///
        /// <value> The poles. </value>
        public ClsPartConditionItem Poles {
            get
            {
                ClsPartConditionItem LpcResult = null;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_POLES, out LpcResult);
                return LpcResult;
            }
        }

        /// <summary>   Gets the secondary volt. </summary>
        ///
        /// <value> The secondary volt. </value>
        public ClsPartConditionItem SecondaryVolt {
            get
            {
                ClsPartConditionItem LpcResult = null;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_SECONDARY_VOLT, out LpcResult);
                return LpcResult;
            }
        }

        #endregion

        #region Method

        /// <summary>   Initializes a new instance. </summary>
        ///
        /// <param name="data"> The row data. </param>
        public ClsPowerFactorCalc(string[] data) : base(data)
        { }

        /// <summary>
        ///   Check condition as this data.<br />
        ///   <br />
        ///   [機能説明]<br />
        ///   コンストラクタで设定したデータから規定の条件を作成する。<br />
        ///   <br />
        ///   [入力値]<br />
        ///   入力値のデータ一覧は以下。<br />
        /// </summary>
        /// <remarks>
        ///                     {0}     力率計算<br />
        ///                     {1}     負荷電流<br />
        ///                     {2}     コンデンサ<br />
        ///                     {3}     コンデンサ出力<br />
        ///                     {4}     二次電圧<br />
        ///                     {5}     対象部品<br />
        ///                     {6}     遮断器<br />
        ///                     {7}     極数<br />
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

            // The base check runs first; when it fails, no condition is added and no cell index is
            // touched.
            if (false == base.CheckCondition())
            {// 何らかの引数不正が認められたのでfalseを返して終了する
                return false;
            }

            // 該当データの項目数を取得して正しく取得しているか確認する
            if (C_CONDITION_SIZE != Data.Length)
            {// 異常値検出時はfalseを返して終了する
                // Any length other than seven, shorter or longer, rejects the row before any cell
                // is indexed.
                return false;
            }

            // itemの分割
            if (false == CheckConditionsIdData(Data[C_COL_LOAD_CURRENT], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LcpResult = new ClsPartConditionItem();
            // The value comes from this row's own data, so no parameter name is attached.
            LcpResult.ItemParam = string.Empty;
            LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            LcpResult.Id = strId;
            LcpResult.SubId = strSubId;
            // Dictionary.Add throws on a duplicate key, so calling CheckCondition twice on one
            // instance fails at this line instead of returning false.
            this.mItems.Add(C_STR_CONDITIONS_KEY_LOAD_CURRENT, LcpResult);

            // itemの分割
            if (false == CheckConditionsIdData(Data[C_COL_CAPA], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LcpResult = new ClsPartConditionItem();
            LcpResult.ItemParam = string.Empty;
            LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            LcpResult.Id = strId;
            LcpResult.SubId = strSubId;
            this.mItems.Add("CAPA", LcpResult);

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

            // Parts名称確認
            if (C_STR_BREAKER != Data[C_COL_PARTS_NAME])
            {
                return false;
            }
            // itemの分割
            if (false == CheckConditionsIdData(Data[C_COL_POLES], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LcpResult = new ClsPartConditionItem();
            // The poles cell is looked up in the parameter data of the breaker, unlike the other
            // cells, which are marked as self-file items.
            LcpResult.ItemParam = C_STR_BREAKER;
            LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            LcpResult.Id = strId;
            LcpResult.SubId = strSubId;
            this.mItems.Add(C_STR_CONDITIONS_KEY_POLES, LcpResult);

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
            this.mItems.Add(C_STR_CONDITIONS_KEY_SECONDARY_VOLT, LcpResult);

            return true;
        }

        #endregion
    }
}
