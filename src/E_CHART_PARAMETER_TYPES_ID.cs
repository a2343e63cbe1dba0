namespace TelroVia {
  /// <summary>
  /// カーブグラフのパラメータ編集のID
  /// </summary>
  public enum E_CHART_PARAMETER_TYPES_ID {
    /// <summary>
    /// 未登録
    /// </summary>
    E_NONE = 0,
    /// <summary>
    /// 曲線幅
    /// </summary>
    E_LINE_BAND = 1,
    /// <summary>
    /// 曲線色
    /// </summary>
    E_LINE_COLOR = 2,
    /// <summary>
    /// 曲線太さ
    /// </summary>
    E_LINE_WEIGHT = 3,
    /// <summary>
    /// 曲線形
    /// </summary>
    E_LINE_STYLE = 4,
    /// <summary>
    /// IN
    /// </summary>
    E_IN = 5,
    /// <summary>
    /// IR
    /// </summary>
    E_IR = 6,
    /// <summary>
    /// IU
    /// </summary>
    E_IU = 7,
    /// <summary>
    /// IL
    /// </summary>
    E_IL = 8,
    /// <summary>
    /// AL
    /// </summary>
    E_AL = 9,
    /// <summary>
    /// I6T
    /// </summary>
    E_I6T = 10,
    /// <summary>
    /// TL
    /// </summary>
    E_TL = 11,
    /// <summary>
    /// TL2
    /// </summary>
    E_TL2 = 12,
    /// <summary>
    /// ISD
    /// </summary>
    E_ISD = 13,
    /// <summary>
    /// I²T
    /// </summary>
    E_I2T = 14,
    /// <summary>
    /// TSD
    /// </summary>
    E_TSD = 15,
    /// <summary>
    /// InstMCR
    /// </summary>
    E_INST_MCR = 16,
    /// <summary>
    /// II
    /// </summary>
    E_II = 17,
    /// <summary>
    /// Inst MAX TIME
    /// </summary>
    E_INST_MAX_TIME = 18,
    /// <summary>
    /// CT
    /// </summary>
    E_CT = 19,
    /// <summary>
    /// CT PRIMARY CURRANT
    /// </summary>
    E_CT_PRIMARY_CURRENT = 20,
    /// <summary>
    /// CT SECONDARY CURRANT
    /// </summary>
    E_CT_SECONDARY_CURRENT = 21,
    /// <summary>
    /// OC4 PICUP SETTEING
    /// </summary>
    E_OC4_PICUP_SETTEING = 22,
    /// <summary>
    /// OC4 PICUP CURRANT
    /// </summary>
    E_OC4_PICUP_CURRENT = 23,
    /// <summary>
    /// 動作時間係数
    /// </summary>
    E_OPERATION_TIME_MULTIPLIER = 24,
    /// <summary>
    /// 動作時間特性
    /// </summary>
    E_TIME_CURVE_TYPE = 25,
    /// <summary>
    /// OC3 Inst Setting
    /// </summary>
    E_OC3_INST_SETTING = 26,
    /// <summary>
    /// OC3 Inst Current
    /// </summary>
    E_OC3_INST_CURRENT = 27,
    /// <summary>
    /// OC3 Inst TIME
    /// </summary>
    E_OC3_INST_TIME = 28,
    /// <summary>
    /// OC2 INST SETTING
    /// </summary>
    E_OC2_INST_SETTING = 29,
    /// <summary>
    /// OC2 INST CURRENT
    /// </summary>
    E_OC2_INST_CURRENT = 30,
    /// <summary>
    /// OC2 INST TIME
    /// </summary>
    E_OC2_INST_TIME = 31,
    /// <summary>
    /// OC1 INST SETTING
    /// </summary>
    E_OC1_INST_SETTING = 32,
    /// <summary>
    /// OC1 INST CURRENT
    /// </summary>
    E_OC1_INST_CURRENT = 33,
    /// <summary>
    /// OC1 INST TIME
    /// </summary>
    E_OC1_INST_TIME = 34,
    /// <summary>
    /// LONGTERM CURRENT
    /// </summary>
    E_LONGTERM_CURRENT = 35,
    /// <summary>
    /// INSTANTANEOUS ELEMENT
    /// </summary>
    E_INST_CURRENT = 36,
	/// <summary>
	/// INSTANTANEOUS ELEMENT MULTIPLE PARAMETER
	/// </summary>
	E_INST_IR14 = 37,

	}
}
