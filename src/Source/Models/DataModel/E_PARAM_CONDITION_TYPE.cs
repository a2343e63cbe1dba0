namespace TelroVia.Source.Models.DataModel {
  /// <summary>
  /// パラメータの条件処理の種類
  /// </summary>
  public enum E_PARAM_CONDITION_TYPE {
    /// <summary>
    /// 未登録
    /// </summary>
    E_NONE = 0,
    /// <summary>
    /// パラメータの連鎖
    /// </summary>
    E_PARAM_INTERLOCK = 1,
    /// <summary>
    /// Source 一次側電圧の設定
    /// </summary>
    E_SOURCE_PRIMARY_VOLTAGE_SET = 2,
    /// <summary>
    /// Source インピーダンス起算 の計算
    /// </summary>
    E_SOURCE_IMPEDANCE_CALC = 3,
    /// <summary>
    /// Trans 一次側電圧の設定
    /// </summary>
    E_TRANSFORMER_PRIMARY_VOLTAGE_SET = 4,
    /// <summary>
    /// Secondary Current計算処理
    /// </summary>
    E_SECONDARY_CURRENT_CALC = 5,
    /// <summary>
    /// Trans 二次側電流の確認
    /// </summary>
    E_SECONDARY_CURRENT_CHK = 6,
    /// <summary>
    /// Trans IMPEDANCE XR の設定
    /// </summary>
    E_IMPEDANCE_XR_SET = 7,
    /// <summary>
    /// Motor 負荷電流の設定
    /// </summary>
    E_MOTOR_LOAD_CURRENT_SET = 8,
    /// <summary>
    /// GeneralLoad 定格電流の設定
    /// </summary>
    E_GENERAL_LOAD_RATED_CURRENT_SET = 9,
    /// <summary>
    /// FirstWave 波高値の設定
    /// </summary>
    E_FIRST_WAVE_PEEK_VALUE_SET = 10,
    /// <summary>
    /// InrushCurrent 波高値 の計算
    /// </summary>
    E_INRUSH_CURRENT_PEEK_VALUE_CALC = 11,
    /// <summary>
    /// 負荷電流の算出(フィーダ)
    /// </summary>
	  E_LOAD_CURRENT_CALC = 12,
    /// <summary>
    /// 容量の算出係数
    /// </summary>
	  E_CAPACITY_CALC = 13,
    /// <summary>
    /// kVA → kW の演算方法
    /// </summary>
	  E_OUTPUT_CALC = 14,
    /// <summary>
    /// 製品選定変更項目の取得
    /// </summary>
	  E_CHG_ITEM_GET = 15,
    /// <summary>
    /// パワーファクターの算出
    /// </summary>
    E_POWER_FACTOR_CALC = 16,
    /// <summary>
    /// モジュールシェイプの描画
    /// </summary>
    E_SHAPE = 17,
    /// <summary>
    /// ダイアログボタンの出し分け
    /// </summary>
    E_DIALOG = 18,
    /// <summary>
    /// Cable モジュールシェイプの描画
    /// </summary>
    E_CABLE_SHAPE = 19,
    /// <summary>
    /// インバータ情報の表示
    /// </summary>
    E_INFORMATION_DISP = 20,
    /// <summary>
    /// インバータの定格電流算出
    /// </summary>
    E_RATED_CURRENT_CALC = 21,
    /// <summary>
    ///  固定子抵抗算出
    /// </summary>
    E_STATOR_RESISTANCE_CALC = 22,
    /// <summary>
    ///  ブレーカー系統接地箇所変更
    /// </summary>
    E_BREAKER_SYSTEM_EARTHING_CHANGE = 23,
    /// <summary>
    ///  MOTOR二次側電圧設定
    /// </summary>
    E_MOTOR_SECONDARY_VOLTAGE_SET = 24,
    /// <summary>
    ///  MOTORの出力値設定
    /// </summary>
    E_MOTOR_OUTPUT_SET = 25,
    /// <summary>
    ///  コンデンサバンクの定格電圧設定
    /// </summary>
    E_CAPACITORBANK_VOLTAGE_SET = 26,
  }
}
