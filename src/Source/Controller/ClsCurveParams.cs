/*
 * Base parameter set for curve generation. Each setting has a value field, parsed from a string by
 * ClsCalculation.ToDecimal, plus MIN, MID and MAX factor fields. SetFactor copies one band's
 * factors into the active factor fields, and the Get methods multiply by those when addFactor is
 * true. The call order therefore matters: call SetFactor before reading a band, or the active
 * factors keep their initial value of One. GetVoltageRatio, rated over basis voltage, scales In,
 * the breaking capacity and, in the mechanical generator, each tabulated current. Most setters are
 * protected and write-only, so subclasses fill them.
 */
using System.Collections.Generic;

namespace TelroVia.Source.Controller
{
    public class ClsCurveParams
    {
        /// <summary>
        /// MID is listed first, so default(CurveTypes) is MID, which is also what the default
        /// branches in SetFactor and the mechanical generator fall back to.
        /// </summary>
        public enum CurveTypes
        {
            MID,
            MIN,
            MAX,
            /// <summary>
            /// 区別なし（標準値の曲線）。ClsCurveGenerator は標準値の曲線を MID で作るので同じ値:
            /// 電子式の標準値の曲線は終了点と瞬時特性の両方を持つ。
            /// </summary>
            NONE = MID,
        }

        /// <summary>
        /// I2T機能OFF
        /// </summary>
        public const string C_I2T_OFF = "0";

        /// <summary>
        /// I2T機能ON
        /// </summary>
        public const string C_I2T_ON = "1";

        /// <summary>
        /// I6機能OFF
        /// </summary>
        public const string C_I6T_OFF = "0";

        /// <summary>
        /// I6機能ON
        /// </summary>
        public const string C_I6T_ON = "1";

        /// <summary>
        /// インスパルス制御無効
        /// </summary>
        public const string C_II_INST = "0";

        /// <summary>
        /// インスパルス制御有効(MCR)
        /// </summary>
        public const string C_II_MCR = "1";

        /// <summary>
        /// 保護要素機能：ON
        /// </summary>
        public const string C_PROTECTIVE_ELEMENT_ON = "1";

        /// <summary>
        /// 保護要素機能：LOCK
        /// </summary>
        public const string C_PROTECTIVE_ELEMENT_LOCK = "LOCK";

        /// <summary>
        /// 定格定格(基準電圧)
        /// </summary>
        private decimal mBasisVoltage = decimal.One;

        /// <summary>
        /// 定格電圧
        /// </summary>
        private decimal mRatedVoltage = decimal.One;

        /// <summary>
        /// 閾値を共通化する場合は、このインスタンス変数を採用する。個別の場合は、機能別を採用する。
        /// </summary>
        private decimal mInValue = decimal.One;

        /// <summary>
        /// This is the active factor used by GetIn(true). Only SetFactor assigns it, and its
        /// initial One makes an early GetIn(true) equal to GetIn(false).
        /// </summary>
        private decimal mInFactor = decimal.One;

        /// <summary>
        /// These band factors are written only through the protected setters and are read only by
        /// SetFactor.
        /// </summary>
        private decimal mInMidFactor = decimal.One;
        private decimal mInMinFactor = decimal.One;
        private decimal mInMaxFactor = decimal.One;

        /// <summary>
        /// Ir, Iu, IL, TL, Isd, Tsd and Ii each follow the same pattern: a value, an active factor,
        /// and three band factors, all starting at One.
        /// </summary>
        private decimal mIrValue = decimal.One;
        private decimal mIrFactor = decimal.One;

        private decimal mIrMidFactor = decimal.One;
        private decimal mIrMinFactor = decimal.One;
        private decimal mIrMaxFactor = decimal.One;

        private decimal mIuValue = decimal.One;
        private decimal mIuFactor = decimal.One;

        private decimal mIuMidFactor = decimal.One;
        private decimal mIuMinFactor = decimal.One;
        private decimal mIuMaxFactor = decimal.One;

        private decimal mILValue = decimal.One;
        private decimal mILFactor = decimal.One;

