/*
 * Static electrical-design arithmetic. Text inputs are parsed to decimal and fed into formulas for
 * source, transformer, cable and generator impedance, for load, rated, inrush and short-circuit
 * currents, and for voltage drop and conductor cross-sections. Most formulas come as a pair: a
 * string overload converts every argument with ToDecimal, where unparseable text silently becomes
 * 0, and then calls the decimal overload that does the work. Most decimal overloads run their
 * arithmetic in a try block and return 0, or a 0/0 pair, when a division by zero, an overflow or a
 * non-finite square root throws. As a result, a blank field usually shows up as a zero result
 * rather than an error. Apart from logging each parse through ClsLogger, the class keeps no state,
 * so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace TelroVia
{
    /// <summary>
    /// Static holder for the formulas and their parsing helpers. The rounding-digit constants are
    /// all 3 and are used by some results; other results round to a literal 0 or 3, and several are
    /// not rounded at all. C_ROOT3 is √3 computed in double and cast once, so every formula that
    /// uses it carries only double precision in that factor. CalcMotorContributionForGenerator
    /// chooses between C_MOTOR_CONTRIBUTION_EXITS (4) and C_MOTOR_CONTRIBUTION_NON (3.2). Switches
    /// on the type string treat "0", "1" and "4" as one group, and treat "2" and "3" according to
    /// each formula.
    /// </summary>
    public static class ClsCalculation
    {
        #region Const

        // インピーダンスの丸め桁数
        public const int C_IMPEDANCE_ROUNDED_DECIMALS = 3;

        // 短絡電流の丸め桁数
        public const int C_SHORT_CURRENT_ROUNDED_DECIMALS = 3;

        // 固定子抵抗の丸め桁数
        public const int C_STATOR_RESISTANCE_ROUNDED_DECIMALS = 3;

        // 負荷電流の丸め桁数
        public const int C_GENERAL_LOAD_CURRENT_ROUNDED_DECIMALS = 3;

        // 負荷容量の丸め桁数
        public const int C_GENERAL_LOAD_CAPACITY_ROUNDED_DECIMALS = 3;

        // 負荷出力の丸め桁数
        public const int C_GENERAL_LOAD_OUTPUT_ROUNDED_DECIMALS = 3;

        // 母線許容電流の丸め桁数
        public const int C_BUSBAR_CURRENT_CARRYING_ROUNDED_DECIMALS = 3;

        // ダクト許容電流の丸め桁数
        public const int C_BUSDUCT_RATED_CURRENT_ROUNDED_DECIMALS = 3;

        // 電圧降下の丸め桁数
        public const int C_DROPPED_VOLTAGE_ROUNDED_DECIMALS = 3;

        // 電圧降下割合の丸め桁数
        public const int C_DROPPED_VOLTAGE_PERCENTAGE_ROUNDED_DECIMALS = 3;

        // √3
        public static readonly decimal C_ROOT3 = (decimal)Math.Sqrt(3);

        // 電動機補正係数（自己を含む）
        public static readonly decimal C_MOTOR_CONTRIBUTION_EXITS = 4;

        // 電動機補正係数（自己の寄与は無視）
        public static readonly decimal C_MOTOR_CONTRIBUTION_NON = 3.2m;
        #endregion

        #region 数値演算（ToDecimal）
        /// <summary>
        /// 小数点変換可否を判定する
        /// </summary>
        /// <param name="value">対象文字列</param>
        /// <returns>
        /// true：変換可
        /// false：変換不可
        /// </returns>
        public static Boolean IsEnableToDecimal(string value)
        {
            decimal temp = 0;
            // The parsed value is thrown away and only the success flag is returned. Because the
            // test goes through DecimalTryParse, it follows the same comma-to-period rule, so
            // "1,5" counts as convertible even though plain invariant parsing would read it
            // differently.
            return DecimalTryParse(value, out temp);
        }

        /// <summary>
        /// 小数点へ変換する
        /// </summary>
        /// <param name="value">対象文字列</param>
        /// <returns>変換後の小数点</returns>
        public static decimal ToDecimal(string value)
        {
            decimal temp = 0;
            // The success flag is ignored. On failure TryParse leaves temp at 0, so "abc", null
            // and "" all come back as 0 instead of raising. Every string overload in this class
            // relies on this, which is why a blank divisor ends in the decimal overload's catch
            // and yields 0.
            DecimalTryParse(value, out temp);
            return temp;
        }



        /// <summary>
        /// 変換可能な場合は、数値を変換して返す。
        /// 変換不可の場合は、元の文字列を返す。
        /// 数値以外が入力された場合は、非数値を返却。
        /// </summary>
        /// <param name="value">対象文字列</param>
        /// <returns></returns>
        public static string ToDecimalStringInCulture(string value)
        {
            string result = string.Empty;

            //何も入力されない場合は、空を返す。
            if (string.IsNullOrEmpty(value))
            {
                // Null and empty are turned into an empty string before any parse, so neither
                // reaches DecimalTryParse from this path and neither is logged.
                return string.Empty;
            }

            //数値に変換できる場合
            if (IsEnableToDecimal(value))
            {
                // The text is parsed twice, once to test and once to convert, so two identical log
                // entries are written. ToString() with no culture uses the current thread culture,
                // so 1.5 may print as "1,5" under a culture that uses a comma separator. Input
                // such as "+1.5" or "1e3" comes back in canonical form, "1.5" or "1000".
                result = ToDecimal(value).ToString();
            }
            else
            {
                //数値に変換できない場合は、元の文字列を返す
                result = value;
            }

            return result;
        }

        /// <summary>
        /// リスト内の変換可能な場合は、数値を変換して返す。
        /// 変換不可の場合は、元の文字列を返す。
        /// 数値以外が入力された場合は、非数値を返却。
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<string> ToDecimalStringsInCulture(List<string> list)
        {
            // The list is rewritten in place and the same instance is returned, so anyone else
            // holding that list sees the converted strings. A null list is passed straight back as
            // null.
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // Each element follows ToDecimalStringInCulture: null or empty items become
                    // "", numbers are reformatted, and other text is left as it is.
                    list[i] = ToDecimalStringInCulture(list[i]);
                }
            }
            return list;
        }

        /// <summary>
        /// 変換可能な場合は、数値を変換して返す。
        /// 変換不可の場合は、元の文字列を返す。
        /// 数値以外が入力された場合は、非数値を返却。
        /// </summary>
        /// <param name="value">対象文字列</param>
        /// <returns></returns>
        public static string ToDecimalStringInBritishStyle(string value)
        {
            // ret starts as the input, so text that cannot be parsed is returned unchanged; only
            // null is normalised, to an empty string, by the check below.
            string ret = value;

            //何も入力されない場合は、空を返す。
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            //数値に変換できる場合
            if (IsEnableToDecimal(value))
            {
                decimal num = ToDecimal(value);
                //英語形式の指定                
                var culture = new CultureInfo("en-US"); 
                // en-US always writes '.' as the decimal separator whatever the thread culture,
                // and the default format adds no group separators. So input "1234,5", with the
                // comma read as a point, comes out as "1234.5".
                ret = num.ToString(culture);
            }

            return ret;
        }

        /// <summary>
        /// 変換不可の場合、強制的に0を返却する。
        /// </summary>
        /// <param name="inputValue"></param>
        /// <param name="outputValue"></param>
        /// <returns></returns>
        public static Boolean DecimalTryParse(string inputValue, out decimal outputValue)
        {
            if (!string.IsNullOrEmpty(inputValue))
            {
                // Every comma becomes a period before parsing, so a comma decimal separator is
                // accepted: "12,5" parses as 12.5. A thousands comma is converted too: "1,234"
                // parses as 1.234, and "1,234.5" becomes "1.234.5", which fails and gives 0. The
                // null check is needed because Replace cannot be called on null.
                inputValue = inputValue.Replace(',', '.');
            }

            // NumberStyles.Any with the invariant culture accepts surrounding white space, a
            // leading or trailing sign, parentheses for negatives and exponent notation. On
            // failure, including null input, outputValue is 0 and the result is false.
            bool result = decimal.TryParse(inputValue, NumberStyles.Any, CultureInfo.InvariantCulture, out outputValue);

            // Every call is logged with the normalised input, the value and the flag. So
            // IsEnableToDecimal followed by ToDecimal on the same text writes two entries.
            ClsLogger.Info(string.Format("DecimalTryParse({0}, {1}) = {2}", inputValue, outputValue, result));
            return result;
        }

        #endregion

        #region 値置換え
        /// <summary>
        /// 平方根の計算（３回目設計別セブン向け）
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static decimal Sqrt(decimal value)
        {
            // The value makes a round trip through double, so precision falls to double's and
            // large values lose low digits. A negative argument gives NaN, and casting NaN to
            // decimal throws OverflowException. The formulas that call this catch that exception
            // and return 0.
            return (decimal)Math.Sqrt(decimal.ToDouble(value));
        }

        /// <summary>
        /// 二乗の計算（３回目設計別セブン向け）
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static decimal Squaring(decimal value)
        {
            // There is no overflow guard here. A product beyond decimal's range throws
            // OverflowException to the caller, and most Calc methods turn that into 0.
            return value * value;
        }

        /// <summary>
        /// an（３回目設計別セブン向け）
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static decimal Power(decimal x, decimal y)
        {
            decimal s = 1;
            // The int counter is compared with the decimal exponent, so the loop runs once per
            // integer below y, and s starts at 1. Power(2, 3) is 8. Power(2, 2.5) loops for i = 0,
            // 1 and 2 and also gives 8. Any y of 0 or less returns 1.
            for (int i = 0; i < y; i++)
            {
                s = s * x;
            }
            return s;
        }

        /// <summary>
        /// 丸め（３回目設計別セブン向け）
        /// </summary>
        /// <param name="value"></param>
        /// <param name="decimals"></param>
        /// <returns></returns>
        public static decimal Round(decimal value, int decimals = 0)
        {
            decimal ret = value;

            // decimal.Round throws ArgumentOutOfRangeException when decimals is outside 0 to 28.
            // The catch then rounds to a whole number instead, so Round(1.26m, -1) returns 1
            // rather than failing.
            try
            {
                // AwayFromZero moves midpoints outward: Round(2.5m) is 3, Round(-2.5m) is -3, and
                // Round(1.2345m, 3) is 1.235. This differs from decimal.Round's default, which
                // rounds midpoints to even.
                ret = decimal.Round(value, decimals, MidpointRounding.AwayFromZero);
            }
            catch
            {
                //例外の場合、引数(decimals)無しの呼出しを行う。
                ret = decimal.Round(value, MidpointRounding.AwayFromZero);
            }
            

            return ret; 
        }

        #endregion

        ////////////////////////////////////////////
        // 値計算
        ////////////////////////////////////////////

        #region インピーダンス
        /// <summary>
        /// 電源インピーダンスの算出
        /// </summary>
        /// <param name="baseCapacity">基準容量（MVA）</param>
        /// <param name="capacity">三相短絡電流（kA）</param>
        /// <param name="resistanceReactance">抵抗分・リアクタンス分の比</param>
        /// <param name="impedanceR">抵抗分</param>
        /// <param name="impedanceX">リアクタンス分</param>
        public static void CalcSourceImpedance(
            string baseCapacity
            , string capacity
            , string resistanceReactance
            , out decimal impedanceR
            , out decimal impedanceX)
        {
            // The strings pass through ToDecimal, so blank or non-numeric fields arrive as 0. A
            // capacity of 0 then lands in the decimal overload's catch, and both parts come back
            // as 0.
            CalcSourceImpedance(
                ToDecimal(baseCapacity)
                , ToDecimal(capacity)
                , ToDecimal(resistanceReactance)
                , out impedanceR
                , out impedanceX);
        }

        /// <summary>
        /// 電源インピーダンスの算出
        /// </summary>
        /// <param name="baseCapacity">基準容量（MVA）</param>
        /// <param name="capacity">三相短絡電流（kA）</param>
        /// <param name="resistanceReactance">抵抗分・リアクタンス分の比</param>
        /// <param name="impedanceR">抵抗分</param>
        /// <param name="impedanceX">リアクタンス分</param>
        public static void CalcSourceImpedance(
            decimal baseCapacity
            , decimal capacity
            , decimal resistanceReactance
            , out decimal impedanceR
            , out decimal impedanceX)
        {
            //----------------------
            // %Z = (ベース容量 * 1000) / (三相短絡容量 * 1000000) * 100
            // %Z : 百分率インピーダンス（注：単相２線式はその波高値を%表示します）
            //----------------------

            //出力結果
            impedanceR = 0;
            impedanceX = 0;

            // Worked case: baseCapacity 10 and capacity 0.5 give 10 × 1000 / (0.5 × 1 000 000) ×
            // 100 = 2 as the percent impedance. With ratio 0.75, √(1 + 0.5625) = 1.25, so R = 2 /
            // 1.25 = 1.6 and X = 0.75 × 1.6 = 1.2. The ratio is applied as X over R, so R² + X²
            // always reproduces the percent impedance squared: 2.56 + 1.44 = 4.
            try
            {
                // ベース容量 * 1000
                decimal tempBaseCapacity = decimal.Multiply(baseCapacity, 1000);

                //(三相短絡容量 * 1000000)
                decimal tempCapacity = decimal.Multiply(capacity, 1000000);

                //%Z  = ベース容量 * (1000 * 1000000)/三相短絡容量 * 100%
                decimal tempImpedance = decimal.Multiply(decimal.Divide(tempBaseCapacity, tempCapacity), 100);

                //抵抗分を算出
                impedanceR = decimal.Divide(tempImpedance, Sqrt(decimal.Add(1, Squaring(resistanceReactance))));

                //リアクタンス分を算出
                impedanceX = decimal.Multiply(resistanceReactance, impedanceR);
            }
            catch
            {
                //例外の場合は、0を返却
                impedanceR = 0;
                // A division by zero (capacity 0) or an overflow resets both parts to 0, so
                // callers cannot tell a failed calculation from a genuine zero impedance.
                impedanceX = 0;
            }
        }

        /// <summary>
        /// 変圧器のインピーダンスの算出
        /// </summary>
        /// <param name="baseCapacity">基準容量</param>
        /// <param name="capacity">定格容量(MVA)</param>
        /// <param name="impedance">標準インピーダンス(%)
        /// ※単相2線式はその波高値を%表示</param>
        /// <param name="resistanceReactance">抵抗分・リアクタンス分の比</param>
        /// <param name="contribution">供給比</param>
        /// <param name="impedanceR">抵抗分</param>
        /// <param name="impedanceX">リアクタンス分</param>
        public static void CalcTransformerImpedance(
            string baseCapacity
            , string capacity
            , string impedance
            , string resistanceReactance
            , string contribution
            , out decimal impedanceR
            , out decimal impedanceX)
        {
            // The string argument contribution feeds the decimal overload's motorContribution;
            // every field is parsed with ToDecimal, so blanks become 0.
            CalcTransformerImpedance(
                ToDecimal(baseCapacity)
                , ToDecimal(capacity)
                , ToDecimal(impedance)
                , ToDecimal(resistanceReactance)
                , ToDecimal(contribution)
                , out impedanceR
                , out impedanceX);
        }

        /// <summary>
        /// 変圧器のインピーダンスの算出
        /// </summary>
        /// <param name="baseCapacity">基準容量</param>
        /// <param name="capacity">定格容量(MVA)</param>
        /// <param name="impedance">標準インピーダンス(%)
        /// ※単相2線式はその波高値を%表示</param>
        /// <param name="resistanceReactance">抵抗分・リアクタンス分の比</param>
        /// <param name="motorContribution">供給比</param>
        /// <param name="impedanceR">抵抗分</param>
        /// <param name="impedanceX">リアクタンス分</param>
        public static void CalcTransformerImpedance(
            decimal baseCapacity
            , decimal capacity
            , decimal impedance
            , decimal resistanceReactance
            , decimal motorContribution
            , out decimal impedanceR
            , out decimal impedanceX)
        {
            //----------------------
            // %Z : 百分率インピーダンス（注：単相２線式はその波高値を%表示します）
            //----------------------

            //出力結果
            impedanceR = 0;
            impedanceX = 0;

            // The steps run in a fixed order: split the percent impedance into R and X by the
            // ratio, scale both by the supply ratio, then rescale from the transformer's own
            // rating to the base capacity. Example: impedance 5 and ratio 0.75 give R = 4 and X =
            // 3. A motorContribution of 1 leaves them unchanged. Then baseCapacity 10 over
            // capacity 2 multiplies both by 5, giving R = 20 and X = 15.
            try
            {
                //抵抗分を算出
                impedanceR = decimal.Divide(impedance, (Sqrt(decimal.Add(1, Squaring(resistanceReactance)))));

                //リアクタンス分を算出
                impedanceX = decimal.Multiply(resistanceReactance, impedanceR);

                //各項目に供給比を乗ずる
                impedanceR = decimal.Multiply(impedanceR, motorContribution);
                // A motorContribution of 0, including one parsed from blank text, makes both parts
                // 0 without raising anything, so a zero result here does not necessarily mean a
                // failure.
                impedanceX = decimal.Multiply(impedanceX, motorContribution);

                //(ベース容量/変圧器定格容量)
                decimal tempCapacity = decimal.Divide(baseCapacity, capacity);

                //インピーダンスを算出
                impedanceR = decimal.Multiply(impedanceR, tempCapacity);
                // Multiplying by base over rated capacity expresses the impedance on the common
                // base. A capacity of 0 throws DivideByZeroException just above, and the catch
                // sets both parts to 0.
                impedanceX = decimal.Multiply(impedanceX, tempCapacity);
            }
            catch
            {
                //例外発生時は、0を返却する
                impedanceR = 0;
                impedanceX = 0;
            }
        }

        /// <summary>
        /// ケーブルのインピーダンスの算出
        /// </summary>
        /// <param name="baseCapacity">基準容量（MVA）</param>
        /// <param name="voltage">電路電圧（Ｖ）線間</param>
        /// <param name="resistance">導体抵抗値（Ω/km）</param>
        /// <param name="reactance">リアクタンス（Ω/km）</param>
        /// <param name="wires">並列回線数</param>
        /// <param name="length">長さ（m）</param>
        /// <param name="impedanceR">抵抗分</param>
        /// <param name="impedanceX">リアクタンス分</param>
        public static void CalcCableImpedance(
            string baseCapacity
            , string voltage
            , string resistance
            , string reactance
            , string wires
            , string length
            , out decimal impedanceR
            , out decimal impedanceX)
        {
            // All six strings go through ToDecimal. A blank wires field therefore becomes 0, which
            // ends in the catch of the decimal overload.
            CalcCableImpedance(
                ToDecimal(baseCapacity)
                , ToDecimal(voltage)
                , ToDecimal(resistance)
                , ToDecimal(reactance)
                , ToDecimal(wires)
                , ToDecimal(length)
                , out impedanceR
                , out impedanceX);
        }

        /// <summary>
        /// ケーブルのインピーダンスの算出
        /// </summary>
        /// <param name="baseCapacity">基準容量（MVA）</param>
        /// <param name="voltage">電路電圧（Ｖ）線間</param>
        /// <param name="resistance">導体抵抗値（Ω/km）</param>
        /// <param name="reactance">リアクタンス（Ω/km）</param>
        /// <param name="wires">並列回線数</param>
        /// <param name="length">長さ（m）</param>
        /// <param name="impedanceR">抵抗分</param>
        /// <param name="impedanceX">リアクタンス分</param>
        public static void CalcCableImpedance(
            decimal baseCapacity
            , decimal voltage
            , decimal resistance
            , decimal reactance
            , decimal wires
            , decimal length
            , out decimal impedanceR
            , out decimal impedanceX)
        {
            impedanceR = 0;
            impedanceX = 0;

            // The work has two stages. First the per-kilometre constants are scaled by length
            // divided by the number of parallel runs. Then they are converted by 1000 ×
            // baseCapacity / voltage² × 0.1. Example: resistance 0.5, reactance 0.1, wires 2 and
            // length 100 give a factor of 50, so R = 25 and X = 5. With baseCapacity 10 and
            // voltage 100 the second factor is 10000 / 10000 × 0.1 = 0.1, which leaves R = 2.5 and
            // X = 0.5.
            try
            {
                // インピーダンスの計算 factor = 1/wires * length 並列回線数とケーブルの長さを乗した値
                decimal factor = decimal.Multiply(decimal.Divide(1, wires), length);

                // インピーダンス r 抵抗分 インピーダンスの計算
                impedanceR = decimal.Multiply(resistance, factor);
                // インピーダンス x リアクトル分 インピーダンスの計算
                impedanceX = decimal.Multiply(reactance, factor);

                // 単位を変更する係数 coef = 1000 * base_容量 / 電圧^2 / 10
                factor = decimal.Multiply(
                    decimal.Divide(decimal.Multiply(baseCapacity, 1000), 
                                    Squaring(voltage)),
                    0.1m);

                // 単位を変更する係数をインピーダンスの計算結果に乗ずる
                impedanceR = decimal.Multiply(impedanceR, factor);
                // factor has been reused for the unit coefficient, so the length factor no longer
                // exists at this point. Both parts must be scaled by the first factor before
                // factor is reassigned.
                impedanceX = decimal.Multiply(impedanceX, factor);                
            }
            catch
            {
                // Zero wires or zero voltage divides by zero, and both parts fall back to 0.
                impedanceR = 0;
                impedanceX = 0;
            }
        }

        /// <summary>
        /// 発電機インピーダンスの算出
        /// </summary>
        /// <param name="reactance">過渡リアクタンス。</param>
        /// <param name="statorResistance">固定子回路抵抗。</param>
        /// <param name="cableResistance">地絡点を臨む導体のインピーダンスのうちの抵抗分。</param>
        /// <param name="cableReactance">地絡点を臨む導体のインピーダンスのうちのリアクタンス分。</param>
        /// <param name="impedanceR">[output] 地絡点を臨むインピーダンスの抵抗分。</param>
        /// <param name="impedanceX">[output] 地絡点を臨むインピーダンスのリアクタンス分。</param>
        public static
        void CalcGeneratorImpedance(
            string reactance,
            string statorResistance,
            string cableResistance,
            string cableReactance,
            out decimal impedanceR,
            out decimal impedanceX)
        {
            // This overload only parses the strings. Unparseable text contributes 0 to the sums.
            CalcGeneratorImpedance(
                ToDecimal(reactance),
                ToDecimal(statorResistance),
                ToDecimal(cableResistance),
                ToDecimal(cableReactance),
                out impedanceR,
                out impedanceX);
        }

        /// <summary>
        /// 発電機インピーダンスの算出
        /// </summary>
        /// <param name="reactance">過渡リアクタンス。</param>
        /// <param name="statorResistance">固定子回路抵抗。</param>
        /// <param name="cableResistance">地絡点を臨む導体のインピーダンスのうちの抵抗分。</param>
        /// <param name="cableReactance">地絡点を臨む導体のインピーダンスのうちのリアクタンス分。</param>
        /// <param name="impedanceR">[output] 地絡点を臨むインピーダンスの抵抗分。</param>
        /// <param name="impedanceX">[output] 地絡点を臨むインピーダンスのリアクタンス分。</param>
        public static
        void CalcGeneratorImpedance(
            decimal reactance,
            decimal statorResistance,
            decimal cableResistance,
            decimal cableReactance,
            out decimal impedanceR,
            out decimal impedanceX)
        {
            //----------------------------
            // 計算方法
            //  Z  = (rg + Rc) + j (xg + Xc)
            // Z   ：地絡点を臨むインピーダンス
            // rg  ：固定子回路抵抗
            // xg  ；過渡リアクタンス
            // j   ：虚数
            // Rc  ：地絡点を臨む導体のインピーダンスのうちの抵抗分
            // Xc  ：地絡点を臨む導体のインピーダンスのうちのリアクタンス分
            //----------------------------

            impedanceR = 0;
            impedanceX = 0;

            // This method has no try block, unlike the other impedance routines, so an overflow in
            // either sum reaches the caller. Example: stator resistance 0.02 plus cable resistance
            // 0.05 gives R = 0.07, and reactance 0.25 plus cable reactance 0.03 gives X = 0.28.
            impedanceR = decimal.Add(statorResistance, cableResistance);
            impedanceX = decimal.Add(reactance, cableReactance);
        }
        #endregion

        #region インピーダンス(C#独自)
        /// <summary>
        /// 電源インピーダンスの算出
        /// </summary>
        /// <param name="baseCapacity">基準容量（MVA）</param>
        /// <param name="capacity">三相短絡電流（kA）</param>
        /// <param name="resistanceReactance">抵抗分・リアクタンス分の比</param>
        public static decimal CalcSourceImpedance(
            string baseCapacity
            , string capacity
            , string resistanceReactance)
        {
            // These three-argument overloads return the magnitude rather than the R/X pair. The
            // out-parameter versions have different signatures, so the call site's use of out
            // arguments decides which overload runs.
            return CalcSourceImpedance(
                        ToDecimal(baseCapacity)
                        , ToDecimal(capacity)
                        , ToDecimal(resistanceReactance));
        }

        /// <summary>
        /// 電源インピーダンスの算出
        /// </summary>
        /// <param name="baseCapacity">基準容量（MVA）</param>
        /// <param name="capacity">三相短絡電流（kA）</param>
        /// <param name="resistanceReactance">抵抗分・リアクタンス分の比</param>
        public static decimal CalcSourceImpedance(
                                decimal baseCapacity
                              , decimal capacity
                              , decimal resistanceReactance)
        {
            // R and X come from the out-parameter overload, which already sets them to 0 on
            // failure, so a failed split gives a magnitude of 0 rather than an exception. Because
            // R = %Z / √(1 + k²) and X = kR, the magnitude equals the percent impedance apart from
            // double rounding inside Sqrt. The 1.6/1.2 pair gives √4 = 2, which is rounded to 3
            // places as 2.000.
            decimal resistanceR = 0;
            decimal resistanceX = 0;

            //抵抗分・リアクタンス分を算出
            CalcSourceImpedance(baseCapacity,
                                capacity,
                                resistanceReactance,
                                out resistanceR,
                                out resistanceX);

            //Z = Sqrt([インピーダンス抵抗分]^2 + [インピーダンスリアクタンス分]^2)
            return ClsCalculation.Round(Sqrt(decimal.Add(Squaring(resistanceR),
                                                         Squaring(resistanceX))), ClsCalculation.C_IMPEDANCE_ROUNDED_DECIMALS);
        }

        /// <summary>
        /// 変圧器二次側電流計算
        /// </summary>
        /// <param name="voltage">二次側電圧</param>
        /// <param name="capacity">変圧器定格容量（MVA）</param>
        public static decimal CalcTransformerSecondaryCurrent(string voltage,
                                        string capacity)
        {
            // Both strings are parsed with ToDecimal; a blank voltage becomes 0 and ends as a 0
            // result.
            return CalcTransformerSecondaryCurrent(ToDecimal(voltage),
                                                    ToDecimal(capacity));
        }

        /// <summary>
        /// 変圧器二次側電流計算
        /// </summary>
        /// <param name="voltage">二次側電圧</param>
        /// <param name="capacity">変圧器定格容量（MVA）</param>
        public static decimal CalcTransformerSecondaryCurrent(decimal voltage,
                                        decimal capacity)
        {
            decimal retValue = 0;

            // Rated secondary current is capacity × 1000 / (√3 × voltage), rounded to whole
            // amperes away from zero. Example: capacity 100 and voltage 200 give 100000 / 346.41 ≈
            // 288.68, returned as 289.
            try
            {
                //----------------------
                // 定格二次電流 = 定格kVA / (√3 * 二次電圧)
                // I : A
                //----------------------
                retValue = decimal.Divide(decimal.Multiply(capacity, 1000)
                                                ,decimal.Multiply(C_ROOT3, voltage));

                retValue = Round(retValue, 0);

            }
            catch
            {
                // A voltage of 0 throws DivideByZeroException, and the method returns 0.
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 変圧器突入電流波高値計算
        /// </summary>
        /// <param name="current">定格二次電流</param>
        /// <param name="peakValue">突入電流係数</param>
        public static decimal CalcTransformerInrushCurrentPeekValue(string current,
                                                            string peakValue)
        {
            return CalcTransformerInrushCurrentPeekValue(ToDecimal(current),
                                                         ToDecimal(peakValue));
        }

        /// <summary>
        /// 変圧器突入電流波高値計算
        /// </summary>
        /// <param name="current">定格二次電流</param>
        /// <param name="peakValue">突入電流係数</param>
        public static decimal CalcTransformerInrushCurrentPeekValue(decimal current,
                                                            decimal peakValue)
        {
            decimal retValue = 0;

            try
            {
                //----------------------
                // 突入電流波高値 = 定格二次電流 * 係数
                // I : A
                //----------------------
                retValue = decimal.Multiply(current, peakValue);

                // The peak is the rated current times the coefficient, rounded to whole amperes:
                // 289 × 10 = 2890, and 288.68 × 10 = 2886.8 becomes 2887. Only an overflow reaches
                // the catch.
                retValue = Round(retValue, 0);

            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 負荷容量計算（負荷情報より）
        /// </summary>
        /// <param name="type">電源タイプ</param>
        /// <param name="voltage">使用電圧</param>
        /// <param name="current">負荷情報</param>
        public static decimal CalcGeneralLoadCapacityByLadCurrent(string type,
                                                                   string voltage,
                                                                    string current)
        {
            // The type code stays a string and is passed through unchanged; only voltage and
            // current are parsed.
            return CalcGeneralLoadCapacityByLadCurrent(type,
                                                       ToDecimal(voltage),
                                                       ToDecimal(current));
        }

        /// <summary>
        /// 負荷容量計算（負荷情報より）
        /// </summary>
        /// <param name="type">電源タイプ</param>
        /// <param name="voltage">使用電圧</param>
        /// <param name="current">負荷情報</param>
        public static decimal CalcGeneralLoadCapacityByLadCurrent(string type,
                                                                   decimal voltage,
                                                                    decimal current)
        {
            decimal retValue = 0;

            try
            {
                //----------------------
                // 負荷容量 = (使用電圧 * 負荷電流 *　√3)/1000（三相３線式）
                //         = (使用電圧 * 負荷電流 *　√3)/1000（単相３線式　０相）
                //         = (使用電圧 * 負荷電流)/1000（直流式）
                //         = (使用電圧 * 負荷電流)/(√3 * 1000)（二相３線式）
                //----------------------
                decimal tempcapacity = decimal.Multiply(voltage, current);

                // Type codes "0", "1" and "4" share the √3 formula, "2" divides by 1000 only, and
                // "3" divides by √3 × 1000. Any other code, including null, matches no case, so
                // retValue stays 0 and 0 is returned. Example with voltage 200 and current 100:
                // type "0" gives 34.641, "2" gives 20.000 and "3" gives 11.547.
                switch (type)
                {
                    case "0":
                    case "1":
                    case "4":
                        retValue = decimal.Divide(decimal.Multiply(C_ROOT3, tempcapacity), 1000);
                        break;
                    case "2":
                        retValue = decimal.Divide(tempcapacity, 1000);
                        break;
                    case "3":
                        retValue = decimal.Divide(tempcapacity, decimal.Multiply(C_ROOT3, 1000));
                        break;
                }

                // The result is rounded away from zero to C_GENERAL_LOAD_CAPACITY_ROUNDED_DECIMALS
                // places, which is 3.
                retValue = Round(retValue, ClsCalculation.C_GENERAL_LOAD_CAPACITY_ROUNDED_DECIMALS);
                
            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 負荷出力(kW)計算（負荷容量情報より）
        /// </summary>
        /// <param name="type">電源タイプ</param>
        /// <param name="capacity">負荷容量</param>
        /// <param name="powerFactor">負荷力率</param>
        public static decimal CalcGeneralLoadOutputByCapacity(string type,
                                                                string capacity,
                                                                string powerFactor)
        {
            return CalcGeneralLoadOutputByCapacity(type,
                                                       ToDecimal(capacity),
                                                       ToDecimal(powerFactor));
        }

        /// <summary>
        /// 負荷出力(kW)計算（負荷容量情報より）
        /// </summary>
        /// <param name="type">電源タイプ</param>
        /// <param name="capacity">負荷容量</param>
        /// <param name="powerFactor">負荷力率</param>
        public static decimal CalcGeneralLoadOutputByCapacity(string type,
                                                                decimal capacity,
                                                                decimal powerFactor)
        {
            decimal retValue = 0;

            try
            {
                //----------------------
                // 負荷出力 = 負荷容量 * 負荷力率（三相３線式）
                //         = 負荷容量 * 負荷力率（単相３線式　０相）
                //         = 負荷容量 * 負荷力率（直流式）
                //         = 負荷容量 * 負荷力率（二相３線式）
                //----------------------

                switch (type)
                {
                    // Every listed type uses the same product, so the type only matters in that an
                    // unlisted code returns 0. Example: capacity 34.641 and power factor 0.8 give
                    // 27.7128, rounded to 27.713.
                    case "0":
                    case "1":
                    case "4":
                        retValue = decimal.Multiply(capacity, powerFactor);
                        break;
                    case "2":
                        retValue = decimal.Multiply(capacity, powerFactor);
                        break;
                    case "3":
                        retValue = decimal.Multiply(capacity, powerFactor);
                        break;
                }

                retValue = Round(retValue, ClsCalculation.C_GENERAL_LOAD_OUTPUT_ROUNDED_DECIMALS);
            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 負荷電流値計算（負荷容量より）
        /// </summary>
        /// <param name="type">電源タイプ</param>
        /// <param name="voltage">使用電圧</param>
        /// <param name="capacity">負荷容量</param>
        public static decimal CalcGeneralLoadLadCurrentByCapacity(string type,
                                                                   string voltage,
                                                                    string capacity)
        {
            return CalcGeneralLoadLadCurrentByCapacity(type,
                                                       ToDecimal(voltage),
                                                       ToDecimal(capacity));
        }

        /// <summary>
        /// 負荷電流値計算（負荷容量より）
        /// </summary>
        /// <param name="type">電源タイプ</param>
        /// <param name="voltage">使用電圧</param>
        /// <param name="capacity">負荷容量</param>
        public static decimal CalcGeneralLoadLadCurrentByCapacity(string type,
                                                                   decimal voltage,
                                                                    decimal capacity)
        {
            decimal retValue = 0;

            try
            {
                //----------------------
                // 負荷電流 = (負荷容量 * 1000)/(使用電圧 * √3)（三相３線式）
                //         = (負荷容量 * 1000)/(使用電圧 * √3)（単相３線式　０相）
                //         = (負荷容量 * 1000)/使用電圧（直流式）
                //         = (負荷容量 * 1000 * √3)/使用電圧（二相３線式）
                //----------------------

                switch (type)
                {
                    // Each type group is the inverse of CalcGeneralLoadCapacityByLadCurrent, so a
                    // capacity computed there maps back to its current. For example, capacity
                    // 34.641 at 200 V with type "0" gives 34641 / 346.41016 ≈ 100.000. Type "2"
                    // divides by voltage alone, and type "3" multiplies by √3 instead of dividing.
                    // An unlisted type gives 0.
                    case "0":
                    case "1":
                    case "4":
                        retValue = decimal.Divide(decimal.Multiply(capacity, 1000),
                                                  decimal.Multiply(C_ROOT3, voltage));
                        break;
                    case "2":
                        retValue = decimal.Divide(decimal.Multiply(capacity, 1000), voltage);
                        break;
                    case "3":
                        retValue = decimal.Divide(decimal.Multiply(
                                                    decimal.Multiply(
                                                        capacity, 1000), C_ROOT3), voltage);
                        break;
                }

                retValue = Round(retValue, ClsCalculation.C_GENERAL_LOAD_CURRENT_ROUNDED_DECIMALS);
                
            }
            catch
            {
                // A voltage of 0 reaches this point through DivideByZeroException, and 0 is
                // returned.
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 負荷電流値計算（出力より）
        /// </summary>
        /// <param name="type">電源タイプ</param>
        /// <param name="voltage">使用電圧</param>
        /// <param name="output">負荷出力</param>
        /// <param name="powerFactor">負荷力率</param>
        public static decimal CalcGeneralLoadLadCurrentByOutput(string type,
                                                                   string voltage,
                                                                    string output,
                                                                        string powerFactor)
        {
            return CalcGeneralLoadLadCurrentByOutput(type,
                                                       ToDecimal(voltage),
                                                       ToDecimal(output),
                                                       ToDecimal(powerFactor));
        }

        /// <summary>
        /// 負荷電流値計算（出力より）
        /// </summary>
        /// <param name="type">電源タイプ</param>
        /// <param name="voltage">使用電圧</param>
        /// <param name="output">負荷出力</param>
        /// <param name="powerFactor">負荷力率</param>
        public static decimal CalcGeneralLoadLadCurrentByOutput(string type,
                                                                   decimal voltage,
                                                                    decimal output,
                                                                        decimal powerFactor)
        {
            decimal retValue = 0;

            try
            {
                //----------------------
                // 負荷電流 = ((負荷出力 / 負荷力率) * 1000)/(使用電圧 * √3)（三相３線式）
                //         = ((負荷出力 / 負荷力率) * 1000)/(使用電圧 * √3)（単相３線式　０相）
                //         = ((負荷出力 / 負荷力率) * 1000)/使用電圧（直流式）
                //         = ((負荷出力 / 負荷力率) * 1000 * √3)/使用電圧（二相３線式）
                //----------------------

                switch (type)
                {
                    // Apparent power, output / powerFactor, is formed first, and then the same
                    // per-type current formula as CalcGeneralLoadLadCurrentByCapacity is applied.
                    // Example with type "0": output 27.713 and power factor 0.8 give 34.64125,
                    // then × 1000 / 346.41016 ≈ 100.0007, rounded to 100.001. A power factor of 0
                    // throws DivideByZeroException and returns 0.
                    case "0":
                    case "1":
                    case "4":
                        retValue = decimal.Divide(decimal.Multiply(
                            (decimal.Divide(output, powerFactor)), 1000), 
                            decimal.Multiply(C_ROOT3, voltage));
                        break;
                    case "2":
                        retValue = decimal.Divide(decimal.Multiply(
                            (decimal.Divide(output, powerFactor)), 1000), voltage);
                        break;
                    case "3":
                        retValue = decimal.Divide(
                                        decimal.Multiply(
                                            decimal.Multiply(
                                                (decimal.Divide(output, powerFactor)), 1000), C_ROOT3), voltage);
                        break;
                }

                retValue = Round(retValue, ClsCalculation.C_GENERAL_LOAD_CURRENT_ROUNDED_DECIMALS);

            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 負荷容量計算（出力より）
        /// </summary>
        /// <param name="type">電源タイプ</param>
        /// <param name="output">負荷出力</param>
        /// <param name="powerFactor">負荷力率</param>
        public static decimal CalcGeneralLoadCapacityByOutput(string type,
                                                                   string output,
                                                                        string powerFactor)
        {
            return CalcGeneralLoadCapacityByOutput(type,
                                                       ToDecimal(output),
                                                       ToDecimal(powerFactor));
        }

        /// <summary>
        /// 負荷容量計算（出力より）
        /// </summary>
        /// <param name="type">電源タイプ</param>
        /// <param name="output">負荷出力</param>
        /// <param name="powerFactor">負荷力率</param>
        public static decimal CalcGeneralLoadCapacityByOutput(string type,
                                                                   decimal output,
                                                                        decimal powerFactor)
        {
            decimal retValue = 0;

            try
            {
                //----------------------
                // 負荷容量 = 負荷出力 / 負荷力率（三相３線式）
                //         = 負荷出力 / 負荷力率（単相３線式　０相）
                //         = 負荷出力 / 負荷力率（直流式）
                //         = 負荷出力 / 負荷力率（二相３線式）
                //----------------------

                switch (type)
                {
                    // Every listed type divides output by power factor. An unlisted code leaves
                    // the result at 0, and a power factor of 0 reaches the catch. Example: 27.713
                    // / 0.8 = 34.64125, rounded to 34.641.
                    case "0":
                    case "1":
                    case "4":
                        retValue = decimal.Divide(output,powerFactor);
                        break;
                    case "2":
                        retValue = decimal.Divide(output, powerFactor);
                        break;
                    case "3":
                        retValue = decimal.Divide(output, powerFactor);
                        break;
                }

                retValue = Round(retValue, ClsCalculation.C_GENERAL_LOAD_CAPACITY_ROUNDED_DECIMALS);
            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 発電機定格電流
        /// </summary>
        /// <param name="voltage">使用電圧</param>
        /// <param name="capacity">定格容量</param>
        public static decimal CalcGeneratorRatedCurrent(string voltage,
                                                        string capacity)
        {
            return CalcGeneratorRatedCurrent(ToDecimal(voltage),
                                             ToDecimal(capacity));
        }

        /// <summary>
        /// 発電機定格電流
        /// </summary>
        /// <param name="voltage">使用電圧</param>
        /// <param name="capacity">定格容量</param>
        public static decimal CalcGeneratorRatedCurrent(decimal voltage,
                                                        decimal capacity)
        {
            decimal retValue = 0;

            // The arithmetic is the same as CalcTransformerSecondaryCurrent. Capacity 100 at
            // voltage 200 gives about 288.68, which is returned as 289 after whole-ampere
            // rounding.
            try
            {
                //----------------------
                // 定格電流 = (容量 * 1000)/(電圧 * √3)
                //----------------------

                retValue = decimal.Divide(capacity * 1000,
                                          decimal.Multiply(C_ROOT3, voltage));

                retValue = Round(retValue, 0);
            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 発電機内部の抵抗
        /// </summary>
        /// <param name="frequency">定格周波数(Hz)</param>
        /// <param name="reactance">過渡リアクタンス(%)</param>
        /// <param name="DcTimeConstant">過渡定格時定数(s)</param>
        public static decimal CalcGeneratorStatorResistance(string frequency,
                                                            string reactance,
                                                            string DcTimeConstant)
        {
            return CalcGeneratorStatorResistance(ToDecimal(frequency),
                                                  ToDecimal(reactance),
                                                   ToDecimal(DcTimeConstant));
        }

        /// <summary>
        /// 発電機内部の抵抗
        /// </summary>
        /// <param name="frequency">定格周波数(Hz)</param>
        /// <param name="reactance">過渡リアクタンス(%)</param>
        /// <param name="DcTimeConstant">過渡定格時定数(s)</param>
        public static decimal CalcGeneratorStatorResistance(decimal frequency,
                                                            decimal reactance,
                                                            decimal DcTimeConstant)
        {
            decimal retValue = 0;

            // Resistance is reactance / (2π × frequency × time constant), with π written as a
            // decimal literal and the result rounded to a literal 3 places. Example: reactance 20,
            // frequency 50 and time constant 0.1 give 2π × 50 × 0.1 ≈ 31.4159, and 20 / 31.4159 ≈
            // 0.63662, returned as 0.637. A frequency or time constant of 0 returns 0.
            try
            {
                //----------------------
                // 固定子抵抗 = 過渡ﾘﾀｸﾀﾝｽ(%)/(2π×周波数(回/s)×時定数(s))
                //----------------------

                retValue = decimal.Divide(reactance,
                                          decimal.Multiply(decimal.Multiply(decimal.Multiply(2, 3.14159265358979m),
                                                                            frequency),
                                                           DcTimeConstant));

                retValue = Round(retValue, 3);
            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }
        /// <summary>
        /// 電線定格電流
        /// </summary>
        /// <param name="loadCurrent">負荷電流</param>
        /// <param name="safetyFactor">安全率</param>
        public static decimal CalcGeneralLoadRatedCurrent(string loadCurrent,
                                                          string safetyFactor)
        {
            // The two-string overload resolves to the percentage version below, not the
            // three-argument one with a reduction factor.
            return CalcGeneralLoadRatedCurrent(ToDecimal(loadCurrent),
                                             ToDecimal(safetyFactor));
        }

        /// <summary>
        /// 電線定格電流
        /// </summary>
        /// <param name="loadCurrent">負荷電流</param>
        /// <param name="safetyFactor">安全率</param>
        public static decimal CalcGeneralLoadRatedCurrent(decimal loadCurrent,
                                                          decimal safetyFactor)
        {
            decimal retValue = 0;

            // Here the safety factor is a percentage. loadCurrent 100 with safetyFactor 125 gives
            // 100 × 1.25 = 125.000. The three-argument overload below uses safetyFactor as a plain
            // multiplier, so passing 125 there would multiply by 125.
            try
            {
                //----------------------
                // 電線定格電流 = 負荷電流 * (安全率 /100)
                //----------------------

                retValue = decimal.Multiply(loadCurrent, decimal.Divide(safetyFactor, 100));

                retValue = Round(retValue, ClsCalculation.C_GENERAL_LOAD_CURRENT_ROUNDED_DECIMALS);

            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 電線定格電流
        /// </summary>
        /// <param name="loadCurrent">負荷電流</param>
        /// <param name="safetyFactor">安全率</param>
        /// <param name="reductionFactor">低減率</param>
        public static decimal CalcGeneralLoadRatedCurrent(string loadCurrent,
                                                            string safetyFactor,
                                                                string reductionFactor)
        {
            return CalcGeneralLoadRatedCurrent(ToDecimal(loadCurrent),
                                             ToDecimal(safetyFactor),
                                                    ToDecimal(reductionFactor));
        }

        /// <summary>
        /// 電線定格電流
        /// </summary>
        /// <param name="loadCurrent">負荷電流</param>
        /// <param name="safetyFactor">安全率</param>
        /// <param name="reductionFactor">低減率</param>
        public static decimal CalcGeneralLoadRatedCurrent(decimal loadCurrent,
                                                           decimal safetyFactor,
                                                                decimal reductionFactor)
        {
            decimal retValue = 0;

            // safetyFactor multiplies directly and reductionFactor divides: 100 × 1.25 / 0.8 =
            // 156.25, returned as 156.250. A reductionFactor of 0, including one parsed from blank
            // text, returns 0.
            try
            {
                //----------------------
                // 電線定格電流 = (安全率 * 負荷電流)/低減率
                //----------------------

                retValue = decimal.Divide(decimal.Multiply(loadCurrent, safetyFactor), reductionFactor);

                retValue = Round(retValue, ClsCalculation.C_GENERAL_LOAD_CURRENT_ROUNDED_DECIMALS);
            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 変圧器一次側電流
        /// </summary>
        /// <param name="upsideSecondaryVoltage">一次側の二次側電圧</param>
        /// <param name="secondaryVoltage">二次側電圧</param>
        /// <param name="secondaryCurrent">二次側電流</param>
        public static decimal CalcTransformerPrimaryCurrent(string upsideSecondaryVoltage,
                                                            string secondaryVoltage,
                                                            string secondaryCurrent)
        {
            return CalcTransformerPrimaryCurrent(ToDecimal(upsideSecondaryVoltage),
                                                  ToDecimal(secondaryVoltage),
                                                   ToDecimal(secondaryCurrent));
        }

        /// <summary>
        /// 変圧器一次側電流
        /// </summary>
        /// <param name="upsideSecondaryVoltage">一次側の二次側電圧</param>
        /// <param name="secondaryVoltage">二次側電圧</param>
        /// <param name="secondaryCurrent">二次側電流</param>
        public static decimal CalcTransformerPrimaryCurrent(decimal upsideSecondaryVoltage,
                                                            decimal secondaryVoltage,
                                                            decimal secondaryCurrent)
        {
            decimal retValue = 0;

            // The current is scaled by the voltage ratio and rounded to whole amperes: 289 A × 200
            // / 6600 ≈ 8.76, returned as 9. An upsideSecondaryVoltage of 0 returns 0.
            try
            {
                //----------------------
                // 一次側電流 = 二次側電流 * (二次側電圧 / 一次側の二次側電圧)
                //----------------------

                retValue = decimal.Multiply(secondaryCurrent, decimal.Divide(secondaryVoltage, upsideSecondaryVoltage));

                retValue = Round(retValue, 0);
            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 電線または、ケーブルの許容電流(復帰率も加味した値)を取得する。
        /// </summary>
        /// <param name="ratedCurrent">電線定格電流</param>
        /// <param name="reductionFactor">電流減少係数</param>
        /// <param name="materialReductionFactor">材料の低減係数</param>
        /// <param name="wiresNumber">線路当たりの条数</param>
        public static decimal CalcAllowableCurrentCarryingCapacity(string ratedCurrent, string reductionFactor, 
            string materialReductionFactor,
            string wiresNumber)
        {
            return CalcAllowableCurrentCarryingCapacity(
                ToDecimal(ratedCurrent),
                ToDecimal(reductionFactor),
                ToDecimal(materialReductionFactor),
                ToDecimal(wiresNumber));
        }

        /// <summary>
        /// 電線または、ケーブルの許容電流(復帰率も加味した値)を取得する。
        /// </summary>
        /// <param name="ratedCurrent">電線定格電流</param>
        /// <param name="reductionFactor">電流減少係数</param>
        /// <param name="materialReductionFactor">材料の低減係数</param>
        /// <param name="wiresNumber">線路当たりの条数</param>
        public static decimal CalcAllowableCurrentCarryingCapacity(decimal ratedCurrent,
                                                                   decimal reductionFactor,
                                                                   decimal materialReductionFactor,
                                                                   decimal wiresNumber)
        {
            decimal retValue = 0;

            // The divisors are applied one after another, and the result is rounded to whole
            // amperes away from zero. Rated current 300 over 2 runs, with reduction 0.8 and
            // material factor 1, gives 187.5, returned as 188. Any zero divisor returns 0.
            try
            {
                // 許容電流 = ((定格電流 ÷ 線路当たりの電線の条数) ÷ 電流減少係数) ÷ 材料の低減係数

                retValue = decimal.Divide(decimal.Divide(
                                            decimal.Divide(ratedCurrent, wiresNumber), reductionFactor), 
                                                materialReductionFactor);

                retValue = Round(retValue, 0);

            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 電動機皮相分計算
        /// </summary>
        /// <param name="output">出力</param>
        /// <param name="powerFactor">力率</param>
        /// <param name="efficiency">効率</param>
        public static decimal CalcMotorApparentPower(string output,
                                                     string powerFactor,
                                                     string efficiency)
        {
            return CalcMotorApparentPower(ToDecimal(output),
                                          ToDecimal(powerFactor),
                                          ToDecimal(efficiency));
        }

        /// <summary>
        /// 電動機皮相分計算
        /// </summary>
        /// <param name="output">出力</param>
        /// <param name="powerFactor">力率</param>
        /// <param name="efficiency">効率</param>
        public static decimal CalcMotorApparentPower(decimal output,
                                                     decimal powerFactor,
                                                     decimal efficiency)
        {
            decimal retValue = 0;

            // Nothing is rounded, so callers get full decimal precision. Output 7.5, power factor
            // 0.8 and efficiency 0.9 give 7.5 / 0.72 = 10.41666…. A power factor or efficiency of
            // 0 returns 0.
            try
            {
                //----------------------
                // 電動機皮相分 = 出力 / (効率 * 力率)
                //----------------------
                retValue = decimal.Divide(output, decimal.Multiply(powerFactor, efficiency));
            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 電動機寄与倍率計算
        /// </summary>
        /// <param name="capacity">発電機容量</param>
        /// <param name="apparentPower">電動機皮相分</param>
        public static decimal CalcMotorContributionCoefficient(string capacity,
                                                               string apparentPower)
        {
            return CalcMotorContributionCoefficient(ToDecimal(capacity),
                                                    ToDecimal(apparentPower));
        }

        /// <summary>
        /// 電動機寄与倍率計算
        /// </summary>
        /// <param name="capacity">発電機容量</param>
        /// <param name="apparentPower">電動機皮相分</param>
        public static decimal CalcMotorContributionCoefficient(decimal capacity,
                                                               decimal apparentPower)
        {
            decimal retValue = 0;

            try
            {
                // The coefficient is 5C / (5C + 1.1S). For positive inputs it stays between 0 and
                // 1 and falls as the motor load grows. Capacity 100 and apparent power 50 give 500
                // / 555 ≈ 0.9009. If both are zero the divisor is zero and 0 is returned. The
                // value is not rounded.
                decimal x = decimal.Multiply(5, capacity);
                retValue = decimal.Divide(x, decimal.Add(x, decimal.Multiply(1.1m, apparentPower)));
            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 短絡電流計算
        /// </summary>
        /// <param name="capacity">定格容量</param>
        /// <param name="voltage">電路電圧</param>
        /// <param name="impedance">回路インピーダンス</param>
        public static decimal CalcIk3(string capacity,
                                                  string voltage,
                                                  string impedance)
        {
            // The string entry point is named CalcIk3, but after parsing it runs
            // CalcShortCircuitCurrent.
            return CalcShortCircuitCurrent(ToDecimal(capacity),
                                          ToDecimal(voltage),
                                          ToDecimal(impedance));
        }

        /// <summary>
        /// 短絡電流計算
        /// </summary>
        /// <param name="capacity">定格容量</param>
        /// <param name="voltage">電路電圧</param>
        /// <param name="impedance">回路インピーダンス</param>
        public static decimal CalcShortCircuitCurrent(decimal capacity,
                                                  decimal voltage,
                                                  decimal impedance)
        {
            decimal retValue = 0;

            // The result is (capacity × 1000) / (√3 × voltage × impedance) × 0.1, not rounded.
            // Example: capacity 10, voltage 200 and impedance 5 give 10000 / 1732.05 ≈ 5.7735,
            // then × 0.1 ≈ 0.57735. A voltage or impedance of 0 returns 0.
            try
            {
                //----------------------
                // 短絡電流 = (定格容量 * 1000)/(√3 * 電路電圧 * 回路インピーダンス）* 0.1
                //----------------------
                decimal x = decimal.Multiply(capacity, 1000);
                decimal y = decimal.Multiply(decimal.Multiply(C_ROOT3, voltage), impedance);

                retValue = decimal.Multiply(decimal.Divide(x, y), 0.1m);
            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }


        /// <summary>
        /// 短絡電流計算(発電機)
        /// </summary>
        /// <param name="frequency"></param>
        /// <param name="voltage">使用電圧</param>
        ///  <param name="capacity">発電機容量</param>
        /// <param name="transientReactance"></param>
        ///  <param name="initTransientReactance"></param>
        /// <param name="timeConstant"></param>
        ///  <param name="initTimeConstant"></param>
        /// <param name="statorResistance"></param>
        ///  <param name="cableResistance"></param>
        ///   <param name="cableReactance"></param>
        public static decimal CalcGeneratorShortCircuitCurrent(string frequency,
                                                 string voltage,
                                                 string capacity,
                                                string transientReactance,
                                                 string initTransientReactance,
                                                 string timeConstant,
                                                string initTimeConstant,
                                                 string statorResistance,
                                                 string cableResistance,
                                                  string cableReactance)
        {
            // All ten strings are parsed with ToDecimal in the same order as the decimal
            // overload's parameters, so any blank becomes 0.
            return CalcGeneratorShortCircuitCurrent(ToDecimal(frequency),
                                                    ToDecimal(voltage),
                                                    ToDecimal(capacity),
                                                  ToDecimal(transientReactance),
                                                   ToDecimal(initTransientReactance),
                                                   ToDecimal(timeConstant),
                                                  ToDecimal(initTimeConstant),
                                                   ToDecimal(statorResistance),
                                                   ToDecimal(cableResistance), ToDecimal(cableReactance));
        }

        /// <summary>
        /// 短絡電流計算(発電機)
        /// </summary>
        /// <param name="frequency"></param>
        /// <param name="voltage">使用電圧</param>
        ///  <param name="capacity">発電機容量</param>
        /// <param name="transientReactance"></param>
        ///  <param name="initTransientReactance"></param>
        /// <param name="timeConstant"></param>
        ///  <param name="initTimeConstant"></param>
        /// <param name="statorResistance"></param>
        ///  <param name="cableResistance"></param>
        ///   <param name="cableReactance"></param>
        public static decimal CalcGeneratorShortCircuitCurrent(decimal frequency,
                                              decimal voltage,
                                                decimal capacity,
                                                  decimal transientReactance,
                                                 decimal initTransientReactance,
                                                 decimal timeConstant,
                                                decimal initTimeConstant,
                                                 decimal statorResistance,
                                                 decimal cableResistance,
                                                  decimal cableReactance)
        {
            decimal retValue = 0;

            // Two currents are built on the same resistance x, stator plus cable. The initial one
            // uses the initial transient reactance and the later one uses the transient reactance,
            // each as capacity × 100 / (√3 × voltage × |Z|). A time constant adjusted by the cable
            // reactance then sets how far the initial current has decayed toward the later one.
            try
            {
                // 三相回路一線に対する相分回路定数（初期過渡リアクタンス）
                decimal x = decimal.Add(statorResistance, cableResistance);
                // y is overwritten further down with transientReactance + cableReactance, while x
                // is kept for both magnitudes. The initial-transient magnitude therefore has to be
                // taken before that reassignment, so the order of these steps matters.
                decimal y = decimal.Add(initTransientReactance, cableReactance);

                // 三相短絡回路絶対値
                decimal absoluteValue = Sqrt(decimal.Add(decimal.Multiply(x, x), decimal.Multiply(y, y)));

                // 初期過渡短絡電流を計算する。
                decimal initSlipImpedance =
                    decimal.Divide(decimal.Multiply(capacity, 100), 
                    decimal.Multiply(decimal.Multiply(C_ROOT3, voltage), absoluteValue));

                // 三相回路一線に対する相分回路定数（過渡リアクタンス）
                y = decimal.Add(transientReactance, cableReactance);

                // 三相短絡回路絶対値
                absoluteValue = Sqrt(decimal.Add(decimal.Multiply(x, x), decimal.Multiply(y, y)));

                // 過渡短絡電流を計算する。
                decimal slipImpedance =
                    decimal.Divide(decimal.Multiply(capacity, 100),
                    decimal.Multiply(decimal.Multiply(C_ROOT3, voltage), absoluteValue));

                // 短絡回路時定数
                decimal shortCircuitTime =
                    decimal.Multiply(initTimeConstant,
                                     decimal.Divide(
                                                    decimal.Add(1m,decimal.Divide(cableReactance, decimal.Add(initTransientReactance, cableReactance))),
                                                    decimal.Add(1m,decimal.Divide(cableReactance, decimal.Add(transientReactance, cableReactance)))));

                // x1 = 1 / (2 * f * T)
                decimal x1 = decimal.Divide(1, decimal.Multiply(2m * frequency, shortCircuitTime));

                // f(x) = Y2 + ((Y1 - Y2) * e^(-x1))
                decimal retTemp = decimal.Add(slipImpedance,
                    decimal.Multiply(
                        decimal.Subtract(initSlipImpedance,
                                         slipImpedance),
                        (decimal)Math.Exp((double)decimal.Multiply(x1, decimal.MinusOne))));

                // x1 = 1 / (2 × frequency × T) is half a period divided by the adjusted time
                // constant. So e^(−x1) is the share of the gap between the two currents that
                // remains after half a cycle. With cableReactance 0 the adjustment ratio is 1 and
                // T equals initTimeConstant. At frequency 50 and T 0.01, x1 = 1 and e^(−1) ≈
                // 0.368, so the result is 1.1 × (I′ + 0.368 × (I″ − I′)). The exponential is
                // computed in double and cast back to decimal.
                retValue = decimal.Multiply(1.1m, retTemp);
            }
            catch
            {
                // Any zero divisor returns 0. That covers voltage, a zero magnitude, a zero sum of
                // reactances in the time-constant ratio, frequency and initTimeConstant.
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 母線の許容電流
        /// </summary>
        /// <param name="ratedCurrent">電線定格電流</param>
        /// <param name="reductionFactor">低減係数</param>
        /// <param name="horizontalCorrection">水平配置補正値</param>
        /// <param name="neighborhoodCorrection">近接配置補正値</param>
        public static decimal CalcBusbarCurrentCarrying(string ratedCurrent,
                                                        string reductionFactor,
                                                        string horizontalCorrection,
                                                        string neighborhoodCorrection)
        {
            return CalcBusbarCurrentCarrying(ToDecimal(ratedCurrent),
                                             ToDecimal(reductionFactor),
                                             ToDecimal(horizontalCorrection),
                                             ToDecimal(neighborhoodCorrection));
        }

        /// <summary>
        /// 母線の許容電流
        /// </summary>
        /// <param name="ratedCurrent">電線定格電流</param>
        /// <param name="reductionFactor">低減係数</param>
        /// <param name="horizontalCorrection">水平配置補正値</param>
        /// <param name="neighborhoodCorrection">近接配置補正値</param>
        public static decimal CalcBusbarCurrentCarrying(decimal ratedCurrent,
                                                        decimal reductionFactor,
                                                        decimal horizontalCorrection,
                                                        decimal neighborhoodCorrection)
        {
            decimal retValue = 0;

            // Dividing by 1 / factor gives the same value as multiplying by the factor, except
            // that a zero factor throws in decimal.Divide(1, 0) and the catch returns 0. Example:
            // rated 1000 with factors 0.8, 0.9 and 0.95 gives 684.000. A factor such as 3 makes 1
            // / 3 a rounded decimal, so tiny residues can appear before the final 3-place rounding
            // removes them.
            try
            {
                //----------------------
                // 許容電流 = ((定格電流 / (1 / 低減係数)) / (1 / 水平配置補正値)) / (1 / 近接配置補正値)
                //----------------------

                retValue = decimal.Divide(ratedCurrent, decimal.Divide(1, reductionFactor));
                retValue = decimal.Divide(retValue, decimal.Divide(1, horizontalCorrection));
                retValue = decimal.Divide(retValue, decimal.Divide(1, neighborhoodCorrection));
                retValue = Round(retValue, ClsCalculation.C_BUSBAR_CURRENT_CARRYING_ROUNDED_DECIMALS);

            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }


        /// <summary>
        /// 線間短絡電流計算
        /// </summary>
        /// <param name="shortCircuitCurrent">三相短絡電流</param>
        public static decimal CalcIk2(string shortCircuitCurrent)
        {
            // The string entry point is named CalcIk2 and runs CalcShortCircuitWithLineCurrent on
            // the parsed three-phase current.
            return CalcShortCircuitWithLineCurrent(ToDecimal(shortCircuitCurrent));
        }

        /// <summary>
        /// 線間短絡電流計算
        /// </summary>
        /// <param name="shortCircuitCurrent">三相短絡電流</param>
        public static decimal CalcShortCircuitWithLineCurrent(decimal shortCircuitCurrent)
        {
            decimal retValue = 0;

            // The line-to-line current is the three-phase current × √3 / 2, not rounded: 10 gives
            // about 8.660. Only an overflow reaches the catch.
            try
            {
                //----------------------
                // 線間短絡電流 = 三相短絡電流 * √3 / 2
                //----------------------

                retValue = decimal.Divide(decimal.Multiply(C_ROOT3, shortCircuitCurrent), 2);

            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }


        /// <summary>
        /// 対地短絡電流計算
        /// </summary>
        /// <param name="capacity">定格容量</param>
        /// <param name="voltage">電路電圧</param>
        /// <param name="impedance">回路インピーダンス</param>
        public static decimal CalcIk1(string capacity,
                                                  string voltage,
                                                  string impedance)
        {
            // The string entry point is named CalcIk1 and runs CalcShortCircuitWithNeutralCurrent
            // after parsing.
            return CalcShortCircuitWithNeutralCurrent(ToDecimal(capacity),
                                          ToDecimal(voltage),
                                          ToDecimal(impedance));
        }

        /// <summary>
        /// 対地短絡電流計算
        /// </summary>
        /// <param name="capacity">定格容量</param>
        /// <param name="voltage">電路電圧</param>
        /// <param name="impedance">回路インピーダンス</param>
        public static decimal CalcShortCircuitWithNeutralCurrent(decimal capacity,
                                                  decimal voltage,
                                                  decimal impedance)
        {
            decimal retValue = 0;

            // The arithmetic matches CalcShortCircuitCurrent step for step, so identical inputs
            // give an identical result (capacity 10, voltage 200 and impedance 5 give ≈ 0.57735).
            // Any difference between the two currents must come from the impedance the caller
            // passes.
            try
            {
                //----------------------
                // 対地短絡電流 = (定格容量 * 1000)/(√3 * 電路電圧 * 回路インピーダンス）* 0.1
                //----------------------
                decimal x = decimal.Multiply(capacity, 1000);
                decimal y = decimal.Multiply(decimal.Multiply(C_ROOT3, voltage), impedance);

                retValue = decimal.Multiply(decimal.Divide(x, y), 0.1m);
            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }
        #endregion

        #region その他
        /// <summary>
        /// 単一数値の冪乗計算
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static decimal Pow(decimal x, decimal y)
        {
            decimal temp = 0;
            try
            {
               // The power is computed in double, so precision is double's. Pow(2, 0.5) ≈
               // 1.41421356. A negative base with a fractional exponent gives NaN, and a result
               // too large for decimal gives infinity or an out-of-range value. Casting either to
               // decimal throws OverflowException, which is rethrown, so unlike the Calc methods
               // this one never falls back to 0.
               temp = (decimal)Math.Pow(decimal.ToDouble(x), decimal.ToDouble(y));
            }
            catch (Exception e) 
            {
                throw e;
            }

            return temp;
        }

        /// <summary>
        /// 小数点以下少数指定に応じた文言を作成する。
        /// </summary>
        /// <param name="numberOfDecimalPlaces">小数点以下少数．浮動小数点実数の丸め，および数値の書式設定に使用する桁数</param>
        public static string CreateDecimalStringFormat(int numberOfDecimalPlaces)
        {
            // 格納変数
            string ret = "0";

            // Builds a custom numeric format string. A count of 0 or less gives "0", meaning a
            // whole number, and 3 gives "0.###". Each '#' is an optional digit, so 1.5 formatted
            // with "0.###" prints "1.5" and 2 prints "2".
            if (numberOfDecimalPlaces > 0)
            {
                ret = ret + "." + new string('#', numberOfDecimalPlaces);
            }

            return ret;
        }

        /// <summary>
        /// 電動機皮相分計算(発電機計算用)
        /// </summary>
        /// <param name="output">出力</param>
        /// <param name="powerFactor">力率</param>
        /// <param name="efficiency">効率</param>
        /// <param name="demandRate">需要率</param>
        public static decimal CalcMotorApparentPowerForGenerator(string output,
                                                     string powerFactor,
                                                     string efficiency,
                                                     string demandRate)
        {
            // The four strings are parsed with ToDecimal; a blank demand rate becomes 0 and ends
            // as a 0 result.
            return CalcMotorApparentPowerForGenerator(ToDecimal(output),
                                          ToDecimal(powerFactor),
                                          ToDecimal(efficiency),
                                          ToDecimal(demandRate));
        }

        /// <summary>
        /// 電動機皮相分計算
        /// </summary>
        /// <param name="output">出力</param>
        /// <param name="powerFactor">力率</param>
        /// <param name="efficiency">効率</param>
        /// <param name="demandRate">需要率</param>
        public static decimal CalcMotorApparentPowerForGenerator(decimal output,
                                                     decimal powerFactor,
                                                     decimal efficiency,
                                                     decimal demandRate)
        {
            decimal retValue = 0;

            try
            {
                // Output is divided by power factor × efficiency × demand rate, not rounded: 7.5 /
                // (0.8 × 0.9 × 0.5) = 20.8333…. A demand rate of 1 gives the same value as
                // CalcMotorApparentPower. A zero in any factor returns 0.
                retValue = decimal.Divide(output,
                                        decimal.Multiply(decimal.Multiply(powerFactor, efficiency), demandRate));
            }
            catch
            {
                retValue = 0;
            }

            return retValue;

        }

        /// <summary>
        /// 電力用コンデンサまたは、分路ﾘｱｸﾄﾙの接続の有無を判定、
        /// 固定子寄与率を出す。
        /// 固定子寄与率* 出力 * 電動機補正係数 * 電動機の容量 /
        /// 負荷容量 / √3
        /// </summary>
        /// <param name="isContributeExists">電力用ｺﾝﾃﾞﾝｻまたは、分路ﾘｱｸﾄﾙの接続の有無</param>
        /// <param name="circuitVoltage">回路の電圧</param>
        /// <param name="output">出力</param>
        /// <param name="capacity">容量</param>
        /// <param name="powerFactor">力率</param>
        /// <param name="efficiency">効率</param>
        /// <param name="demandRate">需要率</param>
        public static decimal CalcMotorContributionForGenerator(bool isContributeExists,
                                                     string circuitVoltage,
                                                     string output,
                                                     string capacity,
                                                     string powerFactor,
                                                     string efficiency,
                                                     string demandRate)
        {
            // The boolean passes through unchanged and the six numeric strings are parsed with
            // ToDecimal.
            return CalcMotorContributionForGenerator(isContributeExists,
                                                     ToDecimal(circuitVoltage),
                                                     ToDecimal(output),
                                                     ToDecimal(capacity),
                                                     ToDecimal(powerFactor),
                                                     ToDecimal(efficiency),
                                                     ToDecimal(demandRate));
        }

        /// <summary>
        /// 電力用コンデンサまたは、分路ﾘｱｸﾄﾙの接続の有無を判定、
        /// 固定子寄与率を出す。
        /// 固定子寄与率* 出力 * 電動機補正係数 * 電動機の容量 /
        /// 負荷容量 / √3
        /// </summary>
        /// <param name="isContributeExists">電力用ｺﾝﾃﾞﾝｻまたは、分路ﾘｱｸﾄﾙの接続の有無</param>
        /// <param name="circuitVoltage">回路の電圧</param>
        /// <param name="output">出力</param>
        /// <param name="capacity">容量</param>
        /// <param name="powerFactor">力率</param>
        /// <param name="efficiency">効率</param>
        /// <param name="demandRate">需要率</param>
        public static decimal CalcMotorContributionForGenerator(bool isContributeExists,
                                                     decimal circuitVoltage,
                                                     decimal output,
                                                     decimal capacity,
                                                     decimal powerFactor,
                                                     decimal efficiency,
                                                     decimal demandRate)
        {
            decimal retValue = 0;
            decimal CMOTOR;

            try
            {
                // The flag only chooses the coefficient: C_MOTOR_CONTRIBUTION_EXITS (4) when true,
                // and C_MOTOR_CONTRIBUTION_NON (3.2) otherwise.
                if (isContributeExists == true)
                {
                    CMOTOR = C_MOTOR_CONTRIBUTION_EXITS;
                }
                else
                {
                    CMOTOR = C_MOTOR_CONTRIBUTION_NON;
                }

                // tempKm is the reciprocal of power factor × efficiency × demand rate. If any of
                // them is zero, this line throws and the result is 0.
                decimal tempKm = decimal.Divide(1, decimal.Multiply(decimal.Multiply(powerFactor,
                                                                                     efficiency), demandRate));

                // The result is coefficient × output × tempKm × capacity / circuitVoltage / √3,
                // not rounded. Example: flag true, output 10, power factor 0.8, efficiency 0.9,
                // demand rate 1, capacity 1 and voltage 200 give 4 × 10 × 1.3889 ≈ 55.556, then /
                // 200 ≈ 0.27778, then / √3 ≈ 0.1604.
                retValue = decimal.Multiply(CMOTOR, output);
                retValue = decimal.Multiply(retValue, tempKm);
                retValue = decimal.Multiply(retValue, capacity);
                retValue = decimal.Divide(retValue, circuitVoltage);
                retValue = decimal.Divide(retValue, C_ROOT3);

            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }


        /// <summary>
        /// 電圧降下計算
        /// </summary>
        /// <param name="circuitVoltage">供給元の電路電圧</param>
        /// <param name="type">電源タイプ</param>
        /// <param name="current">負荷電流値</param>
        /// <param name="resistance">抵抗</param>
        /// <param name="reactance">リアクタンス</param>
        /// <param name="numberOfWires">線条数</param>
        /// <param name="length">長さ</param>
        public static decimal CalcDroppedVoltage(string circuitVoltage,
                                                 string type,
                                                  string current,
                                                  string resistance,
                                                  string reactance,
                                                  string numberOfWires,
                                                  string length)
        {
            // The type code stays a string and the other six values are parsed with ToDecimal;
            // blank text becomes 0.
            return CalcDroppedVoltage(ToDecimal(circuitVoltage),
                                      type,
                                      ToDecimal(current),
                                      ToDecimal(resistance),
                                      ToDecimal(reactance),
                                      ToDecimal(numberOfWires),
                                      ToDecimal(length)
                                                  );
        }

        /// <summary>
        /// 電圧降下計算
        /// </summary>
        /// <param name="circuitVoltage">供給元の電路電圧</param>
        /// <param name="type">電源タイプ</param>
        /// <param name="current">負荷電流値</param>
        /// <param name="resistance">抵抗</param>
        /// <param name="reactance">リアクタンス</param>
        /// <param name="numberOfWires">線条数</param>
        /// <param name="length">長さ</param>
        public static decimal CalcDroppedVoltage(decimal circuitVoltage,
                                                 string type,
                                                  decimal current,
                                                  decimal resistance,
                                                  decimal reactance,
                                                  decimal numberOfWires,
                                                  decimal length)
        {
            decimal retValue = 0;

            decimal tempK = 0;

            decimal tempKa = 1;
            decimal tempKb = 0;

            try
            {
                // Types "0", "1" and "4" use √3, and "2" and "3" use 2. An unlisted code leaves
                // tempK at 0, so the drop is 0 and the full circuitVoltage is returned.
                switch (type)
                {
                    case "0":
                    case "1":
                    case "4":
                        tempK = C_ROOT3;
                        break;
                    case "2":
                    case "3":
                        tempK = 2;
                        break;
                }

                // tempKa and tempKb weight resistance and reactance. With the values set above,
                // this term is resistance × 1 + reactance × 0.
                decimal temp = (decimal.Add(decimal.Multiply(resistance, tempKa),
                                            decimal.Multiply(reactance, tempKb)));

                // The drop is K × current × term / numberOfWires × length / 1000. The method
                // returns circuitVoltage minus that drop, which is the voltage left at the load.
                // Example with type "0": current 100, resistance 0.5, one wire and length 100 give
                // √3 × 100 × 0.5 ≈ 86.603, then × 100 / 1000 ≈ 8.660, so 200 V leaves ≈ 191.340.
                // Nothing is rounded.
                retValue = decimal.Divide(decimal.Multiply(
                           decimal.Multiply(tempK, current), temp), numberOfWires);

                retValue = decimal.Divide(decimal.Multiply(retValue, length), 1000);

                retValue = decimal.Subtract(circuitVoltage, retValue);

            }
            catch
            {
                // Zero wires ends here, so the result is 0 volts rather than circuitVoltage, and
                // callers cannot tell it from a real total drop.
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 変圧器の二次側の電圧降下を算出する
        /// </summary>
        /// <param name="primaryDroppedVoltage">１次側の電圧降下</param>
        /// <param name="primaryVoltage">基準となる１次側電圧</param>
        /// <param name="secondaryVoltage">変圧器の２次側電圧</param>
        /// <returns></returns>
        public static decimal CalcTransformerSecondaryDropVoltage(decimal primaryDroppedVoltage,
                                                 decimal primaryVoltage,
                                                  decimal secondaryVoltage)
        {
            decimal retValue = 0;

            try
            {
                // The primary-side value is scaled by the voltage ratio: 6468 × 200 / 6600 = 196.
                // A primaryVoltage of 0 returns 0. The value is not rounded.
                retValue = decimal.Multiply(primaryDroppedVoltage, decimal.Divide(secondaryVoltage, primaryVoltage));
            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 電圧維持割合（電圧降下割合）を計算する
        /// </summary>
        /// <param name="baseVoltage">基本電圧</param>
        /// <param name="targetVoltage">対象の電圧</param>
        /// <returns></returns>
        public static decimal CalcDropVoltageRetentionPercentage(decimal baseVoltage,
                                             decimal targetVoltage)
        {
            decimal retValue = 0;

            try
            {
                // targetVoltage is expressed as a percentage of baseVoltage and rounded to 3
                // places: 196 of 200 gives 98.000. A baseVoltage of 0 returns 0.
                retValue = decimal.Multiply(decimal.Divide(targetVoltage, baseVoltage), 100m);
                retValue = Round(retValue, ClsCalculation.C_DROPPED_VOLTAGE_PERCENTAGE_ROUNDED_DECIMALS);
            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// ダクトの許容電流を算出する
        /// </summary>
        /// <param name="current">負荷定格電流</param>
        /// <param name="reductionFactor">ダクト低減係数</param>
        /// <returns></returns>
        public static decimal CalcBusductRatedCurrent(decimal current, string reductionFactor)
        {
            // Only the reduction factor arrives as text here; current is already a decimal.
            return CalcBusductRatedCurrent(current,
                                                     ToDecimal(reductionFactor));
        }

        /// <summary>
        /// ダクトの許容電流を算出する
        /// </summary>
        /// <param name="current">負荷定格電流</param>
        /// <param name="reductionFactor">ダクト低減係数</param>
        /// <returns></returns>
        public static decimal CalcBusductRatedCurrent(decimal current, decimal reductionFactor)
        {
            decimal retValue = 0;

            try
            {
                // current / (1 / k) equals current × k, except that a k of 0 throws in
                // decimal.Divide(1, 0) and 0 is returned. Example: 400 with 0.8 gives 320.000.
                retValue = decimal.Divide(current, decimal.Divide(1, reductionFactor));
                retValue = Round(retValue, ClsCalculation.C_BUSDUCT_RATED_CURRENT_ROUNDED_DECIMALS);
            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// インピーダンス成分を求める
        /// </summary>
        /// <param name="percentImpedance"></param>
        /// <param name="resistanceReantanceRatio"></param>
        /// <param name="resistanceComponent"></param>
        /// <param name="reactanceComponent"></param>
        public static void CalcImpedanceComponent(decimal percentImpedance, decimal resistanceReantanceRatio,
            out decimal resistanceComponent, out decimal reactanceComponent)
        {
            resistanceComponent = 0;
            reactanceComponent = 0;

            // This is the same split as in CalcTransformerImpedance, without the supply ratio or
            // base conversion, and with Math.Sqrt called directly. X is taken from the unrounded R
            // before both are rounded to 3 places: percent impedance 5 with ratio 0.75 gives R =
            // 4.000 and X = 3.000. Because 1 + ratio² is at least 1, the square root never fails;
            // an overflow from a huge ratio leaves both at 0.
            try
            {
                //----------------------
                // 計算仕様
                //  抵抗分のインピーダンス値 = 標準インピーダンス値 / (Sqrt(1 + (抵抗分・ﾘｱｸﾀﾝｽ分の比 ^ 2)))
                //  リアクタンス分のインピーダンス値 = 抵抗分のインピーダンス値 * 抵抗分・ﾘｱｸﾀﾝｽ分の比 
                //----------------------

                resistanceComponent = decimal.Divide(percentImpedance,
                                                     (decimal)Math.Sqrt(decimal.ToDouble
                                                        (decimal.Add(1m, decimal.Multiply(resistanceReantanceRatio, resistanceReantanceRatio)))));
                reactanceComponent = decimal.Multiply(resistanceComponent, resistanceReantanceRatio);

                resistanceComponent = Round(resistanceComponent, 3);
                reactanceComponent = Round(reactanceComponent, 3);

            }
            catch
            {
                resistanceComponent = 0;
                reactanceComponent = 0;
            }
        }

        /// <summary>
        /// 亘長に応じた抵抗値を算出する
        /// </summary>
        /// <param name="resistance">測定対象回路の抵抗値</param>
        /// <param name="cableLength">事前に計算された回路の長さ</param>
        /// <returns></returns>
        public static decimal CalcResistanceByLength(string resistance,
                                                      string cableLength)
        {
            // Both strings are parsed with ToDecimal, so a blank length gives 0.
            return CalcResistanceByLength(ToDecimal(resistance),
                                          ToDecimal(cableLength));
        }

        /// <summary>
        /// 亘長に応じた抵抗値を算出する
        /// </summary>
        /// <param name="resistance">測定対象回路の抵抗値</param>
        /// <param name="cableLength">事前に計算された回路の長さ</param>
        /// <returns></returns>
        public static decimal CalcResistanceByLength(decimal resistance,
                                                      decimal cableLength)
        {
            decimal retValue = 0;

            try
            {
                // Per-length resistance times length, not rounded: 0.5 × 0.1 = 0.05. Only an
                // overflow reaches the catch.
                retValue = decimal.Multiply(resistance, cableLength);
            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 亘長に応じたリアクタンス値を算出する
        /// </summary>
        /// <param name="reactance"></param>
        /// <param name="cableLength"></param>
        /// <returns></returns>
        public static decimal CalcReactanceByLength(string reactance,
                                                      string cableLength)
        {
            // Both strings are parsed with ToDecimal, so a blank length gives 0.
            return CalcReactanceByLength(ToDecimal(reactance),
                                          ToDecimal(cableLength));
        }

        /// <summary>
        /// 亘長に応じたリアクタンス値を算出する
        /// </summary>
        /// <param name="reactance">測定対象回路のリアクタンス値</param>
        /// <param name="cableLength">事前に計算された回路の長さ</param>
        /// <returns></returns>
        public static decimal CalcReactanceByLength(decimal reactance,
                                                      decimal cableLength)
        {
            decimal retValue = 0;

            try
            {
                // Per-length reactance times length, not rounded; only an overflow reaches the
                // catch.
                retValue = decimal.Multiply(reactance, cableLength);
            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 電線の断面積と本数から、総断面積を算出する
        /// </summary>
        /// <param name="sectionalArea">断面積</param>
        /// <param name="numberOfWires">本数</param>
        /// <returns></returns>
        public static decimal CalcTotalSectionalArea(string sectionalArea,
                                                      string numberOfWires)
        {
            return CalcTotalSectionalArea(ToDecimal(sectionalArea),
                                          ToDecimal(numberOfWires));
        }

        /// <summary>
        /// 電線の断面積と本数から、総断面積を算出する
        /// </summary>
        /// <param name="sectionalArea">断面積</param>
        /// <param name="numberOfWires">本数</param>
        /// <returns></returns>
        public static decimal CalcTotalSectionalArea(decimal sectionalArea,
                                                      decimal numberOfWires)
        {
            decimal retValue = 0;

            try
            {
                // Area times count, not rounded: 38 × 3 = 114. Only an overflow reaches the catch.
                retValue = decimal.Multiply(sectionalArea, numberOfWires);
            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 1本あたりの断面積を算出する(面積計算用と計算に利用する値が異なる)
        /// </summary>
        /// <param name="sectionalArea">断面積</param>
        /// <param name="neutralRatioSettings">中性線の割合</param>
        /// <param name="numberOfWires">線条数</param>
        /// <returns></returns>
        public static decimal CalcBaseSectionalArea(decimal sectionalArea,
                                                    string neutralRatioSettings,
                                                     string numberOfWires)
        {
            // The area is already a decimal; the ratio and wire count are parsed, and a blank wire
            // count ends as 0.
            return CalcBaseSectionalArea(sectionalArea,
                                         ToDecimal(neutralRatioSettings),
                                          ToDecimal(numberOfWires));
        }


        /// <summary>
        /// 1本あたりの断面積を算出する(面積計算用と計算に利用する値が異なる)
        /// </summary>
        /// <param name="sectionalArea">断面積</param>
        /// <param name="neutralRatioSettings">中性線の割合</param>
        /// <param name="numberOfWires">線条数</param>
        /// <returns></returns>
        public static decimal CalcBaseSectionalArea(decimal sectionalArea,
                                                     decimal neutralRatioSettings,
                                                      decimal numberOfWires)
        {
            decimal retValue = 0;

            try
            {
                // The neutral ratio is a percentage, so the area is scaled by ratio / 100 and then
                // shared across the wires: 100 × 50 / 100 / 2 = 25. A numberOfWires of 0 returns
                // 0.
                retValue = decimal.Multiply(sectionalArea, neutralRatioSettings);
                retValue = decimal.Divide(retValue, 100);
                retValue = decimal.Divide(retValue, numberOfWires);
            }
            catch 
            {
                retValue = 0;
            }

            return retValue;
        }


        /// <summary>
        /// 総電流負荷と総容量の割合から、目標の容量場合に必要な電流値を算出
        /// </summary>
        /// <param name="totalLoadCurrent">総電流負荷</param>
        /// <param name="totalCapacity">総容量</param>
        /// <param name="targetCapacity">目標容量</param>
        public static decimal CalcLoadCurrentWithCapacityRatio(decimal totalLoadCurrent,
                                                    decimal totalCapacity,
                                                       decimal targetCapacity)
        {
            decimal retValue = 0;

            try
            {
                // The ratio is formed before multiplying, so the total current is split in
                // proportion to capacity: 300 × (50 / 150) = 100. A totalCapacity of 0 returns 0.
                // A repeating ratio such as 1/3 is first rounded to decimal precision, so the last
                // digits can differ from totalLoadCurrent × targetCapacity / totalCapacity.
                decimal ratio = decimal.Divide(targetCapacity, totalCapacity);

                retValue = decimal.Multiply(totalLoadCurrent, ratio);
            }
            catch 
            {
                retValue = 0;
            }

            return retValue;
        }
        #endregion 
    }
}
