/*
 * Carries eight system-wide calculation settings. The constructor takes all of them at once, and
 * each is then exposed through a getter with no setter, so an instance cannot change after it is
 * built.
 */
namespace TelroVia
{
    public class ClsSystemSettings
    {
        /// <summary>
        /// This field backs ProjectMaxCount; no property is named after the field.
        /// </summary>
        private int mMaxCount;
        private decimal mReferenceCapacity;
        private decimal mRatedSaftyFactorTR;
        private decimal mLoadSaftyFactor;
        private decimal mRatedSaftyFactorCB;
        private decimal mPowerFactor;
        private decimal mEfficiency;
        private decimal mDemandRate;

        /// <summary>
        /// Values are stored as given, with no range checks, so zero or negative factors reach
        /// callers unchanged.
        /// </summary>
        public ClsSystemSettings(int maxCount, decimal referenceCapacity, decimal ratedSaftyFactorTR, decimal loadSaftyFactor,
            decimal ratedSaftyFactorCB, decimal powerFactor, decimal efficiency, decimal demandRate)
        {
            this.mMaxCount = maxCount;
            this.mReferenceCapacity = referenceCapacity;
            this.mRatedSaftyFactorTR = ratedSaftyFactorTR;
            this.mLoadSaftyFactor = loadSaftyFactor;
            this.mRatedSaftyFactorCB = ratedSaftyFactorCB;
            this.mPowerFactor = powerFactor;
            this.mEfficiency = efficiency;
            this.mDemandRate = demandRate;
        }

        /// <summary>
        /// This getter returns mMaxCount; its name differs from that of the constructor argument it
        /// comes from.
        /// </summary>
        public int ProjectMaxCount
        {
            get { return this.mMaxCount; }
        }
        public decimal ReferenceCapacity
        {
            get { return this.mReferenceCapacity; }
        }
        public decimal RatedSaftyFactorTR
        {
            get { return this.mRatedSaftyFactorTR; }
        }
        public decimal LoadSaftyFactor
        {
            get { return this.mLoadSaftyFactor; }
        }
        public decimal RatedSaftyFactorCB
        {
            get { return this.mRatedSaftyFactorCB; }
        }
        public decimal PowerFactor
        {
            get { return this.mPowerFactor; }
        }
        public decimal Efficiency
        {
            get { return this.mEfficiency; }
        }
        public decimal DemandRate
        {
            get { return this.mDemandRate; }
        }
    }
}
