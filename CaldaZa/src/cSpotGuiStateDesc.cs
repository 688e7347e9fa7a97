/*
 * Describes what a spot's GUI shows: which of five progress stages the event cycle has reached (0
 * waiting through 4 gate opening) and whether manual opening and number-plate correction are
 * enabled. The default constructor starts at stage 0 with manual open on and correction off. The
 * other constructor goes through SetAllParams, so both paths set all three values.
 */
namespace CaldaZa
{
    public class cSpotGuiStateDesc
    {
        #region General Enums

        public enum EProgressNumber : uint
        {
            WaitEventStart_0 = 0,
            TriggerArrived_1 = 1,
            Recognize_2 = 2,
            Authenticate_3 = 3,
            OpenGate_4 = 4
        }
        #endregion
        #region Class Params
        private EProgressNumber eProgressNumberField; public EProgressNumber eProgressNumber { get { return this.eProgressNumberField; } set { this.eProgressNumberField = value; } }
        private bool bIsManualOpenEnabledField; public bool bIsManualOpenEnabled { get { return this.bIsManualOpenEnabledField; } set { this.bIsManualOpenEnabledField = value; } }
        private bool bIsNpCorrectionEnabledField; public bool bIsNpCorrectionEnabled { get { return this.bIsNpCorrectionEnabledField; } set { this.bIsNpCorrectionEnabledField = value; } }

        #endregion
        #region Constructors
        public cSpotGuiStateDesc()
        {
            this.eProgressNumber = EProgressNumber.WaitEventStart_0;
            this.bIsManualOpenEnabled = true;
            this.bIsNpCorrectionEnabled = false;
        }

        public cSpotGuiStateDesc(EProgressNumber pieProgressNumber, bool pibIsManualOpenEnabled, bool pibIsNpCorrectionEnabled)
        {
            this.SetAllParams(pieProgressNumber, pibIsManualOpenEnabled, pibIsNpCorrectionEnabled);
        }
        #endregion
        #region Methods

        public void SetAllParams(EProgressNumber pieProgressNumber, bool pibIsManualOpenEnabled, bool pibIsNpCorrectionEnabled)
        {
            this.eProgressNumber = pieProgressNumber;
            this.bIsManualOpenEnabled = pibIsManualOpenEnabled;
            this.bIsNpCorrectionEnabled = pibIsNpCorrectionEnabled;
        }

        /// <summary>
        /// Prints the stage as its enum name followed by its number, for example "Recognize_2 (2)".
        /// </summary>
        public override string ToString()
        {
            return string.Format("Spot GUI status: progress = {0} ({1}), manual open: {2}, np correction: {3}.",
                this.eProgressNumber, (uint)this.eProgressNumber, this.bIsManualOpenEnabled, this.bIsNpCorrectionEnabled);
        }
        #endregion
    }
}
