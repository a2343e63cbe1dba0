namespace TelroVia {
  /// <summary>
  /// コネクションタイプ
  /// </summary>
  public enum E_CONNECTION_TYPES {
    /// <summary>
    /// 上流から受け取る
    /// </summary>
    E_S_IN,
    /// <summary>
    /// 下流に送る
    /// </summary>
    E_S_OUT,
    /// <summary>
    /// カスケードから受け取る
    /// </summary>
    E_C_IN,
    /// <summary>
    /// カスケードに送る
    /// </summary>
    E_C_OUT,
	}
}
