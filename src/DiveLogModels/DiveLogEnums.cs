namespace DiveLogModels
{
    /// <summary>
    /// Holds only the enum members the parser and its helpers refer to. Raw bytes outside these
    /// members are still stored as plain ints.
    /// </summary>
    public class DiveLogEnums
    {
        // Values of FinalLog.Product
        public enum Product
        {
            /// <summary>
            /// Matches the Product = -1 that GetDiveLog starts with. It stays -1 only when no
            /// final-log record was found.
            /// </summary>
            Unknown = -1
        }

        // Values of DiveLogHeader.DepthUnitSystem
        public enum DepthUnitSystem
        {
            /// <summary>
            /// Value 0 of the unit byte read from opening record 0.
            /// </summary>
            Metres = 0
        }

        // Values of DiveLogHeader.Mode
        public enum OperatingMode
        {
            /// <summary>
            /// Circuit-mode values returned by GetPredatorStyleDiveMode. Helmet is the value that
            /// opening record 4 checks for.
            /// </summary>
            ClosedCircuit = 0,
            OpenCircuit = 1,
            SemiClosedCircuit = 4,
            /// <summary>
            /// When the header Mode equals 7, opening record 4 forces the sample unit system to
            /// feet.
            /// </summary>
            Helmet = 7
        }

        // Values of DiveLogHeader.DecoModel
        public enum CCR_DecoModel
        {
            Bottom = 3
        }

        // Values of DiveLogSample.DiveSampleIdentifier
        public enum RevoSampleIdentifier
        {
            /// <summary>
            /// The identifier parseDiveSample gives every parsed dive sample.
            /// </summary>
            DiveSampleTimeBased = 0
        }
    }
}
