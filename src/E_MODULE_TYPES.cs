namespace TelroVia {
  /// <summary>
  /// モジュールのタイプを表す列挙型
  /// </summary>
  public enum E_MODULE_TYPES {
    /// <summary>
    /// 無効なモジュール
    /// </summary>
    E_NONE,
    /// <summary>
    /// MV電源モジュール
    /// </summary>
    E_MV_SUPPLY,
    /// <summary>
    /// LV Transformerモジュール
    /// </summary>
    E_LV_TRANSFORMER,
    /// <summary>
    /// ジェネレータ
    /// </summary>
    E_GENERATOR,
    /// <summary>
    /// セクション
    /// </summary>
    E_CONDUCTOR,
    /// <summary>
    /// フィーダ
    /// </summary>
    E_FEEDER,
    /// <summary>
    /// カプラー
    /// </summary>
    E_COUPLING,
    /// <summary>
    /// モータ
    /// </summary>
    E_MOTOR,
    /// <summary>
    /// 汎用負荷
    /// </summary>
    E_GENERAL_LOAD,
    /// <summary>
    /// コンデンサバンク
    /// </summary>
    E_CAPACITOR_BANK,
	}
}
