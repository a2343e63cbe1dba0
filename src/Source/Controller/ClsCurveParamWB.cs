namespace TelroVia.Source.Controller
{
    /// <summary>
    /// WB 모델의 곡선 파라미터 정보를 관리하는 클래스
    /// </summary>
    public class ClsCurveParamWB : ClsCurveParams
    {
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
        /// CT 설정값의 가산값
        /// </summary>
        public new decimal IrMidFactor
        {
            // Write-only. The constructor does not set it, so it must be assigned from outside to
            // change the Ir band.
            set { base.IrMidFactor = value; }
        }
        /// <summary>
        /// CT 설정값의 가산값
        /// </summary>
        public new decimal IrMinFactor
        {
            set { base.IrMinFactor = value; }
        }
        /// <summary>
        /// CT 설정값의 가산값
        /// </summary>
        public new decimal IrMaxFactor
        {
            set { base.IrMaxFactor = value; }
        }
        
        /// <summary>
        /// C 중 순시특성 C값(최대 차단시간)
        /// </summary>
        public new string InstMcr
        {
            // InstMcr stays readable through this type.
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
        public ClsCurveParamWB()
        {
            // Only the instantaneous Ii factors are set for WB, at 0.85 / 1.0 / 1.15. The Ir
            // factors keep whatever the base holds until a caller assigns them.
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
            // Forwards to the base. A call through a ClsCurveParams reference skips this method.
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
        /// Ii 반환
        /// </summary>
        /// <param name="addFactor">TRUE: 시작값-계수 적용값</param>
        public new decimal GetIi(bool addFactor)
        {
            // Forwards to the base. The Ii band uses the factors set in the constructor.
            return base.GetIi(addFactor);
        }

    }
}
