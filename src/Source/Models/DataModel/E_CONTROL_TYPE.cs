namespace TelroVia.Source.Models.DataModel {
  /// <summary>
  /// 型式選定設定一覧の項目の形式
  /// </summary>
  public enum E_CONTROL_TYPE {
    /// <summary>
    /// Hidden item; the value -1 keeps it below every visible control kind.
    /// </summary>
    E_TYPE_INVISIBLE = -1,
    /// <summary>
    /// コンボ
    /// </summary>
    E_TYPE_COMBO = 0,
    /// <summary>
    /// テキスト
    /// </summary>
    E_TYPE_TEXT = 1,
    /// <summary>
    /// ラベル
    /// </summary>
    E_TYPE_LABEL = 2,
    /// <summary>
    /// ダイアログ
    /// </summary>
    E_DIALOG = 3,
    /// <summary>
    /// Numeric text box that may be left blank; 4 is unused, so 5 keeps the numbering shared with
    /// E_PROPERTY_CONTROL_TYPE.
    /// </summary>
    E_TYPE_ALLOW_BALNK_NUMBER_TEXT = 5,
  }
}
