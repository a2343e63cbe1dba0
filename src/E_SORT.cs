namespace TelroVia {
  /// <summary>
  /// ソート対象列挙型
  /// </summary>
  public enum E_SORT_ITEM {
    /// <summary>
    /// 無効
    /// </summary>
    E_NONE,
    /// <summary>
    /// 名前
    /// </summary>
    E_NAME,
    /// <summary>
    /// コメント
    /// </summary>
    E_COMMENT,
    /// <summary>
    /// 国
    /// </summary>
    E_COUNTRY,
    /// <summary>
    /// 変更日
    /// </summary>
    E_MODIFIED,
  }

  /// <summary>
  /// ソート順番列挙型
  /// </summary>
  public enum E_SORT_ORDER {
    /// <summary>
    /// 無効
    /// </summary>
    NONE,
    /// <summary>
    /// 昇順
    /// </summary>
    ASCENDING,
    /// <summary>
    /// 降順
    /// </summary>
    DESCENDING,
  }
}
