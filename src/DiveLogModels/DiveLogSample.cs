/*
 * Holds the values decoded from one sample row as settable properties that start at 0, false or
 * null. The shipped sample's printout shows a sample with Time 10000, Depth 12.5 and
 * WaterTemperature 21.
 */
namespace DiveLogModels
{
    public class DiveLogSample
    {
        public float AscentRate { get; set; }
        public int AtPlusFive { get; set; }
        public int AveloBuoyancyGrams { get; set; }
        public int AveloGasPercentRemaining { get; set; }
        public int AveloPumpingStatus { get; set; }
        public int AveloRMV { get; set; }
        public float AveragePPO2 { get; set; }
        public int BacklightCurrent { get; set; }
        public int BatteryPercentRemaining { get; set; }
        public float BatteryVoltage { get; set; }
        public int CcrMode { get; set; }
        public int CentralNervousSystemPercentage { get; set; }
        /// <summary>
        /// These match DiveLogModeUtils.GetPredatorStyleDiveMode's two arguments. A nonzero
        /// CircuitMode gives 1 (OpenCircuit) whatever the switch type; CircuitMode 0 with
        /// CircuitSwitchType 3 gives 4 (SemiClosedCircuit); both 0 give 0 (ClosedCircuit).
        /// </summary>
        public int CircuitMode { get; set; }
        public int CircuitSwitchType { get; set; }
        public int CurrentGasHePercent { get; set; }
        public int CurrentGasO2Percent { get; set; }
        public int CurrentNoDecoLimit { get; set; }
        public int CurrentPPO2SetPoint { get; set; }
        public int DecoCeiling { get; set; }
        /// <summary>
        /// LogBuilder.Sample writes depth as a big-endian word at 0x01 of a 0x01 record; a float
        /// lets values like 12.5 keep their fraction.
        /// </summary>
        public float Depth { get; set; }
        /// <summary>
        /// Holds DiveLogEnums.RevoSampleIdentifier codes, 0 for a time-based sample.
        /// </summary>
        public int DiveSampleIdentifier { get; set; }
        public int ExternalPPO2 { get; set; }
        public bool GasSwitchNeeded { get; set; }
        public int gasTimeData { get; set; }
        public int Gf99 { get; set; }
        public int HpDilPressure { get; set; }
        public int HpO2Pressure { get; set; }
        public int LightLevelReading { get; set; }
        public int NextStopDepth { get; set; }
        public int NextStopTime { get; set; }
        public byte[] RawBytes { get; set; }
        public float SAC { get; set; }
        public int sac_data { get; set; }
        public float SafeAscentDepth { get; set; }
        public int sensor0_data { get; set; }
        public int sensor1_data { get; set; }
        public float Sensor1Millivolts { get; set; }
        public int sensor2_data { get; set; }
        public float Sensor2Millivolts { get; set; }
        public int sensor3_data { get; set; }
        public float Sensor3Millivolts { get; set; }
        public int SetPointType { get; set; }
        public int SolenoidFiredCount { get; set; }
        public int Time { get; set; }
        public int TimeToSurface { get; set; }
        /// <summary>
        /// Four WAI sensors, 0 to 3, each have a battery int and a pressure int.
        /// </summary>
        public int WAISensor0Battery { get; set; }
        public int WAISensor0Pressure { get; set; }
        public int WAISensor1Battery { get; set; }
        public int WAISensor1Pressure { get; set; }
        public int WAISensor2Battery { get; set; }
        public int WAISensor2Pressure { get; set; }
        public int WAISensor3Battery { get; set; }
        public int WAISensor3Pressure { get; set; }
        public int WAISensorGasTimeRemaining { get; set; }
        /// <summary>
        /// LogBuilder.Sample writes temperature as one byte at 0x0E, so values it builds range from
        /// 0 to 255.
        /// </summary>
        public int WaterTemperature { get; set; }
    }
}
