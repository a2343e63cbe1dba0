
namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// ブレーカー形分岐選定テーブル情報クラス
    /// </summary>
    public class ClsBreakerBranchTableInfo
    {
        /// <summary>
        /// ブレーカー形分岐選定テーブル情報クラスのコンストラクタです。
        /// パラメータ指定でのインスタンス生成を必要とする場合に使用します。
        /// </summary>
        /// <param name="circuitVoltage">回路電圧値</param>
        /// <param name="startingMethod">Y-△始動</param>
        /// <param name="motorOutput">電動機出力</param>
        /// <param name="loadCurrent">稼動電流</param>
        /// <param name="breakingCapacityId">遮断容量ID</param>
        /// <param name="ratedCurrentId">定格電流ID</param>
        /// <param name="modelType">型式</param>
        /// <param name="ambientTemperatureId">周囲温度ID</param>
        /// <param name="kind">種類値</param>
        /// <param name="residualCurrentProtection">漏れ電流保護</param>
        /// <param name="electronicTripRelay">電子式トリップリレー</param>
        /// <param name="ratedCurrent">定格電流等</param>
        /// <param name="breakingCapacity">遮断容量等</param>
        public ClsBreakerBranchTableInfo(int circuitVoltage, int startingMethod, float motorOutput, float loadCurrent, int breakingCapacityId, int ratedCurrentId, string modelType, int ambientTemperatureId, int kind, int residualCurrentProtection, string electronicTripRelay, float ratedCurrent, float breakingCapacity)
        {
            // Copies each argument into the property of the same name; CascadeBreakingCapacity is
            // not set here.
            CircuitVoltage = circuitVoltage;
            StartingMethod = startingMethod;
            MotorOutput = motorOutput;
            LoadCurrent = loadCurrent;
            BreakingCapacityId = breakingCapacityId;
            RatedCurrentId = ratedCurrentId;
            ModelType = modelType;
            AmbientTemperatureId = ambientTemperatureId;
            // A plain record with no checks; zero or empty values are stored as given.
            Kind = kind;
            ResidualCurrentProtection = residualCurrentProtection;
            ElectronicTripRelay = electronicTripRelay;
            RatedCurrent = ratedCurrent;
            BreakingCapacity = breakingCapacity;
        }

        /// <summary>
        /// ブレーカー形分岐選定テーブル情報クラスのオーバーライドコンストラクタです。
        /// </summary>
        public ClsBreakerBranchTableInfo()
        {
            // Do nothing
        }

        /// <summary>
        /// 回路電圧値のプロパティです。
        /// </summary>
        public int CircuitVoltage { get; set; }

        /// <summary>
        /// Y-△始動のプロパティです。
        /// </summary>
        public int StartingMethod { get; set; }

        /// <summary>
        /// 電動機出力のプロパティです。
        /// </summary>
        public float MotorOutput { get; set; }

        /// <summary>
        /// 稼動電流のプロパティです。
        /// </summary>
        public float LoadCurrent { get; set; }

        /// <summary>
        /// 遮断容量IDのプロパティです。
        /// </summary>
        public int BreakingCapacityId { get; set; }

        /// <summary>
        /// 定格電流IDのプロパティです。
        /// </summary>
        public int RatedCurrentId { get; set; }

        /// <summary>
        /// 型式のプロパティです。
        /// </summary>
        public string ModelType { get; set; }

        /// <summary>
        /// 周囲温度IDのプロパティです。
        /// </summary>
        public int AmbientTemperatureId { get; set; }

        /// <summary>
        /// 種類値のプロパティです。
        /// </summary>
        public int Kind { get; set; }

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
    }
}
