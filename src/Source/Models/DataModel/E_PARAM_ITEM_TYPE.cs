namespace TelroVia.Source.Models.DataModel {
  /// <summary>
  /// パラメータの分類
  /// </summary>
  public enum E_PARAM_ITEM_TYPE {
    /// <summary>
    /// 未登録
    /// </summary>
    E_NONE = 0,

    /// <summary>
    /// 自ファイル
    /// </summary>
    E_SELF_FILE,
    /// <summary>
    /// パラメータファイル
    /// </summary>
    E_PARAMETER_FILE,
    /// <summary>
    /// データベース
    /// </summary>
    E_DATABASE,
    /// <summary>
    /// シェイプ
    /// </summary>
    E_SHAPE,
    /// <summary>
    /// フォーマット
    /// </summary>
    E_FORMAT,
    /// <summary>
    /// パラメータデータ
    /// </summary>
    E_PARAMETER_DATA,
  }
}
