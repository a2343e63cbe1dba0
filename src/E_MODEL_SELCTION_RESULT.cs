namespace TelroVia {
  /// <summary>
  /// 型式選定結果を表す列挙型
  /// </summary>
  public enum E_MODEL_SELCTION_RESULT {
    /// <summary>
    /// 未登録
    /// </summary>
    E_NONE,
    /// <summary>
    /// Icu計算結果
    /// </summary>
    E_ICU_CALCULATED,
    /// <summary>
    /// Ics計算結果
    /// </summary>
    E_ICS_CALCULATED,
    /// <summary>
    /// Icu型式選定結果
    /// </summary>
    E_ICU_MODEL_SELECTED,
    /// <summary>
    /// Ics型式選定結果
    /// </summary>
    E_ICS_MODEL_SELECTED,
	}
}
