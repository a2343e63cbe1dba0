namespace TelroVia.Source.Models.DataModel {
    /// <summary>
    ///   General load rated current set class for a DB item<br />
    ///   <br />
    ///   [定義]<br />
    ///   該当文書：N/A<br />
    ///   位置情報：N/A<br />
    ///   <br />
    ///   ここに使用する定数は[references.json]の内容を参照。<br />
    ///   <br />
    ///   以下はJSONメモ用<br />
    ///   <br />
    ///   "GENERALLOADRATEDCURRENTSET": "保護装置／動作特性;対象部品;遮断器"<br />
    /// </summary>
    /// <remarks>
    ///   Revision History：N/A<br />
    ///   <br />
    /// </remarks>
    public class ClsGeneralLoadRatedCurrentSet: ClsPartConditionItems
    {
        #region Constant Variable

        /// <summary>
        /// Two cells: column 1 must hold the breaker part name and nothing else is parsed.
        /// </summary>
        private const int C_CONDITION_SIZE  = 2;
        private const int C_COL_PARTS_NAME  = 1; // 対象部品

        #endregion

        #region Prop

        /// <summary>   Gets the type of the target parts. </summary>
        ///
        /// <value> The type of the target parts. </value>
        public ClsPartConditionItem TargetPartsType
        {
            get
            {
                ClsPartConditionItem LcpResult;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_TARGET_PARTS_TYPE, out LcpResult);
                return LcpResult;
            }
        }

        #endregion

        #region Method

        /// <summary>   Initializes a new instance. </summary>
        ///
        /// <param name="data"> The row data.  </param>
        public ClsGeneralLoadRatedCurrentSet (string[] data) : base(data)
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
        /// 6240h	一般負荷定格電流設定	対象部品	遮断器
        /// </remarks>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public override bool CheckCondition()
        {
            // 処理結果用
            ClsPartConditionItem LcpResult = null;

            // A base failure ends the check before any cell is indexed.
            if (false == base.CheckCondition())
            {// 何らかの引数不正が認められたのでfalseを返して終了する
                return false;
            }

            // 該当データの項目数を取得して正しく取得しているか確認する
            if (C_CONDITION_SIZE != Data.Length)
            {// 異常値検出時はfalseを返して終了する
                return false;
            }

            // Parts名称確認
            if (C_STR_BREAKER != Data[C_COL_PARTS_NAME])
            {
                return false;
            }
            // Parts Itemのチェック
            LcpResult                   = new ClsPartConditionItem();
            // This entry carries no ID to resolve; the breaker name itself is the whole condition,
            // so Id and SubId are left empty.
            LcpResult.ItemType          = E_PARAM_ITEM_TYPE.E_NONE;
            LcpResult.ItemParam         = C_STR_BREAKER;
            LcpResult.Id                = string.Empty;
            LcpResult.SubId             = string.Empty;
            // Add throws if the key is already present from an earlier call.
            this.mItems.Add(C_STR_CONDITIONS_KEY_TARGET_PARTS_TYPE, LcpResult);

            return true;
        }

        #endregion
    }
}
