namespace TelroVia {
  /// <summary>
  /// デバイスタイプを表す列挙型
  /// </summary>
  public enum E_DEVICE_TYPES {
    /// <summary>
    /// 無効なデバイス
    /// </summary>
    E_NONE,
    /// <summary>
    /// ブレーカ
    /// </summary>
    E_BREAKER,
    /// <summary>
    /// コンデンサバンク
    /// </summary>
    E_CAPACITOR_BANK,
    /// <summary>
    /// 汎用負荷
    /// </summary>
    E_GENERAL_LOAD,
    /// <summary>
    /// ジェネレータ
    /// </summary>
    E_GENERATOR,
    /// <summary>
    /// LVケーブル
    /// </summary>
    E_LV_CABLE,
    /// <summary>
    /// モータ
    /// </summary>
    E_MOTOR,
    /// <summary>
    /// マグネットコンタクタ
    /// </summary>
    E_MC,
    /// <summary>
    /// MVケーブル
    /// </summary>
    E_MV_CABLE,
    /// <summary>
    /// MVコンポーネント
    /// </summary>
    E_MV_COMPONENT,
    /// <summary>
    /// 電源
    /// </summary>
    E_SOURCE,
    /// <summary>
    /// トランス
    /// </summary>
    E_TRANSFORMER,
    /// <summary>
    /// ゼロインピーダンス導体
    /// </summary>
    E_ZERO_IMPEDANCE_CONDUCTOR,
    /// <summary>
    /// カプラー
    /// </summary>
    E_COUPLING,
    /// <summary>
    /// インバータケーブル
    /// </summary>
    E_INV_CABLE,
    /// <summary>
    /// インバータ
    /// </summary>
    E_INVERTER,
	}
}
