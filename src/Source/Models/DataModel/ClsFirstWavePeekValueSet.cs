namespace TelroVia.Source.Models.DataModel
{
    /// <summary>   First wave peek value set. </summary>
    public class ClsFirstWavePeekValueSet: ClsPartConditionItems
    {
        #region Constant Variable

        /// <summary>
        /// Two cells: column 0 is not read, and column 1 is the inrush first-wave cell.
        /// </summary>
        private const int C_CONDITION_SIZE  = 2;
        private const int C_COL_FIRST_WAVE  = 1; // 励磁突入電流 初波
        
        #endregion

        #region Prop

        /// <summary>   Gets the first wave. </summary>
        ///
        /// <value> The first wave. </value>
        public ClsPartConditionItem FirstWave
        {
            get
            {
                // Null when the entry was never added.
                ClsPartConditionItem LpcResult;
                this.mItems.TryGetValue(C_STR_CONDITIONS_KEY_FIRST_WAVE, out LpcResult);
                return LpcResult;
            }
        }

        #endregion

        #region Method

        /// <summary>   Initializes a new instance. </summary>
        ///
        /// <param name="data"> The row data.  </param>
        public ClsFirstWavePeekValueSet(string[] data) : base(data)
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
        ///                     {0}     励磁突入電流波高値設定<br />
        ///                     {1}     励磁突入電流 初波<br />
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

            // A base failure returns false before anything is added.
            if (false == base.CheckCondition())
            {// 何らかの引数不正が認められたのでfalseを返して終了する
                return false;
            }

            // 該当データの項目数を取得して正しく取得しているか確認する
            if (C_CONDITION_SIZE != Data.Length)
            {// 異常値検出時はfalseを返して終了する
                // Exactly two cells are required.
                return false;
            }

            // itemの分割
            if (false == CheckConditionsIdData(Data[C_COL_FIRST_WAVE], out strId, out strSubId))
            {
                return false;
            }
            // Parts Itemのチェック
            LpcResult = new ClsPartConditionItem();
            LpcResult.ItemParam = string.Empty;
            LpcResult.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            LpcResult.Id = strId;
            LpcResult.SubId = strSubId;
            // Add throws if CheckCondition runs twice on the same instance.
            this.mItems.Add(C_STR_CONDITIONS_KEY_FIRST_WAVE, LpcResult);

            return true;
        }

        #endregion
    }
}
