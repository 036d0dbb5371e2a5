using DiveLogModels;

namespace CoreParserUtilities
{
    /// <summary>
    /// Stateless helper that turns per-sample circuit bits into a DiveLogEnums.OperatingMode value,
    /// returned as an int.
    /// </summary>
    public class DiveLogModeUtils
    {
        // The dive mode of a Predator-style sample from its circuit bits: open circuit, else semi-closed, else closed circuit
        public static int GetPredatorStyleDiveMode(int circuitMode, int circuitSwitchType)
        {
            // Any nonzero circuitMode wins, so the switch type is ignored whenever this bit is
            // set.
            if (circuitMode != 0)
            {
                return (int)DiveLogEnums.OperatingMode.OpenCircuit;
            }
            // Reached only when circuitMode is 0. For example, circuitMode 0 and circuitSwitchType
            // 1 give 4, SemiClosedCircuit.
            if (circuitSwitchType != 0)
            {
                return (int)DiveLogEnums.OperatingMode.SemiClosedCircuit;
            }
            // With both inputs 0 the result is 0, ClosedCircuit, which is also the enum's first
            // member.
            return (int)DiveLogEnums.OperatingMode.ClosedCircuit;
        }
    }
}
