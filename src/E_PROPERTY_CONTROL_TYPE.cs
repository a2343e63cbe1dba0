namespace TelroVia {
  /// <summary>
  /// パラメータのコンボを制御するコントロールタイプ
  /// </summary>
  public enum E_PROPERTY_CONTROL_TYPE {
    /// <summary>
    /// INVISIBLE（-1）
    /// </summary>
    E_INVISIBLE = -1,
    /// <summary>
    /// コンボボックス（0）
    /// </summary>
    E_COMBOBOX_TYPE,
    /// <summary>
    /// テキストボックス（1）
    /// </summary>
    E_TEXTBOX_TYPE,
    /// <summary>
    /// ラベル（2）
    /// </summary>
    E_LABEL_TYPE,
    /// <summary>
    /// リンク（3）
    /// </summary>
    E_LINK_TYPE,
    /// <summary>
    /// テキストボックス（許可文字が数値のみ）（5）
    /// </summary>
    E_ALLOWBLANK_TEXTBOX_FOR_NUMBER_TYPE = 5,
  }
}