        private decimal mILMidFactor = decimal.One;
        private decimal mILMinFactor = decimal.One;
        private decimal mILMaxFactor = decimal.One;

        private decimal mTLValue = decimal.One;
        private decimal mTLFactor = decimal.One;

        private decimal mTLMidFactor = decimal.One;
        private decimal mTLMinFactor = decimal.One;
        private decimal mTLMaxFactor = decimal.One;

        /// <summary>
        /// TL2 has no factor fields of its own; GetTL2 borrows the active TL factor.
        /// </summary>
        private decimal mTL2Value = decimal.One;

        /// <summary>
        /// A has no factor, so GetA always returns the raw value.
        /// </summary>
        private decimal mAValue = decimal.One;
		
        private decimal mIsdValue = decimal.One;
        private decimal mIsdFactor = decimal.One;

        private decimal mIsdMidFactor = decimal.One;
        private decimal mIsdMinFactor = decimal.One;
        private decimal mIsdMaxFactor = decimal.One;
		
        /// <summary>
        /// The I2T, InstMcr and I6T switches are kept as the strings "0" or "1" from the constants
        /// above, defaulting to I2T on, INST and I6T on.
        /// </summary>
        private string mI2T = C_I2T_ON;
		
        private decimal mTsdValue = decimal.One;
        private decimal mTsdFactor = decimal.One;

        private decimal mTsdMidFactor = decimal.One;
        private decimal mTsdMinFactor = decimal.One;
        private decimal mTsdMaxFactor = decimal.One;
		
        private string mInstMcr = C_II_INST;
		
        private decimal mIiValue = decimal.One;
        private decimal mIiFactor = decimal.One;

        private decimal mIiMidFactor = decimal.One;
        private decimal mIiMinFactor = decimal.One;
        private decimal mIiMaxFactor = decimal.One;
		
        private string mI6T = C_I6T_ON;

        /// <summary>
        /// インス瞬時最大遮断時間
        /// </summary>
        private decimal mMaxInstTime = decimal.Zero;

        /// <summary>
        /// 遮断容量
        /// </summary>
        public decimal mBreakingCapacity;

        #region プロパティ

        /// <summary>
        /// 定格定格(基準電圧)
        /// </summary>
        public string BasisVoltage
        {
            // This property is write-only: the parsed value is read only through GetVoltageRatio.
            set { mBasisVoltage = ClsCalculation.ToDecimal(value); }
        }

        /// <summary>
        /// 定格電圧
        /// </summary>
        public string RatedVoltage
        {
            // This property is also write-only, and it is likewise read only through
            // GetVoltageRatio.
            set { mRatedVoltage = ClsCalculation.ToDecimal(value); }
        }

        /// <summary>
        /// 特性情報リスト
        /// </summary>
        public List<ClsMcbCurveData> McbCurveData { get; set; }

        /// <summary>
        /// IN
        /// </summary>
        protected string In
        {
            // The value is stored without voltage scaling; GetIn applies the ratio each time it is
            // read.
            set { mInValue = ClsCalculation.ToDecimal(value); }
        }

        /// <summary>
        /// INFactor
        /// </summary>
        protected decimal InMidFactor
        {
            set { mInMidFactor = value; }
        }

        protected decimal InMinFactor
        {
            set { mInMinFactor = value; }
        }

        protected decimal InMaxFactor
        {
            set { mInMaxFactor = value; }
        }

        /// <summary>
        /// Ir
        /// </summary>
        protected string Ir
        {
            // Unlike In, Ir and the other settings below are never scaled by the voltage ratio in
            // their getters.
            set { mIrValue = ClsCalculation.ToDecimal(value); }
        }

        /// <summary>
        /// IrFactor(標準値)
        /// </summary>
        protected decimal IrMidFactor
        {
            set { mIrMidFactor = value; }
        }

        /// <summary>
        /// IrFactor(下限値)
        /// </summary>
        protected decimal IrMinFactor
        {
            set { mIrMinFactor = value; }
        }

