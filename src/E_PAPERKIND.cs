namespace TelroVia {
  /// <summary>
  /// 用紙の種類
  /// </summary>
  public enum E_PAPERKIND {
    /// <summary>
    /// ユーザー定義
    /// </summary>
    E_Custom = 0,
    /// <summary>
    /// A1変
    /// </summary>
    E_A1 = 1,
    /// <summary>
    ///  A2変
    /// </summary>
    E_A2 = 2,
    /// <summary>
    ///  A3変
    /// </summary>
    E_A3 = 3,
    /// <summary>
    ///  A4
    /// </summary>
    E_A4 = 4,
	}
}
