namespace TelroVia.Source.Models.DataModel {
    /// <summary>
    ///   Impedance xr class for a DB item<br />
    ///   <br />
    ///   [定義]<br />
    ///   該当文書：N/A<br />
    ///   位置情報：N/A<br />
    ///   <br />
    ///   ここに使用する定数は[references.json]の内容を参照。<br />
    ///   <br />
    ///   以下はJSONメモ用<br />
    ///   <br />
    ///   "IMPEDANCEXR": "保護装置／動作特性;Z;X"<br />
    /// </summary>
    /// <remarks>
    ///   Revision History：N/A<br />
    ///   <br />
    /// </remarks>
    public class ClsImpedanceXR:ClsPartConditionItems
    {
        #region Constant Variable

        /// <summary>
        /// Three cells: column 0 is not read, then impedance and reactance.
        /// </summary>
        private const int C_CONDITION_SIZE      = 3;
        private const int C_COL_IMPEDANCE       = 1; // Impedance
        private const int C_COL_REACTANCE       = 2; // Reactance

        #endregion

        #region Prop

        /// <summary>   Gets the impedance. </summary>
        ///
        /// <value> The impedance. </value>
        public ClsPartConditionItem Impedance
        {
            get
            {
                // Null when the entry is absent.
                ClsPartConditionItem LcpResult;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_IMPEDANCE, out LcpResult);
                return LcpResult;
            }
        }

        /// <summary>   Gets the reactance. </summary>
        ///
        /// <value> The reactance. </value>
        public ClsPartConditionItem Reactance
        {
            get
            {
                ClsPartConditionItem LcpResult;
                this.mItems.TryGetValue("REACTANCE", out LcpResult);
                // "REACTANCE" is a literal key, and CheckCondition must add it under the same
                // spelling.
                return LcpResult;
            }
        }

        #endregion

        #region Method

        /// <summary>   Initializes a new instance. </summary>
        ///
        /// <param name="data"> The row data.  </param>
        public ClsImpedanceXR(string[] data) : base(data)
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
        ///                     {0}     Impedance<br />
        ///                     {1}     Reactance<br />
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

            // A base failure returns false before anything is added.
            if (false == base.CheckCondition())
            {// 何らかの引数不正が認められたのでfalseを返して終了する
                return false;
            }

            // 該当データの項目数を取得して正しく取得しているか確認する
            if (C_CONDITION_SIZE != Data.Length)
            {// 異常値検出時はfalseを返して終了する
                // Any row length other than three is rejected.
                return false;
            }

            // itemの分割
            if (false == CheckConditionsIdData(Data[C_COL_IMPEDANCE], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LcpResult = new ClsPartConditionItem();
            LcpResult.ItemParam = string.Empty;
            LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            LcpResult.Id = strId;
            LcpResult.SubId = strSubId;
            this.mItems.Add(C_STR_CONDITIONS_KEY_IMPEDANCE, LcpResult);

            // itemの分割
            if (false == CheckConditionsIdData(Data[C_COL_REACTANCE], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LcpResult = new ClsPartConditionItem();
            LcpResult.ItemParam = string.Empty;
            LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            LcpResult.Id = strId;
            LcpResult.SubId = strSubId;
            // If the reactance cell fails to parse, the impedance entry added above remains.
            this.mItems.Add("REACTANCE", LcpResult);

            return true;
        }

        #endregion

    }
}