        /// <summary>
        /// IrFactor(上限値)
        /// </summary>
        protected decimal IrMaxFactor
        {
            set { mIrMaxFactor = value; }
        }

        /// <summary>
        /// Iu
        /// </summary>
        protected string Iu
        {
            set { mIuValue = ClsCalculation.ToDecimal(value); }
        }

        /// <summary>
        /// IuFactor
        /// </summary>
        protected decimal IuMidFactor
        {
            set { mIuMidFactor = value; }
        }

        protected decimal IuMinFactor
        {
            set { mIuMinFactor = value;}
        }

        protected decimal IuMaxFactor
        {
            set { mIuMaxFactor = value;}   
        }

        /// <summary>
        /// IL
        /// </summary>
        protected string IL
        {
            set { mILValue = ClsCalculation.ToDecimal(value); }
        }

        /// <summary>
        /// ILFactor
        /// </summary>
        protected decimal ILMidFactor
        {
            set { mILMidFactor = value; }
        }

        protected decimal ILMinFactor
        {
            set { mILMinFactor = value; }
        }

        protected decimal ILMaxFactor
        {
            set { mILMaxFactor = value; }
        }
        
        /// <summary>
        /// I6T
        /// </summary>
        protected string I6T
        {
            // The I6T, I2T and InstMcr switches are readable and writable strings, stored as given
            // with no check against the constants.
            get { return mI6T; }
            set { mI6T = value; }
        }

        /// <summary>
        /// TL
        /// </summary>
        protected string TL
        {
            set { mTLValue = ClsCalculation.ToDecimal(value); }
        }

        /// <summary>
        /// TLFactor
        /// </summary>
        protected decimal TLMidFactor
        {
            set { mTLMidFactor = value; }
        }

        protected decimal TLMinFactor
        {
            set {mTLMinFactor = value;}
        }

        protected decimal TLMaxFactor
        {
            set { mTLMaxFactor = value; }
        }

        /// <summary>
        /// TL2
        /// </summary>
        protected string TL2
        {
            // This is parsed like TL, but the result feeds GetTL2, which multiplies by the TL
            // factor.
            set { mTL2Value = ClsCalculation.ToDecimal(value); }
        }

        /// <summary>
        /// A
        /// </summary>
        protected string A
        {
            set { mAValue = ClsCalculation.ToDecimal(value); }
        }
		
        /// <summary>
        /// Isd
        /// </summary>
        protected string Isd
        {
            set { mIsdValue = ClsCalculation.ToDecimal(value); }
        }

        /// <summary>
        /// IsdFactor
        /// </summary>
        protected decimal IsdMidFactor
        {
            set { mIsdMidFactor = value; }
        }

        protected decimal IsdMinFactor
        {
            set { mIsdMinFactor = value; }
        }

        protected decimal IsdMaxFactor
        {
            set { mIsdMaxFactor = value; }
        }
			
        /// <summary>
        /// I2T
        /// </summary>
        protected string I2T
        {
            get { return mI2T; }
            set { mI2T = value; }
        }

        /// <summary>
        /// Tsd
        /// </summary>
        protected string Tsd
        {
            set { mTsdValue = ClsCalculation.ToDecimal(value); }
        }

        /// <summary>
        /// TsdFactor
        /// </summary>
        protected decimal TsdMidFactor
        {
            set { mTsdMidFactor = value; }
        }

        protected decimal TsdMinFactor
        {
            set { mTsdMinFactor = value; }
        }

        protected decimal TsdMaxFactor
        {
            set { mTsdMaxFactor = value; }
        }

        /// <summary>
        /// InstMCR
        /// </summary>
        protected string InstMcr
        {
            get { return mInstMcr; }
            set { mInstMcr = value; }
        }

        /// <summary>
        /// Ii
        /// </summary>
        protected string Ii
        {
            set { mIiValue = ClsCalculation.ToDecimal(value); }
        }

        /// <summary>
        /// IiFactor
        /// </summary>
        protected decimal IiMidFactor
        {
            set { mIiMidFactor = value; }
        }

