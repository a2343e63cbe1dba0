namespace TelroVia {
  /// <summary>
  /// 図上で描画する情報を表す列挙型
  /// </summary>
  public enum E_DIAGRAM_DISP_TYPES {
    /// <summary>
    /// 設定値
    /// </summary>
    E_SETTING_VALUE,
    /// <summary>
    /// 選定結果
    /// </summary>
    E_SELECTION_RESULT,
    /// <summary>
    /// 計算結果
    /// </summary>
    E_CALC_RESULT,
    /// <summary>
    /// 電圧降下計算結果
    /// </summary>
    E_CALC_VOLTAGE_DROP_RESULT,
  }
}
