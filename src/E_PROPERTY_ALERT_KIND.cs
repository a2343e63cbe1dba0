namespace TelroVia {
  /// <summary>
  /// パラメータの警告の種類
  /// </summary>
  public enum E_PROPERTY_ALERT_KIND {
	  /// <summary>
	  /// トランスの二次側の値チェック結果がNGの場合
	  /// </summary>
	  E_TRANS_SECONDARY_CURRENT_CHK_FAILED,
	  /// <summary>
	  /// トランスの値の取得に失敗した場合(取得できなかった)
	  /// </summary>
	  E_TRANS_IMPEDANCE_GET_FAILED,
	  /// <summary>
	  /// トランスの値の取得に失敗した場合(FirstWave係数が取得できなかった)
	  /// </summary>
	  E_TRANS_FIRST_WAVE_GET_FAILED,
	  /// <summary>
	  /// モーターの負荷電流の取得に失敗した場合
	  /// </summary>
	  E_MOTOR_LOAD_CURRENT_GET_FAILED,
	  /// <summary>
	  /// モーターの出力値算出に失敗した場合（取得できなかった）
	  /// </summary>
	  E_MOTOR_POWER_OUTPUT_GET_FAILED,
    /// <summary>
    /// インバータの候補値が取得できなかった場合(取得できなかった)
    /// </summary>
    E_INVERTER_CANDIDATE_GET_FAILED,
    /// <summary>
    /// 断面積が指定した値以上の場合に警告を行う
    /// </summary>
    E_CROSS_SECTION_AREA_ALERT,
	}
}
