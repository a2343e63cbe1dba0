namespace TelroVia.Source.Models.SettingModel
{
    /// <summary>
    /// 検索範囲の定義
    /// </summary>
    public static class ClsSearchRange
    {
        /// <summary>中性線の線本数の上限（1～12）</summary>
        public const int MaxRangeOfNeutralCableCalc = 12;
    }

    /// <summary>
    /// 定数値の定義
    /// </summary>
    public static class ClsConstValueDefine
    {
        /// <summary>リストの先頭インデックス</summary>
        public const int FIRST_INDEX = 0;

        /// <summary>ゼロ</summary>
        public const int ZERO_NUM = 0;
    }

    /// <summary>
    /// 中性線の線本数
    /// </summary>
    public enum E_NUMBER_OF_WIRES_OF_NEUTRALWIRES
    {
        /// <summary>1本</summary>
        One = 1,
    }
}
