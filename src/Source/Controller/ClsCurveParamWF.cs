namespace TelroVia.Source.Controller
{
    /// <summary>
    /// WF 모델의 곡선 파라미터 정보를 관리하는 클래스
    /// </summary>
    public class ClsCurveParamWF : ClsCurveParams
    {
        /// <summary>
        /// C 값 중 순시특성 C값(최대 차단시간) 설정값
        /// </summary>
        private const string C_INST_MAX_TIME = "0.04";

        /// <summary>
        /// CT 정격
        /// </summary>
        public new string In
        {
            set { base.In = value; }
        }
        
        /// <summary>
        /// CT 설정
        /// </summary>
        public new string Ir
        {
            set { base.Ir = value; }
        }
        /// <summary>
        /// CT 설정 Ir설정배수값의 가산값
        /// </summary>
        private static readonly decimal C_IR_MID_FACTOR = 1.15m;
        /// <summary>
        /// CT 설정 Ir설정배수값의 중간값
        /// </summary>
        public new decimal IrMidFactor
        {
            // Ir tolerance for WF is 1.1 / 1.15 / 1.2. The mid value is not 1.0, so even the
            // middle curve is offset from the set current.
            set { base.IrMidFactor = value; }
        }
        /// <summary>
        /// CT 설정 Ir설정배수값의 가산값
        /// </summary>
        private static readonly decimal C_IR_MIN_FACTOR = 1.1m;
        /// <summary>
        /// CT 설정 Ir설정배수값의 최소값
        /// </summary>
        public new decimal IrMinFactor
        {
            set { base.IrMinFactor = value; }
        }
        /// <summary>
        /// CT 설정 Ir설정배수값의 가산값
        /// </summary>
        private static readonly decimal C_IR_MAX_FACTOR = 1.2m;
        /// <summary>
        /// CT 설정 Ir설정배수값의 최대값
        /// </summary>
        public new decimal IrMaxFactor
        {
            set { base.IrMaxFactor = value; }
        }

        /// <summary>
        /// 정격부하조건 특성 TL 설정시간
        /// </summary>
        public new string TL
        {
            set { base.TL = value; }
        }

        /// <summary>
        /// 정격부하조건 특성 TL 설정시간의 가산값
        /// </summary>
        private static readonly decimal C_TL_MID_FACTOR = 1.0m;
        /// <summary>
        /// 정격부하조건 특성 TL 설정시간의 중간값
        /// </summary>
        public new decimal TLMidFactor
        {
            set { base.TLMidFactor = value; }
        }
        /// <summary>
        /// 정격부하조건 특성 TL 설정시간의 가산값
        /// </summary>
        private static readonly decimal C_TL_MIN_FACTOR = 0.7m;
        /// <summary>
        /// 정격부하조건 특성 TL 설정시간의 최소값
        /// </summary>
        public new decimal TLMinFactor
        {
            set { base.TLMinFactor = value; }
        }
        /// <summary>
        /// 정격부하조건 특성 TL 설정시간의 가산값
        /// </summary>
        private static readonly decimal C_TL_MAX_FACTOR = 1.3m;
        /// <summary>
        /// 정격부하조건 특성 TL 설정시간의 최대값
        /// </summary>
        public new decimal TLMaxFactor
        {
            set { base.TLMaxFactor = value; }
        }

        /// <summary>
        /// 특정 정격조건으로 4Ir일경우의 정격부하조건 특성 TL 설정값의 최소값
        /// </summary>
        private static readonly decimal C_TL_MIN_COEFFICIENT = 1.5m;
        /// <summary>
        /// 특정 정격조건으로 4Ir일경우의 정격부하조건 특성 TL 설정값의 최대값
        /// </summary>
        private static readonly decimal C_TL_4IR_COEFFICIENT = 4.0m;
        /// <summary>
        /// 특정 정격조건 4Ir경우의 정격부하조건의 가산값
        /// </summary>
        private static readonly decimal C_TL_GE_4IR_MIN_FACTOR = 0.8m;
        /// <summary>
        /// 특정 정격조건 4Ir경우의 정격부하조건의 가산값
        /// </summary>
        private static readonly decimal C_TL_GE_4IR_MAX_FACTOR = 1.2m;

        /// <summary>
        /// A 값
        /// </summary>
        public new string A
        {
            // Write-only. The value is read back through GetA.
            set { base.A = value; }
        }
        /// <summary>
        /// 정량트립 특성 Isd 설정배수값
        /// </summary>
        public new string Isd
        {
            set { base.Isd = value; }
        }
        /// <summary>
        /// 정량트립 특성 Isd 설정배수값의 가산값
        /// </summary>
        private static readonly decimal C_ISD_MID_FACTOR = 1.0m;
        /// <summary>
        /// 정량트립 특성 Isd 설정배수값의 중간값
        /// </summary>
        public new decimal IsdMidFactor
        {
            set { base.IsdMidFactor = value; }
        }
        /// <summary>
        /// 정량트립 특성 Isd 설정배수값의 가산값
        /// </summary>
        private static readonly decimal C_ISD_MIN_FACTOR = 0.85m;
        /// <summary>
        /// 정량트립 특성 Isd 설정배수값의 최소값
        /// </summary>
        public new decimal IsdMinFactor
        {
            set { base.IsdMinFactor = value; }
        }
        /// <summary>
        /// 정량트립 특성 Isd 설정배수값의 가산값
        /// </summary>
        private static readonly decimal C_ISD_MAX_FACTOR = 1.15m;
        /// <summary>
        /// 정량트립 특성 Isd 설정배수값의 최대값
        /// </summary>
        public new decimal IsdMaxFactor
        {
            set { base.IsdMaxFactor = value; }
        }

        /// <summary>
        /// 차단기 트립 전류 배수값
        /// </summary>
        public new string I2T
        {
            get { return base.I2T; }
            set { base.I2T = value; }
        }

        /// <summary>
        /// 정량트립 시간 Tsd 설정값
        /// </summary>
        public new string Tsd
        {
            set { base.Tsd = value; }
        }
        /// <summary>
        /// 정량트립 시간 Tsd 설정값의 가산값
        /// </summary>
        private static readonly decimal C_TSD_MID_FACTOR = 1.0m;
        /// <summary>
        /// 정량트립 시간 Tsd 설정값의 중간값
        /// </summary>
        public new decimal TsdMidFactor
        {
            set { base.TsdMidFactor = value; }
        }
        /// <summary>
        /// 정량트립 시간 Tsd 설정값의 가산값
        /// </summary>
        private static readonly decimal C_TSD_MIN_FACTOR = 0.8m;
        /// <summary>
        /// 정량트립 시간 Tsd 설정값의 최소값
        /// </summary>
        public new decimal TsdMinFactor
        {
            set { base.TsdMinFactor = value; }
        }
        /// <summary>
        /// 정량트립 시간 Tsd 설정값의 가산값
        /// </summary>
        private static readonly decimal C_TSD_MAX_FACTOR = 1.2m;
        /// <summary>
        /// 정량트립 시간 Tsd 설정값의 최대값
        /// </summary>
        public new decimal TsdMaxFactor
        {
            set { base.TsdMaxFactor = value; }
        }
        /// <summary>
        /// 기준 Tsd값
        /// </summary>
        private static readonly decimal C_TSD_LOW_VALUE = 0.06m;
        /// <summary>
        /// 기준 Tsd값
        /// </summary>
        private static readonly decimal C_TSD_MIN_VALUE = 0.04m;
        /// <summary>
        /// 기준 Tsd값
        /// </summary>
        private static readonly decimal C_TSD_MAX_VALUE = 0.08m;

        /// <summary>
        /// C 중 순시특성 C값(최대 차단시간)
        /// </summary>
        public new string InstMcr
        {
            get { return base.InstMcr; }
            set { base.InstMcr = value; }
        }

        /// <summary>
        /// 순시트립 특성 Ii 설정배수값
        /// </summary>
        public new string Ii
        {
            set { base.Ii = value; }
        }
        /// <summary>
        /// 순시트립 특성 Ii 설정배수값의 가산값
        /// </summary>
        private static readonly decimal C_II_MID_FACTOR = 1.0m;
        /// <summary>
        /// 순시트립 특성 Ii 설정배수값의 중간값
        /// </summary>
        public new decimal IiMidFactor
        {
            set { base.IiMidFactor = value; }
        }
        /// <summary>
        /// 순시트립 특성 Ii 설정배수값의 가산값
        /// </summary>
        private static readonly decimal C_II_MIN_FACTOR = 0.85m;
        /// <summary>
        /// 순시트립 특성 Ii 설정배수값의 최소값
        /// </summary>
        public new decimal IiMinFactor
        {
            set { base.IiMinFactor = value; }
        }
        /// <summary>
        /// 순시트립 특성 Ii 설정배수값의 가산값
        /// </summary>
        private static readonly decimal C_II_MAX_FACTOR = 1.15m;
        /// <summary>
        /// 순시트립 특성 Ii 설정배수값의 최대값
        /// </summary>
        public new decimal IiMaxFactor
        {
            set { base.IiMaxFactor = value; }
        }

        /// <summary>
        /// 기본 생성자
        /// </summary>
        public ClsCurveParamWF()
        {
            // Pushes this model's tolerance factors into the base. Without this, the base keeps
            // whatever factors it starts with, and the band values change.
            IrMidFactor = C_IR_MID_FACTOR;
            IrMinFactor = C_IR_MIN_FACTOR;
            IrMaxFactor = C_IR_MAX_FACTOR;
            
            TLMidFactor = C_TL_MID_FACTOR;
            TLMinFactor = C_TL_MIN_FACTOR;
            TLMaxFactor = C_TL_MAX_FACTOR;

            IsdMidFactor = C_ISD_MID_FACTOR;
            IsdMinFactor = C_ISD_MIN_FACTOR;
            IsdMaxFactor = C_ISD_MAX_FACTOR;

            TsdMidFactor = C_TSD_MID_FACTOR;
            TsdMinFactor = C_TSD_MIN_FACTOR;
            TsdMaxFactor = C_TSD_MAX_FACTOR;
            
            IiMidFactor = C_II_MID_FACTOR;
            IiMinFactor = C_II_MIN_FACTOR;
            IiMaxFactor = C_II_MAX_FACTOR;
        }

        /// <summary>
		/// CT정격 반환
		/// </summary>
		/// <param name="addFactor">TRUE: 시작값-10% 적용값</param>
        public new decimal GetIn(bool addFactor)
        {
            return base.GetIn(addFactor);
        }

        /// <summary>
        /// CT설정 반환
        /// </summary>
        /// <param name="addFactor">TRUE: Ir계수 적용값</param>
        public new decimal GetIr(bool addFactor)
        {
            return base.GetIr(addFactor);
        }


        /// <summary>
        /// Isd 반환
        /// </summary>
        /// <param name="addFactor">TRUE: 시작값-계수 적용값</param>
        public new decimal GetIsd(bool addFactor)
        {
            return base.GetIsd(addFactor);
        }

        /// <summary>
        /// Ii 반환
        /// </summary>
        /// <param name="addFactor">TRUE: 시작값-계수 적용값</param>
        public new decimal GetIi(bool addFactor)
        {
            return base.GetIi(addFactor);
        }

        /// <summary>
        /// A 반환
        /// </summary>
        public new decimal GetA()
        {
            // Forwards to the base. A call through a ClsCurveParams reference skips this method.
            return base.GetA();
        }

        /// <summary>
        /// 특징 정격부하 용량 반환
        /// </summary>
        public decimal Get4Ir()
        {
            // Returns the current at four times the set current (rated In × setting Ir × 4). For
            // example, In 100 and Ir 1 give 400. This is the same value GetTL uses as its upper
            // bound.
            return this.GetIn(false) * this.GetIr(false) * C_TL_4IR_COEFFICIENT;
        }

        /// <summary>
        /// TL반환
        /// </summary>
        /// <param name="type">type-Min, Mid, MAX</param>
        public decimal GetTL(CurveTypes type,decimal current)
        {
            decimal ret = 0m;
            // The lower bound is 1.5 times the set current. Min, mid and max are only split apart
            // at or above it.
            decimal min = this.GetIn(false)*this.GetIr(false) * C_TL_MIN_COEFFICIENT;
            decimal max = this.GetIn(false) * this.GetIr(false) * C_TL_4IR_COEFFICIENT;

            // The range is half-open, so a current exactly at 4Ir falls into the narrower band
            // below.
            if (current >= min && current < max)
            {
                switch (type)
                {
                    case CurveTypes.MIN:
                        // The factor comes from the class constant, not from TLMinFactor. A later
                        // change to TLMinFactor does not affect this result.
                        ret = this.GetTL(false) * C_TL_MIN_FACTOR;
                        break;
                    case CurveTypes.MAX:
                        ret = this.GetTL(false) * C_TL_MAX_FACTOR;
                        break;
                    case CurveTypes.MID:
                    default:
                        ret = this.GetTL(false) * C_TL_MID_FACTOR;
                        break;
                }
            }
            else if(current >= max)
            {
                switch (type)
                {
                    case CurveTypes.MIN:
                        // At or above 4Ir the tolerance narrows to ±20%.
                        ret = this.GetTL(false) * C_TL_GE_4IR_MIN_FACTOR;
                        break;
                    case CurveTypes.MAX:
                        ret = this.GetTL(false) * C_TL_GE_4IR_MAX_FACTOR;
                        break;
                    case CurveTypes.MID:
                    default:
                        ret = this.GetTL(false) * C_TL_MID_FACTOR;
                        break;
                }
            }
            else
            {
                // Below 1.5Ir all three curve types share one value, so the band collapses to a
                // single line.
                ret = this.GetTL(false);
            }

            return ret;
        }

        /// <summary>
        /// Tsd반환
        /// </summary>
        /// <param name="type">type-Min, Mid, MAX</param>
        public new decimal GetTsd(CurveTypes type)
        {
            decimal ret = 0m;

            // Decimal equality compares by value, so a setting parsed as "0.060" still matches
            // 0.06.
            // A 0.06 setting uses fixed band edges of 0.04 and 0.08 instead of the ×0.8 / ×1.2
            // factors. With the factors it would give 0.048 and 0.072.
            if (base.GetTsd(false) == C_TSD_LOW_VALUE)
            {
                switch (type)
                {
                    case CurveTypes.MIN:
                        ret = C_TSD_MIN_VALUE;
                        break;
                    case CurveTypes.MAX:
                        ret = C_TSD_MAX_VALUE;
                        break;
                    // MID, and any other type, returns the unfactored setting.
                    default:
                        ret = base.GetTsd(false);
                        break;

                }
            }
            else
            {
                // Every other setting goes through the base factored path. The requested type is
                // not passed on there.
                ret = base.GetTsd(true);
            }

            return ret;
        }
    }
}
