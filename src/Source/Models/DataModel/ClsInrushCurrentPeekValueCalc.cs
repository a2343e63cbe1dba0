namespace TelroVia.Source.Models.DataModel {
	/// <summary>   Inrush current peek value calc. </summary>
	public class ClsInrushCurrentPeekValueCalc : ClsPartConditionItems {
		#region Constant Variable

		/// <summary>   Number of conditions. </summary>
		private const int C_CONDITION_SIZE = 4;

		/// <summary>   列定義、波高値. </summary>
		private const int C_COL_PEAK_VALUE		= 1;
		/// <summary>   列定義、一次電圧定格時二次側電流. </summary>
		private const int C_COL_SECONDARY_CURRENT = 2;
		/// <summary>   列定義、突入電流の　初値. </summary>
		private const int C_COL_FIRST_WAVE		= 3;
        
        #endregion

        #region Prop

        /// <summary>   Gets the peak value. </summary>
        ///
        /// <value> The peak value. </value>
        public ClsPartConditionItem PeakVal
		{
			get
			{
				// Null when the key is absent.
				ClsPartConditionItem LcpResult;
				this.mItems.TryGetValue( C_STR_CONDITIONS_KEY_PEAK_VAL, out LcpResult );
				return LcpResult;
			}
		}

        /// <summary>   Gets the primary voltage rating secondary current. </summary>
        ///
        /// <value> The secondary current. </value>
        public ClsPartConditionItem SecondaryCurrent
		{
			get
			{
				ClsPartConditionItem LcpResult;
				this.mItems.TryGetValue( C_STR_CONDITIONS_KEY_SECONDARY_CURRENT, out LcpResult );
				return LcpResult;
			}
		}

        /// <summary>   Gets the first wave. </summary>
        ///
        /// <value> The first wave. </value>
        public ClsPartConditionItem FirstWave
		{
			get
			{
				ClsPartConditionItem LcpResult;
				this.mItems.TryGetValue( C_STR_CONDITIONS_KEY_FIRST_WAVE, out LcpResult );
				return LcpResult;
			}
        }

        #endregion

        #region Method

        /// <summary>   Initializes a new instance. </summary>
        ///
        /// <param name="data"> The row data.  </param>
        public ClsInrushCurrentPeekValueCalc( string[] data ) : base( data ) { }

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
		///                     {0}     突入電流<br />
		///                     {1}     波高値<br />
		///                     {2}     一次電圧定格時二次側電流<br />
		///                     {3}     突入電流の　初値<br />
		/// </remarks>
		/// <returns>   True if it succeeds, false if it fails. </returns>
		public override bool CheckCondition() {
			// 処理結果用
			ClsPartConditionItem LcpResult = null;
			// ID情報
			string strId = null;
			// SubID情報
			string strSubId = null;

			// A base failure ends the check before any cell is indexed.
			if ( false == base.CheckCondition() ) {// 何らかの引数不正が認められたのでfalseを返して終了する
				return false;
			}

			// 該当データの項目数を取得して正しく取得しているか確認する
			if ( C_CONDITION_SIZE != Data.Length ) {// 異常値検出時はfalseを返して終了する
				// Exactly four cells are required; column 0 is not read.
				return false;
			}

			// itemの分割
			if ( false == CheckConditionsIdData( Data[ C_COL_PEAK_VALUE ], out strId, out strSubId ) ) {
				return false;
			}
			// Parts Itemのチェック
			LcpResult = new ClsPartConditionItem();
			LcpResult.ItemParam = string.Empty;
			LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
			LcpResult.Id = strId;
			LcpResult.SubId = strSubId;
			this.mItems.Add( C_STR_CONDITIONS_KEY_PEAK_VAL, LcpResult );

			// itemの分割
			if ( false == CheckConditionsIdData( Data[ C_COL_SECONDARY_CURRENT ], out strId, out strSubId ) ) {
				return false;
			}
			// Parts Itemのチェック
			LcpResult = new ClsPartConditionItem();
			LcpResult.ItemParam = string.Empty;
			LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
			LcpResult.Id = strId;
			LcpResult.SubId = strSubId;
			this.mItems.Add( C_STR_CONDITIONS_KEY_SECONDARY_CURRENT, LcpResult );

			// itemの分割
			if ( false == CheckConditionsIdData( Data[ C_COL_FIRST_WAVE ], out strId, out strSubId ) ) {
				return false;
			}
			// Parts Itemのチェック
			LcpResult = new ClsPartConditionItem();
			LcpResult.ItemParam = string.Empty;
			LcpResult.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
			LcpResult.Id = strId;
			LcpResult.SubId = strSubId;
			// A repeated call throws at the first Add because of the duplicate keys.
			this.mItems.Add( C_STR_CONDITIONS_KEY_FIRST_WAVE, LcpResult );

			return true;
		}

        #endregion
    }
}
