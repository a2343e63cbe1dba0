namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// ブレーカー形選定テーブル情報クラス
    /// </summary>
    public class ClsBreakerSelectionTableInfo
    {
        /// <summary>
        /// ブレーカー形選定テーブル情報クラスのコンストラクタです。
        /// パラメータ指定でのインスタンス生成を必要とする場合に使用します。
        /// </summary>
        /// <param name="ratedCurrentId">定格電流ID</param>
        /// <param name="breakingCapacityId">遮断容量ID</param>
        /// <param name="secondaryVoltage">二次側電圧</param>
        /// <param name="poles">極数</param>
        /// <param name="modelType">型式</param>
        /// <param name="availableAdjustment">使用可能調整</param>
        /// <param name="kind">種類値</param>
        /// <param name="ampereFrame">Aフレーム</param>
        /// <param name="ratedCurrentMin">定格電流下限</param>
        /// <param name="ratedCurrentMax">定格電流上限</param>
        /// <param name="breakerType">ブレーカー形式ID</param>
        /// <param name="breakerStandard">ブレーカー規格ID</param>
        /// <param name="typeOfCircuitBreakers">配線用遮断器の種別</param>
        /// <param name="residualCurrentProtection">漏れ電流保護</param>
        /// <param name="electronicTripRelay">電子式トリップリレー</param>
        /// <param name="ratedCurrent">定格電流等</param>
        /// <param name="breakingCapacity">遮断容量等</param>
        /// <param name="mechanicalAdjustableType">機械式調整可能種別</param>
        public ClsBreakerSelectionTableInfo(int ratedCurrentId, int breakingCapacityId, int secondaryVoltage, int poles, string modelType, int availableAdjustment, int kind, int ampereFrame, int ratedCurrentMin, int ratedCurrentMax, int breakerType, int breakerStandard, string typeOfCircuitBreakers, int residualCurrentProtection, string electronicTripRelay, float ratedCurrent, float breakingCapacity, int mechanicalAdjustableType)
        {
            // Poles is assigned later in this list than its position in the parameters; the order
            // of assignments has no effect.
            RatedCurrentId = ratedCurrentId;
            BreakingCapacityId = breakingCapacityId;
            SecondaryVoltage = secondaryVoltage;
            ModelType = modelType;
            AvailableAdjustment = availableAdjustment;
            Kind = kind;
            AmpereFrame = ampereFrame;
            // The lower and upper rated-current limits are not checked against each other.
            RatedCurrentMin = ratedCurrentMin;
            RatedCurrentMax = ratedCurrentMax;
            Poles = poles;
            BreakerType = breakerType;
            BreakerStandard = breakerStandard;
            TypeOfCircuitBreakers = typeOfCircuitBreakers;
            ResidualCurrentProtection = residualCurrentProtection;
            ElectronicTripRelay = electronicTripRelay;
            RatedCurrent = ratedCurrent;
            // CascadeBreakingCapacity is not set by this constructor and stays 0 unless a subclass
            // or caller sets it.
            BreakingCapacity = breakingCapacity;
            // MechanicalAdjustableType is virtual, so this assignment goes through any override a
            // subclass defines.
            MechanicalAdjustableType = mechanicalAdjustableType;
        }

        /// <summary>
        /// ブレーカー形選定テーブル情報クラスのオーバーライドコンストラクタです。
        /// </summary>
        public ClsBreakerSelectionTableInfo()
        {
            // Do nothing
        }

        /// <summary>
        /// 定格電流IDのプロパティです。
        /// </summary>
        public int RatedCurrentId { get; set; }

        /// <summary>
        /// 遮断容量IDのプロパティです。
        /// </summary>
        public int BreakingCapacityId { get; set; }

        /// <summary>
        /// 二次側電圧のプロパティです。
        /// </summary>
        public int SecondaryVoltage { get; set; }

        /// <summary>
        /// 型式のプロパティです。
        /// </summary>
        public string ModelType { get; set; }

        /// <summary>
        /// 使用可能調整のプロパティです。
        /// </summary>
        public int AvailableAdjustment { get; set; }

        /// <summary>
        /// 種類値のプロパティです。
        /// </summary>
        public int Kind { get; set; }

        /// <summary>
        /// Aフレームのプロパティです。
        /// </summary>
        public int AmpereFrame { get; set; }

        /// <summary>
        /// 定格電流下限のプロパティです。
        /// </summary>
        public int RatedCurrentMin { get; set; }

        /// <summary>
        /// 定格電流上限のプロパティです。
        /// </summary>
        public int RatedCurrentMax { get; set; }

        /// <summary>
        /// 極数のプロパティです。
        /// </summary>
        public int Poles { get; set; }

        /// <summary>
        /// ブレーカー形式IDのプロパティです。
        /// </summary>
        public int BreakerType { get; set; }

        /// <summary>
        /// ブレーカー規格IDのプロパティです。
        /// </summary>
        public int BreakerStandard { get; set; }

        /// <summary>
        /// 配線用遮断器の種別のプロパティです。
        /// </summary>
        public string TypeOfCircuitBreakers { get; set; }

        /// <summary>
        /// 漏れ電流保護のプロパティです。
        /// </summary>
        public int ResidualCurrentProtection { get; set; }

        /// <summary>
        /// 電子式トリップリレーのプロパティです。
        /// </summary>
        public string ElectronicTripRelay { get; set; }

        /// <summary>
        /// 定格電流等のプロパティです。
        /// </summary>
        public float RatedCurrent { get; set; }

        /// <summary>
        /// 遮断容量等のプロパティです。
        /// </summary>
        public float BreakingCapacity { get; set; }

        /// <summary>
        /// カスケード遮断容量等のプロパティです。（サブクラスでオーバーライド定義を行う）
        /// </summary>
        public virtual float CascadeBreakingCapacity { get; set; }

        /// <summary>
        /// 機械式調整可能種別のプロパティです。（サブクラスでオーバーライド定義を行う）
        /// </summary>
        public virtual int MechanicalAdjustableType { get; set; }
    }
}
