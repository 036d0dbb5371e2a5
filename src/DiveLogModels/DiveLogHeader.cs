/*
 * Holds a dive's header values as settable properties; scalars start at 0, false or null until
 * assigned, and the eight error lists start empty. Enum-backed fields such as Mode, DecoModel,
 * DepthUnitSystem and TempUnitSystem store the integer code, not the enum type. DiveLogFooter
 * repeats most of these names. Only this class carries ComputerSerialNumber, the unit systems,
 * SampleRateMs, TimeZoneOffsetInMinutes, SurfaceTime, DayLightSavings, DiveAutoIncValue and
 * ProductVersion.
 */
using System.Collections.Generic;

namespace DiveLogModels
{
    public class DiveLogHeader
    {
        public int AI_Mode { get; set; }
        /// <summary>
        /// Same tank slot shape as the footer: T1 to T4 each have a max pressure, name, on flag,
        /// reserve pressure and serial number, and only T1 and T2 have a TankSize.
        /// </summary>
        public int AI_T1_MaxPressure { get; set; }
        public string AI_T1_Name { get; set; }
        public bool AI_T1_On { get; set; }
        public int AI_T1_ReservePressure { get; set; }
        public string AI_T1_SerialNumber { get; set; }
        public int AI_T1_TankSize { get; set; }
        public int AI_T2_MaxPressure { get; set; }
        public string AI_T2_Name { get; set; }
        public bool AI_T2_On { get; set; }
        public int AI_T2_ReservePressure { get; set; }
        public string AI_T2_SerialNumber { get; set; }
        public int AI_T2_TankSize { get; set; }
        public int AI_T3_MaxPressure { get; set; }
        public string AI_T3_Name { get; set; }
        public bool AI_T3_On { get; set; }
        public int AI_T3_ReservePressure { get; set; }
        public string AI_T3_SerialNumber { get; set; }
        public int AI_T4_MaxPressure { get; set; }
        public string AI_T4_Name { get; set; }
        public bool AI_T4_On { get; set; }
        public int AI_T4_ReservePressure { get; set; }
        public string AI_T4_SerialNumber { get; set; }
        public int AI_Unit { get; set; }
        public float AveloAdditionalWeight { get; set; }
        public float AveloBodyWeight { get; set; }
        public int AveloDiveAverageRMV { get; set; }
        public float AveloExposureSuitBuoyancy { get; set; }
        public int AveloTankSize { get; set; }
        public int AveloTidalVolume { get; set; }
        public int AveloUnits { get; set; }
        public int AveloUserBuoyancyOffset { get; set; }
        public int BatteryCriticalLevel { get; set; }
        public bool BatteryGuageAvailable { get; set; }
        public int BatteryPercentage { get; set; }
        public int BatterySetting { get; set; }
        public int BatteryType { get; set; }
        public int BatteryWarningLevel { get; set; }
        /// <summary>
        /// Five Cc and five Oc gas slots, 0 to 4, each hold an O2 and an He percentage as ints, so
        /// 21 percent O2 is stored as 21, not 0.21.
        /// </summary>
        public int CcGas0HePercent { get; set; }
        public int CcGas0O2Percent { get; set; }
        public int CcGas1HePercent { get; set; }
        public int CcGas1O2Percent { get; set; }
        public int CcGas2HePercent { get; set; }
        public int CcGas2O2Percent { get; set; }
        public int CcGas3HePercent { get; set; }
        public int CcGas3O2Percent { get; set; }
        public int CcGas4HePercent { get; set; }
        public int CcGas4O2Percent { get; set; }
        public float CcMaximumPPO2 { get; set; }
        public float CcMinimumPPO2 { get; set; }
        public int ClockFormat { get; set; }
        public int CnsPercent { get; set; }
        public int Co2TempCurrentRct { get; set; }
        public int Co2TempCurrentRst { get; set; }
        public int Co2TempEnabled { get; set; }
        public int Co2TempGender { get; set; }
        public int Co2TempMinimumRct { get; set; }
        public int Co2TempMinimumRctDiveMinutes { get; set; }
        public int Co2TempMinimumRst { get; set; }
        public int Co2TempMinimumRstDiveMinutes { get; set; }
        public int Co2TempReadyFlags { get; set; }
        public int Co2TempScrubberState { get; set; }
        public int Co2TempWarmupFlags { get; set; }
        public int Co2TempWeight { get; set; }
        /// <summary>
        /// A long holds any uint, so FinalLog.ComputerSerialNum copies in without overflow or sign
        /// change; 0xFFFFFFFF stays 4294967295.
        /// </summary>
        public long ComputerSerialNumber { get; set; }
        public int CurrentEventLogNumber { get; set; }
        public bool DayLightSavings { get; set; }
        /// <summary>
        /// Holds DiveLogEnums.CCR_DecoModel codes, such as 3 for Bottom.
        /// </summary>
        public int DecoModel { get; set; }
        public bool DecoViolatedDisplayed { get; set; }
        public int DepthAlertEnabled { get; set; }
        public float DepthAlertValue { get; set; }
        /// <summary>
        /// Holds DiveLogEnums.DepthUnitSystem codes, with 0 for metres.
        /// </summary>
        public int DepthUnitSystem { get; set; }
        public int DiveAutoIncValue { get; set; }
        public int DiveNumber { get; set; }
        /// <summary>
        /// Holds SettingDefinitions.LengthUnits codes, 0 for Metres or 2 for Feet_Fsw, and is kept
        /// apart from DepthUnitSystem.
        /// </summary>
        public int DiveSampleUnitSystem { get; set; }
        public int EndDiveDelay { get; set; }
        /// <summary>
        /// The lists start empty rather than null, so a parser can Add to them straight away.
        /// </summary>
        public List<bool> ErrorAcks0 { get; set; } = new List<bool>();
        public List<bool> ErrorAcks1 { get; set; } = new List<bool>();
        public List<bool> ErrorAcks2 { get; set; } = new List<bool>();
        public List<bool> ErrorAcks3 { get; set; } = new List<bool>();
        public List<bool> ErrorFlags0 { get; set; } = new List<bool>();
        public List<bool> ErrorFlags1 { get; set; } = new List<bool>();
        public List<bool> ErrorFlags2 { get; set; } = new List<bool>();
        public List<bool> ErrorFlags3 { get; set; } = new List<bool>();
        public int ExtendedDiveSampleIndicator { get; set; }
        /// <summary>
        /// An int here but a string in DiveLogFooter, so the two firmware fields cannot be assigned
        /// to each other directly.
        /// </summary>
        public int FirmwareVersion { get; set; }
        public int GasState { get; set; }
        public int Gfs { get; set; }
        public int GnssBuildType { get; set; }
        public float GnssLatitude { get; set; }
        public float GnssLongitude { get; set; }
        public int GnssStatus { get; set; }
        public int GradientFactorHigh { get; set; }
        public int GradientFactorLow { get; set; }
        public int GTR_Mode { get; set; }
        /// <summary>
        /// LogBuilder stores the setpoints 0.70 and 1.30 as the bytes 70 and 130 in opening record
        /// 0, so a setpoint float is its stored byte divided by 100; for example, 130 gives 1.30.
        /// </summary>
        public float HighPPO2Setpoint { get; set; }
        public int HSI_Trim_Location { get; set; }
        public float InternalBatteryVoltage { get; set; }
        public float InternalBatteryVoltage_d100 { get; set; }
        public int Language { get; set; }
        public int LastGnssUpdateTimestamp { get; set; }
        public int LastStopDepth { get; set; }
        /// <summary>
        /// The shipped sample reports 17 here and is read by PetrelNativeLogV17Parser; the decider
        /// takes the version from byte 0x10 of the first 0x14 record.
        /// </summary>
        public int LogVersion { get; set; }
        public int LowNdlAlertEnabled { get; set; }
        public int LowNdlAlertValueInMinutes { get; set; }
        public float LowPPO2Setpoint { get; set; }
        /// <summary>
        /// Holds DiveLogEnums.OperatingMode codes: 0 closed circuit, 1 open circuit, 4 semi-closed,
        /// 7 helmet; 2, 3, 5 and 6 have no name there.
        /// </summary>
        public int Mode { get; set; }
        public bool O2Sensor1Status { get; set; }
        public bool O2Sensor2Status { get; set; }
        public bool O2Sensor3Status { get; set; }
        public int O2SensorMode { get; set; }
        public float OcDecoPPO2 { get; set; }
        public int OcGas0HePercent { get; set; }
        public int OcGas0O2Percent { get; set; }
        public int OcGas1HePercent { get; set; }
        public int OcGas1O2Percent { get; set; }
        public int OcGas2HePercent { get; set; }
        public int OcGas2O2Percent { get; set; }
        public int OcGas3HePercent { get; set; }
        public int OcGas3O2Percent { get; set; }
        public int OcGas4HePercent { get; set; }
        public int OcGas4O2Percent { get; set; }
        public float OcMaximumPPO2 { get; set; }
        public float OcMinimumPPO2 { get; set; }
        public int OCRecSubMode { get; set; }
        public int Oem { get; set; }
        public int ProductVersion { get; set; }
        public int RemainingStackTimeInSeconds { get; set; }
        public int Salinity { get; set; }
        /// <summary>
        /// The shipped sample reports 10000 here. LogBuilder's PnfLog writes 2000 as a big-endian
        /// word at 0x17 of opening record 5, with high byte 0x07 and low byte 0xD0.
        /// </summary>
        public int SampleRateMs { get; set; }
        public int Sensor1ADCOffset { get; set; }
        public bool Sensor1Calibrated { get; set; }
        public int Sensor1CalibrationValue { get; set; }
        public int Sensor2ADCOffset { get; set; }
        public bool Sensor2Calibrated { get; set; }
        public int Sensor2CalibrationValue { get; set; }
        public int Sensor3ADCOffset { get; set; }
        public bool Sensor3Calibrated { get; set; }
        public int Sensor3CalibrationValue { get; set; }
        public int SensorDisplay { get; set; }
        public bool ShowOCOnlyPPO2 { get; set; }
        public int SideMountSwitchPressure { get; set; }
        public bool SolenoidDepthCompensation { get; set; }
        public int SurfacePressure { get; set; }
        public int SurfaceTime { get; set; }
        public int SwitchDownDepth { get; set; }
        public int SwitchDownSetting { get; set; }
        public int SwitchUpDepth { get; set; }
        public int SwitchUpSetting { get; set; }
        /// <summary>
        /// Predator-style logs use SettingDefinitions.TemperatureUnits codes here, 2 for Celsius
        /// and 3 for Fahrenheit. ToTemperatureUnits gives 2 only for Metres (0), so imperial (1)
        /// and Feet_Fsw (2) both give 3.
        /// </summary>
        public int TempUnitSystem { get; set; }
        public int TimeAlertEnabled { get; set; }
        public int TimeAlertValueInMinutes { get; set; }
        /// <summary>
        /// Unsigned like the uint from ParsingUtil.ParseQuad; the shipped sample's 1705030336 would
        /// also fit an int, but values above 2147483647 would not.
        /// </summary>
        public uint Timestamp { get; set; }
        public int TimeZoneOffsetInMinutes { get; set; }
        public int TitleColor { get; set; }
        public int TotalOnTimeInSeconds { get; set; }
        public int TotalStackTimeInSeconds { get; set; }
        public int VpmbConservatism { get; set; }
    }
}
