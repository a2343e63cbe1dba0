namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    ///   Output calculation class for a DB item<br />
    ///   <br />
    ///   [定義]<br />
    ///   該当文書：<br />
    ///   位置情報：<br />
    ///   <br />
    ///   ここに使用する定数は[references.json]の内容を参照。<br />
    ///   <br />
    ///   以下はJSONメモ用<br />
    ///   <br />
    ///   "OUTPUTCALC": "保護装置／動作特性;負荷電流;コンデンサ;定格(kVA);二次電圧;対象部品;遮断器;極数"<br />
    /// </summary>
    /// <remarks>
    ///   Revision History：<br />
    ///   <br />
    /// </remarks>
    public class ClsOutputCalc : ClsPartConditionItems
    {
        #region Constant Variable

        /// <summary>
        /// Row layout matches ClsPowerFactorCalc except column 3, which here holds the power rate
        /// instead of the output.
        /// </summary>
        private const int C_CONDITION_SIZE = 7;
        private const int C_COL_LOAD_CURRENT = 1;
        private const int C_COL_CAPA = 2;
        private const int C_COL_POWER_RATE = 3;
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
            // Yields null if the key was never added.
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
                this.mItems.TryGetValue("CAPA", out LpcResult);
                return LpcResult;
            }
        }

        /// <summary>   Gets the power rate. </summary>
        ///
        /// <value> The power rate. </value>
        public ClsPartConditionItem PowerRate {
            get
            {
                ClsPartConditionItem LpcResult = null;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_POWER_RATE, out LpcResult);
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
        public ClsOutputCalc(string[] data) : base(data)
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
        ///                     {0}     出力計算<br />
        ///                     {1}     負荷電流<br />
        ///                     {2}     コンデンサ<br />
        ///                     {3}     定格(kVA)<br />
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

            // The base check runs first; when it fails, nothing is added.
            if (false == base.CheckCondition())
            {// 何らかの引数不正が認められたのでfalseを返して終了する
                return false;
            }

            // 該当データの項目数を取得して正しく取得しているか確認する
            if (C_CONDITION_SIZE != Data.Length)
            {// 異常値検出時はfalseを返して終了する
                // Only a row of exactly seven cells is accepted; column 0 is never read.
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
            // "CAPA" is a literal key and must stay identical to the one in the Capa getter.
            this.mItems.Add("CAPA", LcpResult);

            // itemの分割
            if (false == CheckConditionsIdData(Data[C_COL_POWER_RATE], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LcpResult = new ClsPartConditionItem();
            LcpResult.ItemParam = string.Empty;
            LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            LcpResult.Id = strId;
            LcpResult.SubId = strSubId;
            this.mItems.Add(C_STR_CONDITIONS_KEY_POWER_RATE, LcpResult);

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
            // Poles is the only condition tied to the breaker's parameter data; the rest use the
            // row's own data.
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
            // A second call on the same instance throws at the first Add because the keys already
            // exist.
            this.mItems.Add(C_STR_CONDITIONS_KEY_SECONDARY_VOLT, LcpResult);

            return true;
        }

        #endregion
    }
}
