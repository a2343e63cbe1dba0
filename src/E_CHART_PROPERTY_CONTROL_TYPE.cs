namespace TelroVia {
  /// <summary>
  /// カーブグラフのパラメータのコンボを制御するコントロールタイプ
  /// </summary>
  public enum E_CHART_PROPERTY_CONTROL_TYPE {
    /// <summary>
    /// INVISIBLE（-1）
    /// </summary>
    E_INVISIBLE = -1,
    /// <summary>
    /// 表示モード(ボタン無し)（0）
    /// </summary>
    E_COMBOBOX_TYPE_WITHOUT_BUTTON = 0,
    /// <summary>
    /// 表示モード(U/Dボタン)（1）
    /// </summary>
    E_COMBOBOX_TYPE_WITH_UP_DOWN = 1,
    /// <summary>
    /// 公式モード(Next、Preview)（2）
    /// </summary>
    E_COMBOBOX_TYPE_WITH_NEXT_PREVIEW = 2,
    /// <summary>
    /// 公式モード(候補あり)（3）
    /// </summary>
    E_COMBOBOX_TYPE_WITH_STRINGSID_CANDIDATE = 3,
    /// <summary>
    /// 表示モード(線形イメージ候補あり)（4）
    /// </summary>
    E_COMBOBOX_TYPE_WITH_LINE_STYLE_IMAGE = 4,
    /// <summary>
    /// 表示モード(線幅イメージ候補あり)（5）
    /// </summary>
    E_COMBOBOX_TYPE_WITH_LINE_WEIGHT_IMAGE = 5,
    /// <summary>
    /// 公式モード(テキストボックス)（6）
    /// </summary>
    E_TEXTBOX_TYPE_WITH_NEXT_PREVIEW = 6,
    /// <summary>
    /// 表示モード(カラーエディター)（7）
    /// </summary>
    E_COLOREDITOR = 7,
    /// <summary>
    /// 表示モード(ラベル)（8）
    /// </summary>
    E_LABEL = 8,
    /// <summary>
    /// 公式モード(テキストボックス)（9）
    /// </summary>
    E_TEXTBOX_TYPE_WITH_UP_DOWN = 9,
    /// <summary>
    /// 公式モード(編集テキストボックス)（10）
    /// </summary>
    E_EDITABLE_COMBOBOX_TYPE_WITH_NEXT_PREVIEW = 10,
    /// <summary>
    /// 表示モード(編集テキストボックス)（11）
    /// </summary>
    E_EDITABLE_COMBOBOX_TYPE_WITH_UP_DOWN = 11,

	}
}
