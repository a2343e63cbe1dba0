namespace TelroVia.Source.Controller
{
    /// <summary>
    /// VS1 모델의 곡선 파라미터 정보를 관리하는 클래스
    /// </summary>
    public class ClsCurveParamVS1 : ClsCurveParams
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
            // The property hides the base member and is write-only here. Callers holding a
            // ClsCurveParams reference use the base member directly, because new does not override
            // it.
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
        /// 과전류 특성 Iu 설정배수값
        /// </summary>
        public new string Iu
        {
            set { base.Iu = value; }
        }
        /// <summary>
        /// 과전류 특성 Iu 설정배수값의 가산값
        /// </summary>
        private static readonly decimal C_IU_MID_FACTOR = 1.15m;
        /// <summary>
        /// 과전류 특성 Iu 설정배수값의 중간값
        /// </summary>
        public new decimal IuMidFactor
        {
            set { base.IuMidFactor = value; }
        }
        /// <summary>
        /// 과전류 특성 Iu 설정배수값의 가산값
        /// </summary>
        private static readonly decimal C_IU_MIN_FACTOR = 1.05m;
        /// <summary>
        /// 과전류 특성 Iu 설정배수값의 최소값
        /// </summary>
        public new decimal IuMinFactor
        {
            set { base.IuMinFactor = value; }
        }
        /// <summary>
        /// 과전류 특성 Iu 설정배수값의 가산값
        /// </summary>
        private static readonly decimal C_IU_MAX_FACTOR = 1.25m;
        /// <summary>
        /// 과전류 특성 Iu 설정배수값의 최대값
        /// </summary>
        public new decimal IuMaxFactor
        {
            set { base.IuMaxFactor = value; }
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
        private static readonly decimal C_TL_MIN_FACTOR = 0.8m;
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
        private static readonly decimal C_TL_MAX_FACTOR = 1.2m;
        /// <summary>
        /// 정격부하조건 특성 TL 설정시간의 최대값
        /// </summary>
        public new decimal TLMaxFactor
        {
            set { base.TLMaxFactor = value; }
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
        /// Tsd의 설정 기준값(최대값)
        /// </summary>
        private static readonly decimal C_TID_COEFFICIENT_100 = 100.0m;
        /// <summary>
        /// Tsd의 설정 기준값(최소값)
        /// </summary>
        private static readonly decimal C_TID_COEFFICIENT_200 = 200.0m;
        /// <summary>
        /// Tsd의 설정 기준값(지수)
        /// </summary>
        private static readonly decimal C_TID_EXPONENT_2 = 2.0m;

        /// <summary>
        /// 차단기 트립 전류 배수값
        /// </summary>
        public new string I2T
        {
            // Unlike most members here, I2T stays readable through this type.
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
        /// 기준 Tsd값(낮음)
        /// </summary>
        private static readonly decimal C_TSD_LOW_VALUE1 = 0.1m;
        /// <summary>
        /// 기준 Tsd값(최소)
        /// </summary>
        private static readonly decimal C_TSD_MIN_VALUE1 = 0.05m;
        /// <summary>
        /// 기준 Tsd값(최대)
        /// </summary>
        private static readonly decimal C_TSD_MAX_VALUE1 = 0.15m;
        /// <summary>
        /// 기준 Tsd값(낮음)
        /// </summary>
        private static readonly decimal C_TSD_LOW_VALUE2 = 0.06m;
        /// <summary>
        /// 기준 Tsd값(최소)
        /// </summary>
        private static readonly decimal C_TSD_MIN_VALUE2 = 0.04m;
        /// <summary>
        /// 기준 Tsd값(최대)
        /// </summary>
        private static readonly decimal C_TSD_MAX_VALUE2 = 0.1m;
        
        /// <summary>
        /// C 중 순시특성 C값(최대 차단시간)
        /// </summary>
        public new string InstMcr
        {
            // InstMcr stays readable so the instantaneous maximum clearing time can be shown or
            // plotted.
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
        public ClsCurveParamVS1()
        {
            // Copies the VS1 tolerance factors into the base. For example, Iu uses 1.05 / 1.15 /
            // 1.25 and Tsd uses 0.8 / 1.0 / 1.2. The GetX(true) results depend on these being set
            // before any band is read.
            IuMidFactor = C_IU_MID_FACTOR;
            IuMinFactor = C_IU_MIN_FACTOR;
            IuMaxFactor = C_IU_MAX_FACTOR;
            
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
            // Forwards to the base. Because new hides rather than overrides, a call through a
            // ClsCurveParams reference skips this method.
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
        /// Iu 반환
        /// </summary>
        /// <param name="addFactor">TRUE: 시작값-계수 적용값</param>
        public new decimal GetIu(bool addFactor)
        {
            return base.GetIu(addFactor);
        }

        /// <summary>
        /// TL 반환
        /// </summary>
        /// <param name="addFactor">TRUE: 시작값-계수 적용값</param>
        public new decimal GetTL(bool addFactor)
        {
            return base.GetTL(addFactor);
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
        /// Tsd반환
        /// </summary>
        /// <param name="type">type-Min, Mid, MAX</param>
        public new decimal GetTsd(CurveTypes type)
        {
            decimal ret= 0m;

            // The stored Tsd is compared exactly against the two fixed steps. Only 0.1 and 0.06
            // get hard-coded band edges; any other setting is scaled by the base factors.
            if (base.GetTsd(false) == C_TSD_LOW_VALUE1)
            {
                switch (type)
                {
                #region Min, Max 경우 별도 기준으로 설정
                case CurveTypes.MIN:
                    // For a 0.1 setting the band edges are 0.05 and 0.15. The factors would give
                    // only 0.08 and 0.12, a narrower band.
                    ret = C_TSD_MIN_VALUE1;
                    break;
                case CurveTypes.MAX:
                    ret = C_TSD_MAX_VALUE1;
                    break;
                #endregion
                #region 기본값인 중간값인 경우 Calc에서 설정한 값 반환
                case CurveTypes.MID:
                default:
                    // MID and any unlisted type return the unfactored setting. This keeps the
                    // middle curve on the value that was set.
                    ret = base.GetTsd(false);
                    break;
                #endregion
                }
            }
            else if (base.GetTsd(false) == C_TSD_LOW_VALUE2)
            {
                switch (type)
                {
                #region Min Max 경우 별도 기준으로 설정
                case CurveTypes.MIN:
                    ret = C_TSD_MIN_VALUE2;
                    break;
                case CurveTypes.MAX:
                    ret = C_TSD_MAX_VALUE2;
                    break;
                #endregion
                #region 기본값인 중간값인 경우 Calc에서 설정한 값 반환
                case CurveTypes.MID:
                default:
                    ret = base.GetTsd(false);
                    break;
                #endregion
                }
            }
            else
            {
                // Any other setting uses the base factored value, and the type argument is not
                // passed on. Changing C_TSD_MIN_FACTOR or C_TSD_MAX_FACTOR only affects this path.
                ret = base.GetTsd(true);
            }

            return ret;
        }
    }
}