        protected decimal IiMinFactor
        {
            set { mIiMinFactor = value; }
        }

        protected decimal IiMaxFactor
        {
            set { mIiMaxFactor = value; }
        }

        /// <summary>
        /// インス瞬時最大遮断時間
        /// </summary>
        public decimal MaxInstTime
        {
            // The instantaneous maximum interruption time is returned as stored, without any
            // voltage scaling.
            get { return mMaxInstTime; }
            set { mMaxInstTime = value; }
        }

        /// <summary>
        /// 遮断容量
        /// </summary>
        public decimal BreakingCapacity
        {
            // The property and the public field share storage, so writing either one changes what
            // GetBreakingCapacity uses.
            get { return mBreakingCapacity; }
            set { mBreakingCapacity = value; }
        }
        #endregion

        /// <summary>
        /// 標準値設定
        /// </summary>
        /// <param name="type">タイプ</param>
        public void SetFactor(CurveTypes type)
        {
            // Factors are copied at call time. Changing a band factor after SetFactor has no
            // effect until SetFactor is called again. For example, after SetFactor(MIN) with Ir
            // 100 and IrMinFactor 0.9, GetIr(true) returns 90.
            switch (type)
            {
                case CurveTypes.MIN:
                    mInFactor = mInMinFactor;
                    mIrFactor = mIrMinFactor;
                    mIuFactor = mIuMinFactor;
                    mILFactor = mILMinFactor;
                    mTLFactor = mTLMinFactor;
                    mIsdFactor = mIsdMinFactor;
                    mTsdFactor = mTsdMinFactor;
                    mIiFactor = mIiMinFactor;
                    break;
                case CurveTypes.MAX:
                    mInFactor = mInMaxFactor;
                    mIrFactor = mIrMaxFactor;
                    mIuFactor = mIuMaxFactor;
                    mILFactor = mILMaxFactor;
                    mTLFactor = mTLMaxFactor;
                    mIsdFactor = mIsdMaxFactor;
                    mTsdFactor = mTsdMaxFactor;
                    mIiFactor = mIiMaxFactor;
                    break;
                case CurveTypes.MID:
                // NONE equals MID, and any other value also takes the standard factors.
                default:
                    mInFactor = mInMidFactor;
                    mIrFactor = mIrMidFactor;
                    mIuFactor = mIuMidFactor;
                    mILFactor = mILMidFactor;
                    mTLFactor = mTLMidFactor;
                    mIsdFactor = mIsdMidFactor;
                    mTsdFactor = mTsdMidFactor;
                    mIiFactor = mIiMidFactor;
                    break;
            }
        }

        /// <summary>
        /// 定格電圧定格電圧比計算
        /// </summary>
        /// <returns></returns>
        public decimal GetVoltageRatio()
        {
            decimal voltageRatio = decimal.One;

            // A basis voltage of zero leaves the ratio at 1 instead of dividing by zero, which for
            // decimal would throw.
            if (mBasisVoltage != decimal.Zero)
            {
                // For example, rated 200 over basis 100 gives 2. A rated voltage of zero gives a
                // ratio of 0, which zeroes every scaled current.
                voltageRatio = mRatedVoltage / mBasisVoltage;
            }

            return voltageRatio;
        }

        /// <summary>
        /// 遮断容量算出
        /// </summary>
        /// <returns></returns>
        public decimal GetBreakingCapacity()
        {
            // For example, a breaking capacity of 50 with a ratio of 2 gives 100.
            return mBreakingCapacity * GetVoltageRatio();
        }
        /// <summary>
        /// IN取得
        /// </summary>
        /// <param name="addFactor">Factorを乗算するか判定(true:乗算,false:乗算しない)</param>
        /// <returns></returns>
        protected decimal GetIn(bool addFactor)
        {
            decimal refer;
            refer = decimal.Zero;
            // This is the only setting getter that applies the voltage ratio. For example, In 100
            // with ratio 2 and active factor 1.1 gives 200 without the factor and 220 with it.
            refer = mInValue * GetVoltageRatio();

            if (addFactor)
            {
                refer = refer * mInFactor;
            }

            return refer;
        }

