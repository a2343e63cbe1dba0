namespace TelroVia{
  /// <summary>
  /// 開くパネルが非モードレス（グリッド上このパネル以外編集可能）な子パネルか
  /// モードレス（グリッド上このパネル以外編集不可能）な子パネルかをきめる列挙型
  /// </summary>
  public enum E_DIALOG_TYPE {
    /// <summary>
    /// 無効
    /// </summary>
    E_NONE,
    /// <summary>
    /// 複数設置を録用する
    /// </summary>
    E_LV_CABLE_INST,
	}
}