        /// <summary>
        /// Ir算出
        /// </summary>
        /// <param name="addFactor">Factorを乗算するか判定(true:乗算,false:乗算しない)</param>
        /// <returns></returns>
        protected decimal GetIr(bool addFactor)
        {
            // This returns the raw Ir, or Ir times the active factor chosen by the last SetFactor
            // call.
            decimal refer = this.mIrValue;

            if (addFactor)
            {
                refer = refer * this.mIrFactor;
            }

            return refer;
        }

        /// <summary>
        /// Iu算出
        /// </summary>
        /// <param name="addFactor">Factorを乗算するか判定(true:乗算,false:乗算しない)</param>
        /// <returns></returns>
        protected decimal GetIu(bool addFactor)
        {
            decimal refer = this.mIuValue;

            if (addFactor)
            {
                refer = refer * this.mIuFactor;
            }

            return refer;
        }

        /// <summary>
        /// IL算出
        /// </summary>
        /// <param name="addFactor">Factorを乗算するか判定(true:乗算,false:乗算しない)</param>
        /// <returns></returns>
        protected decimal GetIL(bool addFactor)
        {
            decimal refer = this.mILValue;

            if (addFactor)
            {
                refer = refer * this.mILFactor;
            }

            return refer;
        }

        /// <summary>
        /// A算出
        /// </summary>
        /// <returns></returns>
        protected decimal GetA()
        {
            // This getter takes no addFactor argument, because A has no factor.
            return this.mAValue;
        }

        /// <summary>
        /// TL算出
        /// </summary>
        /// <param name="addFactor">Factorを乗算するか判定(true:乗算,false:乗算しない)</param>
        /// <returns></returns>
        protected decimal GetTL(bool addFactor)
        {
            decimal refer = this.mTLValue;

            if (addFactor)
            {
                refer = refer * this.mTLFactor;
            }

            return refer;
        }

        /// <summary>
        /// TL2算出
        /// </summary>
        /// <param name="addFactor">Factorを乗算するか判定(true:乗算,false:乗算しない)</param>
        /// <returns></returns>
        protected decimal GetTL2(bool addFactor)
        {
            decimal refer = this.mTL2Value;

            if (addFactor)
            {
                // TL2 shares mTLFactor, so it is scaled by whichever TL band factor SetFactor last
                // selected.
                refer = refer * this.mTLFactor;
            }

            return refer;
        }

        /// <summary>
        /// Isd算出
        /// </summary>
        /// <param name="addFactor">Factorを乗算するか判定(true:乗算,false:乗算しない)</param>
        /// <returns></returns>
        protected decimal GetIsd(bool addFactor)
        {
            decimal refer = this.mIsdValue;

            if (addFactor)
            {
                // The active Isd factor comes from the last SetFactor call, as with the other
                // getters.
                refer = refer * this.mIsdFactor;
            }

            return refer;
        }

        /// <summary>
        /// Tsd算出
        /// </summary>
        /// <param name="addFactor">Factorを乗算するか判定(true:乗算,false:乗算しない)</param>
        /// <returns></returns>
        protected decimal GetTsd(bool addFactor)
        {
            decimal refer = this.mTsdValue;

            if (addFactor)
            {
                // The Tsd factor comes from the last SetFactor call, so reading a band before
                // calling SetFactor multiplies by One.
                refer = refer * this.mTsdFactor;
            }

            return refer;
        }

        /// <summary>
        /// Ii
        /// </summary>
        /// <param name="addFactor">Factorを乗算するか判定(true:乗算,false:乗算しない)</param>
        /// <returns></returns>
        protected decimal GetIi(bool addFactor)
        {
            decimal refer = this.mIiValue;

            if (addFactor)
            {
                // The Ii factor likewise keeps One until SetFactor selects a band.
                refer = refer * this.mIiFactor;
            }

            return refer;
        }
    }
}
