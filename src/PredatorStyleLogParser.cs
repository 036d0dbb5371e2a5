using System;
using System.Collections.Generic;
using System.Linq;

namespace DiveLogParser
{
    /// <summary>
    /// Parses a 131200-byte memory image made of a ring of sample rows (16 bytes, or 32 in
    /// selective mode). It also holds 128-byte opening blocks marked 0xFFFF and closing blocks
    /// marked 0xFFFE, an info events block marked 0xFFFC in version 4+ standard mode, and a
    /// 128-byte final record marked 0xFFFD at the very end.
    /// </summary>
    public class PredatorStyleLogParser : IDiveLogParser
    {
        // These bytes are common to most headers
        private const uint CHECKSUM_MASK = 0x000000ff;
        /// <summary>
        /// The valid dive number
        /// </summary>
        private const uint DIVE_NUMBER_VALID = 0xff;

        /// <summary>
        /// The log data row length
        /// </summary>
        private const uint LOG_DATA_ROW_LENGTH = 0x0010;
        /// <summary>
        /// The selective dive log data row length (32 bytes)
        /// </summary>
        private const uint SELECTIVE_LOG_DATA_LENGTH = 0x0020;

        /// <summary>
        /// The final record length
        /// </summary>
        private const uint FINAL_RECORD_LENGTH = 0x0080;
        /// <summary>
        /// The info events length
        /// </summary>
        private const uint INFO_EVENTS_LENGTH = 0x0A00;
        /// <summary>
        /// The log opening block length
        /// </summary>
        private const uint LOG_OPENING_BLOCK_LENGTH = 0x0080;
        /// <summary>
        /// The log closing block length
        /// </summary>
        private const uint LOG_CLOSING_BLOCK_LENGTH = 0x0080;
        /// <summary>
        /// The record time increment
        /// </summary>
        private const int RECORD_TIME_INCREMENT = 10;


        /// <summary>
        /// The final record identifier
        /// </summary>
        private const uint FINAL_RECORD_ID = 0xfffd;
        /// <summary>
        /// The info event identifier
        /// </summary>
        private const uint INFO_EVENT_ID = 0xfffc;
        /// <summary>
        /// The dive log predator style opening identifier
        /// </summary>
        private const uint DIVE_LOG_PREDATOR_STYLE_OPENING_ID = 0xffff;
        /// <summary>
        /// The dive log predator style closing identifier
        /// </summary>
        private const uint DIVE_LOG_PREDATOR_STYLE_CLOSING_ID = 0xfffe;

        //masks used to get o2senors status from o2 sensor status byte        
        private const uint O2_SENSOR_1_MASK = 0x00000001;
        /// <summary>
        /// Masks for bits 1 and 2 of the status byte, applied without shifting.
        /// </summary>
        private const uint O2_SENSOR_2_MASK = 0x00000002;
        private const uint O2_SENSOR_3_MASK = 0x00000004;

        /* Opening Block offsets */

        /// <summary>
        /// The header dive number offset 1st byte
        /// </summary>
        private const int HEADER_DIVE_NUMBER_OFFSET_1ST_BYTE = 0x02;
        /// <summary>
        /// The header dive number offset 2nd byte
        /// </summary>
        private const int HEADER_DIVE_NUMBER_OFFSET_2ND_BYTE = 0x03;
        /// <summary>
        /// The header gradient factor low offset
        /// </summary>
        private const int HEADER_GRADIENT_FACTOR_LOW_OFFSET = 0x04;
        /// <summary>
        /// The header gradient factor high offset
        /// </summary>
        private const int HEADER_GRADIENT_FACTOR_HIGH_OFFSET = 0x05;
        /// <summary>
        /// The header surface time offset 1st byte
        /// </summary>
        private const int HEADER_SURFACE_TIME_OFFSET_1ST_BYTE = 0x06;
        /// <summary>
        /// The header surface time offset 2nd byte
        /// </summary>
        private const int HEADER_SURFACE_TIME_OFFSET_2ND_BYTE = 0x07;
        /// <summary>
        /// The header unit system offset
        /// </summary>
        private const int HEADER_UNIT_SYSTEM_OFFSET = 0x08;
        /// <summary>
        /// The header internal battery voltage offset
        /// </summary>
        private const int HEADER_INTERNAL_BATTERY_VOLTAGE_OFFSET = 0x09;
        /// <summary>
        /// The header cns percentage offset 1st byte
        /// </summary>
        private const int HEADER_CNS_PERCENT_OFFSET_1ST_BYTE = 0x0A;
        /// <summary>
        /// The header cns percentage offset 2nd byte
        /// </summary>
        private const int HEADER_CNS_PERCENT_OFFSET_2ND_BYTE = 0x0B;
        /// <summary>
        /// The header timestamp offset 1st byte
        /// </summary>
        private const int HEADER_TIME_STAMP_OFFSET_1ST_BYTE = 0x0C;
        /// <summary>
        /// The header timestamp offset 2nd byte
        /// </summary>
        private const int HEADER_TIME_STAMP_OFFSET_2ND_BYTE = 0x0D;
        /// <summary>
        /// The header timestamp offset 3rd byte
        /// </summary>
        private const int HEADER_TIME_STAMP_OFFSET_3RD_BYTE = 0x0E;
        /// <summary>
        /// The header timestamp offset 4th byte
        /// </summary>
        private const int HEADER_TIME_STAMP_OFFSET_4TH_BYTE = 0x0F;
        /// <summary>
        /// The header o2 sensor status offset
        /// </summary>
        private const int HEADER_O2_SENSOR_STATUS_OFFSET = 0x10;
        /// <summary>
        /// The header low ppo2 set point offset
        /// </summary>
        private const int HEADER_LOW_PPO2_SET_POINT_OFFSET = 0x11;
        /// <summary>
        /// The header high ppo2 set point offset
        /// </summary>
        private const int HEADER_HIGH_PPO2_SET_POINT_OFFSET = 0x12;
        /// <summary>
        /// The header firmware version offset
        /// </summary>
        private const int HEADER_FIRMWARE_VERSION_OFFSET = 0x13;
        /// <summary>
        /// The header oc gas 0 o2 percent offset
        /// </summary>
        private const int HEADER_OC_GAS_0_O2PERCENT_OFFSET = 0x14;
        /// <summary>
        /// The header oc gas 1 o2 percent offset
        /// </summary>
        private const int HEADER_OC_GAS_1_O2PERCENT_OFFSET = 0x15;
        /// <summary>
        /// The header oc gas 2 o2 percent offset
        /// </summary>
        private const int HEADER_OC_GAS_2_O2PERCENT_OFFSET = 0x16;
        /// <summary>
        /// The header oc gas 3 o2 percent offset
        /// </summary>
        private const int HEADER_OC_GAS_3_O2PERCENT_OFFSET = 0x17;
        /// <summary>
        /// The header oc gas 4 o2 percent offset
        /// </summary>
        private const int HEADER_OC_GAS_4_O2PERCENT_OFFSET = 0x18;
        /// <summary>
        /// The header cc gas 0 o2 percent offset
        /// </summary>
        private const int HEADER_CC_GAS_0_O2PERCENT_OFFSET = 0x19;
        /// <summary>
        /// The header cc gas 1 o2 percent offset
        /// </summary>
        private const int HEADER_CC_GAS_1_O2PERCENT_OFFSET = 0x1A;
        /// <summary>
        /// The header cc gas 2 o2 percent offset
        /// </summary>
        private const int HEADER_CC_GAS_2_O2PERCENT_OFFSET = 0x1B;
        /// <summary>
        /// The header cc gas 3 o2 percent offset
        /// </summary>
        private const int HEADER_CC_GAS_3_O2PERCENT_OFFSET = 0x1C;
        /// <summary>
        /// The header cc gas 4 o2 percent offset
        /// </summary>
        private const int HEADER_CC_GAS_4_O2PERCENT_OFFSET = 0x1D;
        /// <summary>
        /// The header oc gas 0 he percent offset
        /// </summary>
        private const int HEADER_OC_GAS_0_HEPERCENT_OFFSET = 0x1E;
        /// <summary>
        /// The header oc gas 1 he percent offset
        /// </summary>
        private const int HEADER_OC_GAS_1_HEPERCENT_OFFSET = 0x1F;
        /// <summary>
        /// The header oc gas 2 he percent offset
        /// </summary>
        private const int HEADER_OC_GAS_2_HEPERCENT_OFFSET = 0x20;
        /// <summary>
        /// The header oc gas 3 he percent offset
        /// </summary>
        private const int HEADER_OC_GAS_3_HEPERCENT_OFFSET = 0x21;
        /// <summary>
        /// The header oc gas 4 he percent offset
        /// </summary>
        private const int HEADER_OC_GAS_4_HEPERCENT_OFFSET = 0x22;
        /// <summary>
        /// The header cc gas 0 he percent offset
        /// </summary>
        private const int HEADER_CC_GAS_0_HEPERCENT_OFFSET = 0x23;
        /// <summary>
        /// The header cc gas 1 he percent offset
        /// </summary>
        private const int HEADER_CC_GAS_1_HEPERCENT_OFFSET = 0x24;
        /// <summary>
        /// The header cc gas 2 he percent offset
        /// </summary>
        private const int HEADER_CC_GAS_2_HEPERCENT_OFFSET = 0x25;
        /// <summary>
        /// The header cc gas 3 he percent offset
        /// </summary>
        private const int HEADER_CC_GAS_3_HEPERCENT_OFFSET = 0x26;
        /// <summary>
        /// The header cc gas 4 he percent offset
        /// </summary>
        private const int HEADER_CC_GAS_4_HEPERCENT_OFFSET = 0x27;
        /// <summary>
        /// The header switch up setting offset
        /// </summary>
        private const int HEADER_SWITCH_UP_SETTING_OFFSET = 0x28;
        /// <summary>
        /// The header switch up depth offset
        /// </summary>
        private const int HEADER_SWITCH_UP_DEPTH_OFFSET = 0x29;
        /// <summary>
        /// The header switch down setting offset
        /// </summary>
        private const int HEADER_SWITCH_DOWN_SETTING_OFFSET = 0x2A;
        /// <summary>
        /// The header switch down depth offset
        /// </summary>
        private const int HEADER_SWITCH_DOWN_DEPTH_OFFSET = 0x2B;
        /// <summary>
        /// The header o2 sensor mode offset
        /// </summary>
        private const int HEADER_O2_SENSOR_MODE_OFFSET = 0x2C;
        /// <summary>
        /// The header surface pressure 1st byte offset
        /// </summary>
        private const int HEADER_SURFACE_PRESSURE_1ST_BYTE_OFFSET = 0x2F;
        /// <summary>
        /// The header surface pressure 2nd byte offset
        /// </summary>
        private const int HEADER_SURFACE_PRESSURE_2ND_BYTE_OFFSET = 0x30;
        /// <summary>
        /// The header error flags offset
        /// </summary>
        private const int HEADER_ERROR_FLAGS_OFFSET = 0x31;
        /// <summary>
        /// The header error acknowledges offset
        /// </summary>
        private const int HEADER_ERROR_ACKNOWLEDGEs_OFFSET = 0x3A;
        /// <summary>
        /// The header current event log number offset
        /// </summary>
        private const int HEADER_CURRENT_EVENT_LOG_NUMBER_OFFSET = 0x42;
        /// <summary>
        /// The header deco model offset
        /// </summary>
        private const int HEADER_DECO_MODEL_OFFSET = 0x43;
        /// <summary>
        /// The header vpmd conservatism offset
        /// </summary>
        private const int HEADER_VPMD_CONSERVATISM_OFFSET = 0x44;
        /// <summary>
        /// The header solenoid depth compensation offset
        /// </summary>
        private const int HEADER_SOLENOID_DEPTH_COMPENSATION_OFFSET = 0x45;
        /// <summary>
        /// The header oc minimum ppo2 offset
        /// </summary>
        private const int HEADER_OC_MINIMUM_PPO2_OFFSET = 0x46;
        /// <summary>
        /// The header oc maximum ppo2 offset
        /// </summary>
        private const int HEADER_OC_MAXIMUM_PPO2_OFFSET = 0x47;
        /// <summary>
        /// The header oc deco ppo2 offset
        /// </summary>
        private const int HEADER_OC_DECO_PPO2_OFFSET = 0x48;
        /// <summary>
        /// The header cc minimum ppo2 offset
        /// </summary>
        private const int HEADER_CC_MINIMUM_PPO2_OFFSET = 0x49;
        /// <summary>
        /// The header cc maximum ppo2 offset
        /// </summary>
        private const int HEADER_CC_MAXIMUM_PPO2_OFFSET = 0x4A;
        /// <summary>
        /// The header sensor display offset
        /// </summary>
        private const int HEADER_SENSOR_DISPLAY_OFFSET = 0x4B;
        /// <summary>
        /// The header deco violated display offset
        /// </summary>
        private const int HEADER_DECO_VIOLATED_DISPLAY_OFFSET = 0x4C;
        /// <summary>
        /// The header last stop depth offset
        /// </summary>
        private const int HEADER_LAST_STOP_DEPTH_OFFSET = 0x4D;
        /// <summary>
        /// The header end dive delay 1st byte offset
        /// </summary>
        private const int HEADER_END_DIVE_DELAY_1ST_BYTE_OFFSET = 0x4E;
        /// <summary>
        /// The header end dive delay 2nd byte offset
        /// </summary>
        private const int HEADER_END_DIVE_DELAY_2ND_BYTE_OFFSET = 0x4F;
        /// <summary>
        /// The header clock format offset
        /// </summary>
        private const int HEADER_CLOCK_FORMAT_OFFSET = 0x50;
        /// <summary>
        /// The header title color offset
        /// </summary>
        private const int HEADER_TITLE_COLOUR_OFFSET = 0x51;
        /// <summary>
        /// The header show oc only ppo2 offset
        /// </summary>
        private const int HEADER_SHOW_OC_ONLY_PPO2_OFFSET = 0x52;
        /// <summary>
        /// The header salinity 1st byte offset
        /// </summary>
        private const int HEADER_SALINITY_1ST_BYTE_OFFSET = 0x53;
        /// <summary>
        /// The header salinity 2nd byte offset
        /// </summary>
        private const int HEADER_SALINITY_2ND_BYTE_OFFSET = 0x54;
        /// <summary>
        /// The header gfs offset
        /// </summary>
        private const int HEADER_GFS_OFFSET = 0x55;
        /// <summary>
        /// The header sensors calibrated offset
        /// </summary>
        private const int HEADER_SENSORS_CALIBRATED_OFFSET = 0x56;
        /// <summary>
        /// The header sensor 1 calibration value 1st byte offset
        /// </summary>
        private const int HEADER_SENSOR_1_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 0x57;
        /// <summary>
        /// The header sensor 1 calibration value 2nd byte offset
        /// </summary>
        private const int HEADER_SENSOR_1_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 0x58;
        /// <summary>
        /// The header sensor 2 calibration value 1st byte offset
        /// </summary>
        private const int HEADER_SENSOR_2_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 0x59;
        /// <summary>
        /// The header sensor 2 calibration value 2nd byte offset
        /// </summary>
        private const int HEADER_SENSOR_2_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 0x5A;
        /// <summary>
        /// The header sensor 3 calibration value 1st byte offset
        /// </summary>
        private const int HEADER_SENSOR_3_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 0x5B;
        /// <summary>
        /// The header sensor 3 calibration value 2nd byte offset
        /// </summary>
        private const int HEADER_SENSOR_3_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 0x5C;
        /// <summary>
        /// The header 1adc offset
        /// </summary>
        private const int HEADER_1ADC_OFFSET = 0x5D;
        /// <summary>
        /// The header 2adc offset
        /// </summary>
        private const int HEADER_2ADC_OFFSET = 0x5E;
        /// <summary>
        /// The header 3adc offset
        /// </summary>
        private const int HEADER_3ADC_OFFSET = 0x5F;
        /// <summary>
        /// The header CO2 temp enabled offset
        /// </summary>
        private const int HEADER_CO2_TEMP_ENABLED_OFFSET = 0x60;

        /// <summary>
        /// The CO2 adapter fields fill header bytes 0x60-0x6F. Each RCT or RST value and its dive
        /// minutes take two big-endian bytes.
        /// </summary>
        private const int HEADER_CO2_TEMP_WARMUP_FLAGS_OFFSET = 0x61;
        private const int HEADER_CO2_TEMP_READY_FLAGS_OFFSET = 0x62;
        private const int HEADER_CO2_TEMP_SCRUBBER_STATE_OFFSET = 0x63;
        private const int HEADER_CO2_TEMP_CURRENT_RCT_1ST_BYTE_OFFSET = 0x64;
        private const int HEADER_CO2_TEMP_CURRENT_RCT_2ND_BYTE_OFFSET = 0x65;
        private const int HEADER_CO2_TEMP_CURRENT_RST_1ST_BYTE_OFFSET = 0x66;
        private const int HEADER_CO2_TEMP_CURRENT_RST_2ND_BYTE_OFFSET = 0x67;
        private const int HEADER_CO2_TEMP_MINIMUM_RCT_1ST_BYTE_OFFSET = 0x68;
        private const int HEADER_CO2_TEMP_MINIMUM_RCT_2ND_BYTE_OFFSET = 0x69;
        private const int HEADER_CO2_TEMP_MINIMUM_RCT_DIVE_MINUTES_1ST_BYTE_OFFSET = 0x6A;
        private const int HEADER_CO2_TEMP_MINIMUM_RCT_DIVE_MINUTES_2ND_BYTE_OFFSET = 0x6B;
        private const int HEADER_CO2_TEMP_MIMIMUM_RST_1ST_BYTE_OFFSET = 0x6C;
        private const int HEADER_CO2_TEMP_MIMIMUM_RST_2ND_BYTE_OFFSET = 0x6D;
        /// <summary>
        /// The header mode offset
        /// </summary>
        private const int HEADER_MODE_OFFSET = 0x70;
        /// <summary>
        /// The header battery type offset
        /// </summary>
        private const int HEADER_BATTERY_TYPE_OFFSET = 0x78;

        /* Footer Offsets */

        /// <summary>
        /// The footer maxdivedepth 1st byte offset
        /// </summary>
        private const uint FOOTER_MAXDIVEDEPTH_1ST_BYTE_OFFSET = 0x04;
        /// <summary>
        /// The footer maxdivedepth 2nd byte offset
        /// </summary>
        private const uint FOOTER_MAXDIVEDEPTH_2ND_BYTE_OFFSET = 0x05;

        /// <summary>
        /// The footer divetime 1st byte offset
        /// </summary>
        private const uint FOOTER_DIVETIME_1ST_BYTE_OFFSET = 0x06;
        /// <summary>
        /// The footer divetime 2nd byte offset
        /// </summary>
        private const uint FOOTER_DIVETIME_2ND_BYTE_OFFSET = 0x07;
        /// <summary>
        /// The footer internalbatteryvoltage offset
        /// </summary>
        private const uint FOOTER_INTERNALBATTERYVOLTAGE_OFFSET = 0x09;
        /// <summary>
        /// The footer cnspercent 1st byte offset
        /// </summary>
        private const uint FOOTER_CNSPERCENT_1ST_BYTE_OFFSET = 0x0A;
        /// <summary>
        /// The footer cnspercent 2nd byte offset
        /// </summary>
        private const uint FOOTER_CNSPERCENT_2ND_BYTE_OFFSET = 0x0B;
        /// <summary>
        /// The footer timestamp 1st byte offset
        /// </summary>
        private const uint FOOTER_TIMESTAMP_1ST_BYTE_OFFSET = 0x0C;
        /// <summary>
        /// The footer timestamp 2nd byte offset
        /// </summary>
        private const uint FOOTER_TIMESTAMP_2ND_BYTE_OFFSET = 0x0D;
        /// <summary>
        /// The footer timestamp 3rd byte offset
        /// </summary>
        private const uint FOOTER_TIMESTAMP_3RD_BYTE_OFFSET = 0x0E;
        /// <summary>
        /// The footer timestamp 4th byte offset
        /// </summary>
        private const uint FOOTER_TIMESTAMP_4TH_BYTE_OFFSET = 0x0F;
        /// <summary>
        /// The footer o2sensor status offset
        /// </summary>
        private const uint FOOTER_O2SENSOR_STATUS_OFFSET = 0x10;
        /// <summary>
        /// The footer lowppo2setpoint offset
        /// </summary>
        private const uint FOOTER_LOWPPO2SETPOINT_OFFSET = 0x11;
        /// <summary>
        /// The footer highppo2setpoint offset
        /// </summary>
        private const uint FOOTER_HIGHPPO2SETPOINT_OFFSET = 0x12;
        /// <summary>
        /// The footer ocgas0o2percent offset
        /// </summary>
        private const uint FOOTER_OCGAS0O2PERCENT_OFFSET = 0x14;
        /// <summary>
        /// The footer ocgas1o2percent offset
        /// </summary>
        private const uint FOOTER_OCGAS1O2PERCENT_OFFSET = 0x15;
        /// <summary>
        /// The footer ocgas2o2percent offset
        /// </summary>
        private const uint FOOTER_OCGAS2O2PERCENT_OFFSET = 0x16;
        /// <summary>
        /// The footer ocgas3o2percent offset
        /// </summary>
        private const uint FOOTER_OCGAS3O2PERCENT_OFFSET = 0x17;
        /// <summary>
        /// The footer ocgas4o2percent offset
        /// </summary>
        private const uint FOOTER_OCGAS4O2PERCENT_OFFSET = 0x18;
        /// <summary>
        /// The footer ccgas0o2percent offset
        /// </summary>
        private const uint FOOTER_CCGAS0O2PERCENT_OFFSET = 0x19;
        /// <summary>
        /// The footer ccgas1o2percent offset
        /// </summary>
        private const uint FOOTER_CCGAS1O2PERCENT_OFFSET = 0x1A;
        /// <summary>
        /// The footer ccgas2o2percent offset
        /// </summary>
        private const uint FOOTER_CCGAS2O2PERCENT_OFFSET = 0x1B;
        /// <summary>
        /// The footer ccgas3o2percent offset
        /// </summary>
        private const uint FOOTER_CCGAS3O2PERCENT_OFFSET = 0x1C;
        /// <summary>
        /// The footer ccgas4o2percent offset
        /// </summary>
        private const uint FOOTER_CCGAS4O2PERCENT_OFFSET = 0x1D;
        /// <summary>
        /// The footer ocgas0heperecent offset
        /// </summary>
        private const uint FOOTER_OCGAS0HEPERCENT_OFFSET = 0x1E;
        /// <summary>
        /// The footer ocgas1heperecent offset
        /// </summary>
        private const uint FOOTER_OCGAS1HEPERCENT_OFFSET = 0x1F;
        /// <summary>
        /// The footer ocgas2heperecent offset
        /// </summary>
        private const uint FOOTER_OCGAS2HEPERCENT_OFFSET = 0x20;
        /// <summary>
        /// The footer ocgas3heperecent offset
        /// </summary>
        private const uint FOOTER_OCGAS3HEPERCENT_OFFSET = 0x21;
        /// <summary>
        /// The footer ocgas4heperecent offset
        /// </summary>
        private const uint FOOTER_OCGAS4HEPERCENT_OFFSET = 0x22;
        /// <summary>
        /// The footer ccgas0heperecent offset
        /// </summary>
        private const uint FOOTER_CCGAS0HEPERCENT_OFFSET = 0x23;
        /// <summary>
        /// The footer ccgas1heperecent offset
        /// </summary>
        private const uint FOOTER_CCGAS1HEPERCENT_OFFSET = 0x24;
        /// <summary>
        /// The footer ccgas2heperecent offset
        /// </summary>
        private const uint FOOTER_CCGAS2HEPERCENT_OFFSET = 0x25;
        /// <summary>
        /// The footer ccgas3heperecent offset
        /// </summary>
        private const uint FOOTER_CCGAS3HEPERCENT_OFFSET = 0x26;
        /// <summary>
        /// The footer ccgas4heperecent offset
        /// </summary>
        private const uint FOOTER_CCGAS4HEPERCENT_OFFSET = 0x27;
        /// <summary>
        /// The footer switchupsetting offset
        /// </summary>
        private const uint FOOTER_SWITCHUPSETTING_OFFSET = 0x28;
        /// <summary>
        /// The footer switchupdepth offset
        /// </summary>
        private const uint FOOTER_SWITCHUPDEPTH_OFFSET = 0x29;
        /// <summary>
        /// The footer switchdownsetting offset
        /// </summary>
        private const uint FOOTER_SWITCHDOWNSETTING_OFFSET = 0x2A;
        /// <summary>
        /// The footer switchdowndepth offset
        /// </summary>
        private const uint FOOTER_SWITCHDOWNDEPTH_OFFSET = 0x2B;
        /// <summary>
        /// The footer o2sensormode offset
        /// </summary>
        private const uint FOOTER_O2SENSORMODE_OFFSET = 0x2C;
        /// <summary>
        /// The footer surface pressure offset
        /// </summary>
        private const uint FOOTER_SURFACEPRESSURE_OFFSET = 0x2D;
        /// <summary>
        /// The footer gradient factor low offset
        /// </summary>
        private const uint FOOTER_GRADIENT_FACTOR_LOW_OFFSET = 0x2D;
        /// <summary>
        /// The footer gradient factor high offset
        /// </summary>
        private const uint FOOTER_GRADIENT_FACTOR_HIGH_OFFSET = 0x2E;
        /// <summary>
        /// The footer currenteventlognumber offset
        /// </summary>
        private const uint FOOTER_CURRENTEVENTLOGNUMBER_OFFSET = 0x42;
        /// <summary>
        /// The footer avgdivedepth 1st byte offset
        /// </summary>
        private const uint FOOTER_AVERAGEDIVEDEPTH_1ST_BYTE_OFFSET = 0x43;
        /// <summary>
        /// The footer avgdivedepth 2nd byte offset
        /// </summary>
        private const uint FOOTER_AVERAGEDIVEDEPTH_2ND_BYTE_OFFSET = 0x44;

        /// <summary>
        /// The footer errorflags offset
        /// </summary>
        private const uint FOOTER_ERRORFLAGS_OFFSET = 0x31;
        /// <summary>
        /// The footer errorack offset
        /// </summary>
        private const uint FOOTER_ERRORACKS_OFFSET = 0x3A;

        /// <summary>
        /// The footer gfs offset
        /// </summary>
        private const uint FOOTER_GFS_OFFSET = 0x55;
        /// <summary>
        /// The footer sensorcalibrated offset
        /// </summary>
        private const uint FOOTER_SENSORCALIBRATED_OFFSET = 0x56;
        /// <summary>
        /// The footer sensor1calibrationvalue 1st byte offset
        /// </summary>
        private const uint FOOTER_SENSOR1CALIBRATIONVALUE_1ST_BYTE_OFFSET = 0x57;
        /// <summary>
        /// The footer sensor1calibrationvalue 2nd byte offset
        /// </summary>
        private const uint FOOTER_SENSOR1CALIBRATIONVALUE_2ND_BYTE_OFFSET = 0x58;
        /// <summary>
        /// The footer sensor2calibrationvalue 1st byte offset
        /// </summary>
        private const uint FOOTER_SENSOR2CALIBRATIONVALUE_1ST_BYTE_OFFSET = 0x59;
        /// <summary>
        /// The footer sensor2calibrationvalue 2nd byte offset
        /// </summary>
        private const uint FOOTER_SENSOR2CALIBRATIONVALUE_2ND_BYTE_OFFSET = 0x5A;
        /// <summary>
        /// The footer sensor3calibrationvalue 1st byte offset
        /// </summary>
        private const uint FOOTER_SENSOR3CALIBRATIONVALUE_1ST_BYTE_OFFSET = 0x5B;
        /// <summary>
        /// The footer sensor3calibrationvalue 2nd byte offset
        /// </summary>
        private const uint FOOTER_SENSOR3CALIBRATIONVALUE_2ND_BYTE_OFFSET = 0x5C;
        /// <summary>
        /// The footer sensor1adcoffset offset
        /// </summary>
        private const uint FOOTER_SENSOR1ADCOFFSET_OFFSET = 0x5D;
        /// <summary>
        /// The footer sensor2adcoffset offset
        /// </summary>
        private const uint FOOTER_SENSOR2ADCOFFSET_OFFSET = 0x5E;
        /// <summary>
        /// The footer sensor3adcoffset offset
        /// </summary>
        private const uint FOOTER_SENSOR3ADCOFFSET_OFFSET = 0x5F;

        /// <summary>
        /// OffsetIn predator format 5 this byte signifies if thhe CO2 (CCR Temp) adapter is enabled or not
        /// </summary>
        private const uint FOOTER_CO2TEMPENABLED_OFFSET = 0x60;
        /// <summary>
        /// OffsetIn predator format 5 these bytesare warmup flags for  CO2 sensors (CCR Temp)
        /// </summary>
        private const uint FOOTER_CO2TEMPWARMUPFLAGS_OFFSET = 0x61;
        /// <summary>
        /// OffsetIn predator format 5 this byte signifies if thhe CO2 (CCR Temp) ready flag is set or not
        /// </summary>
        private const uint FOOTER_CO2TEMPREADYFLAGS_OFFSET = 0x62;
        /// <summary>
        /// OffsetIn predator format 5 this byte signifies the state of the scrubber 0 = ReadyToUse, 1=replaceScrubber, 2= Warning.";
        /// </summary>
        private const uint FOOTER_CO2TEMPSCRUBBERSTATE_OFFSET = 0x63;
        /// <summary>
        /// OffsetIn predator format 5 these byte are for the current rct for ccr temp adapter.";
        /// </summary>
        private const uint FOOTER_CO2TEMPCURRENTRCT_1ST_BYTE_OFFSET = 0x64;
        /// <summary>
        /// The low byte of the big-endian current RCT value.
        /// </summary>
        private const uint FOOTER_CO2TEMPCURRENTRCT_2ND_BYTE_OFFSET = 0x65;
        /// <summary>
        /// OffsetIn predator format 5 these byte are for the current rst for ccr temp adapter.";
        /// </summary>
        private const uint FOOTER_CO2TEMPCURRENTRST_1ST_BYTE_OFFSET = 0x66;
        /// <summary>
        /// The CO2 footer offsets match the header layout byte for byte. 0x6E-0x6F are also used
        /// when building the header.
        /// </summary>
        private const uint FOOTER_CO2TEMPCURRENTRST_2ND_BYTE_OFFSET = 0x67;
        private const uint FOOTER_CO2TEMPMINIMUMRCT_1ST_BYTE_OFFSET = 0x68;
        private const uint FOOTER_CO2TEMPMINIMUMRCT_2ND_BYTE_OFFSET = 0x69;
        private const uint FOOTER_CO2TEMPMINIMUMRCTDIVEMINUTES_1ST_BYTE_OFFSET = 0x6A;
        private const uint FOOTER_CO2TEMPMINIMUMRCTDIVEMINUTES_2ND_BYTE_OFFSET = 0x6B;
        private const uint FOOTER_CO2TEMPMINIMUMRST_1ST_BYTE_OFFSET = 0x6C;
        private const uint FOOTER_CO2TEMPMINIMUMRST_2ND_BYTE_OFFSET = 0x6D;
        private const uint FOOTER_CO2TEMPMINIMUMRSTDIVEMINUTES_1ST_BYTE_OFFSET = 0x6E;
        private const uint FOOTER_CO2TEMPMINIMUMRSTDIVEMINUTES_2ND_BYTE_OFFSET = 0x6F;


        /// <summary>
        /// The footer mode offset
        /// </summary>
        private const uint FOOTER_MODE_OFFSET = 0x70;

        // This byte is in different offsets between format 3 and 4
        /// <summary>
        /// The logrecord 4 circuitmode offset
        /// </summary>
        private const uint LOGRECORD_4_CIRCUITMODE_OFFSET = 0x000C;

        //format 5 - This byte changes meaning based on if we are in deco, we are never bothe, so no overlap problems.
        //             But there are 2 different offsets to hold the info.  
        //               Off gas use the CurrentNoDecoLimit and Deco uses NextStopTime
        /// <summary>
        /// The logrecord 5 next stop time offset
        /// </summary>
        private const uint LOGRECORD_5_NEXTSTOPTIME_OFFSET = 0x0009;
        /// <summary>
        /// The logrecord 5 current no deco limit
        /// </summary>
        private const uint LOGRECORD_5_CURRENTNODECOLIMIT = 0x000A;

        /// <summary>
        /// The log record bits
        /// </summary>
        private const uint PREDATOR_FRMT_6_CIRCUIT_MASK = 0x00000001;
        /// <summary>
        /// Every flag mask here is applied after shifting the gas byte right. Only the solenoid
        /// count is two bits wide.
        /// </summary>
        private const uint PREDATOR_FRMT_6_GASSWITCH_MASK = 0x00000001;
        private const uint PREDATOR_FRMT_6_SETPOINTTYPE_MASK = 0x00000001;
        private const uint PREDATOR_FRMT_6_EXTERNALPPO2_MASK = 0x00000001;
        private const uint PREDATOR_FRMT_6_SOLENOIDFIREDCOUNT_MASK = 0x00000003;
        /// <summary>
        /// Masks the full byte.
        /// </summary>
        private const uint PREDATOR_FRMT_6_BATTERYVOLTAGE_MASK = 0x000000FF;

        /// <summary>
        /// The logrecord depth 1st byte offset
        /// </summary>
        private const uint PREDATOR_FRMT_6_DEPTH_1ST_BYTE_OFFSET = 0x0000;
        /// <summary>
        /// The logrecord depth 2nd byte offset
        /// </summary>
        private const uint PREDATOR_FRMT_6_DEPTH_2ND_BYTE_OFFSET = 0x0001;
        /// <summary>
        /// The logrecord next stop depth 1st byte offset
        /// </summary>
        private const uint PREDATOR_FRMT_6_NEXTSTOPDEPTH_1ST_BYTE_OFFSET = 0x0002;
        /// <summary>
        /// The logrecord next stop depth 2nd byte offset
        /// </summary>
        private const uint PREDATOR_FRMT_6_NEXTSTOPDEPTH_2ND_BYTE_OFFSET = 0x0003;
        /// <summary>
        /// The logrecord time to surface 1st byte offset
        /// </summary>
        private const uint PREDATOR_FRMT_6_TIMETOSURFACE_1ST_BYTE_OFFSET = 0x0004;
        /// <summary>
        /// The logrecord time to surface 2nd byte offset
        /// </summary>
        private const uint PREDATOR_FRMT_6_TIMETOSURFACE_2ND_BYTE_OFFSET = 0x0005;
        /// <summary>
        /// The logrecord averageppo2 offset
        /// </summary>
        private const uint PREDATOR_FRMT_6_AVERAGEPPO2_OFFSET = 0x0006;
        /// <summary>
        /// The logrecord currentgaso2percent offset
        /// </summary>
        private const uint PREDATOR_FRMT_6_CURRENTGASO2PERCENT_OFFSET = 0x0007;
        /// <summary>
        /// The logrecord currentgashepercent offset
        /// </summary>
        private const uint PREDATOR_FRMT_6_CURRENTGASHEPERCENT_OFFSET = 0x0008;
        /// <summary>
        /// The logrecord gas offset
        /// </summary>
        private const uint PREDATOR_FRMT_6_GAS_OFFSET = 0x000B;
        /// <summary>
        /// The logrecord temperature offset
        /// </summary>
        private const uint PREDATOR_FRMT_6_WATERTEMPERATURE_OFFSET = 0x000D;
        /// <summary>
        /// The logrecord sensor1millivolts offset
        /// </summary>
        private const uint PREDATOR_FRMT_6_SENSOR1MILLIVOLTS_OFFSET = 0x000C;
        /// <summary>
        /// The logrecord sensor2millivolts offset
        /// </summary>
        private const uint PREDATOR_FRMT_6_SENSOR2MILLIVOLTS_OFFSET = 0x000E;
        /// <summary>
        /// The logrecord sensor3millivolts offset
        /// </summary>
        private const uint PREDATOR_FRMT_6_SENSOR3MILLIVOLTS_OFFSET = 0x000F;

        //addded in predator log version 5 
        /// <summary>
        /// The logrecord current no deco limit
        /// </summary>
        private const uint PREDATOR_FRMT_6_CURRENTNODECOLIMIT_OFFSET = 0x0009;
        /// <summary>
        /// The logrecord batteryvoltage
        /// </summary>
        private const uint PREDATOR_FRMT_6_BATTERYVOLTAGE_OFFSET = 0x000A;
        /// <summary>
        /// Offsets from 0x10 onward exist only in 32-byte selective rows.
        /// </summary>
        private const uint PREDATOR_FRMT_6_CURRENTPPO2SETPOINT_OFFSET = 0x0012;
        private const uint PREDATOR_FRMT_6_BACKLIGHTCURRENT_OFFSET = 0x0013;
        private const uint PREDATOR_FRMT_6_LIGHTLEVELREADING_1ST_BYTE_OFFSET = 0x0014;
        private const uint PREDATOR_FRMT_6_LIGHTLEVELREADING_2ND_BYTE_OFFSET = 0x0015;
        private const uint PREDATOR_FRMT_6_CENTRALNERVOUSSYSTEMPERCENTAGE_OFFSET = 0x0016;
        private const uint PREDATOR_FRMT_6_DECOCEILING_OFFSET = 0x0017;
        private const uint PREDATOR_FRMT_6_GF99_OFFSET = 0x0018;

        //added in predator log version 6
        private const uint PREDATOR_FRMT_6_ATPLUSFIVE_1ST_BYTE_OFFSET = 0x0019;
        /// <summary>
        /// The low byte of the value at 0x19-0x1A.
        /// </summary>
        private const uint PREDATOR_FRMT_6_ATPLUSFIVE_2ND_BYTE_OFFSET = 0x001A;

        //added in Selective Dive Rev. 14
        private const uint PREDATOR_FRMT_6_SELECTIVE_BATTERYVOLTAGE_1ST_BYTE_OFFSET = 0x0010;
        /// <summary>
        /// Selective battery voltage is big-endian at 0x10-0x11, in hundredths.
        /// </summary>
        private const uint PREDATOR_FRMT_6_SELECTIVE_BATTERYVOLTAGE_2ND_BYTE_OFFSET = 0x0011;

        //added in predator Log format 7
        private const uint PREDATOR_FRMT_7_WAI_SENSOR_0_1ST_BYTE_OFFSET = 0x001B;
        /// <summary>
        /// The low byte of wireless sensor 0 data.
        /// </summary>
        private const uint PREDATOR_FRMT_7_WAI_SENSOR_0_2ND_BYTE_OFFSET = 0x001C;

        /// <summary>
        /// Version 7 places sensor 1 at 0x13-0x14, the bytes that hold backlight and light level in
        /// earlier selective logs.
        /// </summary>
        private const uint PREDATOR_FRMT_7_WAI_SENSOR_1_1ST_BYTE_OFFSET = 0x0013;
        private const uint PREDATOR_FRMT_7_WAI_SENSOR_1_2ND_BYTE_OFFSET = 0x0014;

        /// <summary>
        /// One byte, shared with the low byte of the older light level field.
        /// </summary>
        private const uint PREDATOR_FRMT_7_WAI_GAS_TIME_OFFSET = 0x0015;

        /// <summary>
        /// A big-endian value at 0x1D-0x1E, in hundredths.
        /// </summary>
        private const uint PREDATOR_FRMT_7_RESPIRATORY_MINUTE_VOLUME_1ST_BYTE_OFFSET = 0x001D;
        private const uint PREDATOR_FRMT_7_RESPIRATORY_MINUTE_VOLUME_2ND_BYTE_OFFSET = 0x001E;

        //*** Endof Dive Log Info Data ****/
        /* Final Record Offsets */

        /// <summary>
        /// The finallog computerserialnum 1st byte offset
        /// </summary>
        private const int FINALLOG_COMPUTERSERIALNUM_1ST_BYTE_OFFSET = 0x02;
        /// <summary>
        /// The finallog computerserialnum 2nd byte offset
        /// </summary>
        private const int FINALLOG_COMPUTERSERIALNUM_2ND_BYTE_OFFSET = 0x03;
        /// <summary>
        /// The finallog computerserialnum 3rd byte offset
        /// </summary>
        private const int FINALLOG_COMPUTERSERIALNUM_3RD_BYTE_OFFSET = 0x04;
        /// <summary>
        /// The finallog computerserialnum 4th byte offset
        /// </summary>
        private const int FINALLOG_COMPUTERSERIALNUM_4TH_BYTE_OFFSET = 0x05;
        /// <summary>
        /// The finallog nexteepromaddress_ 1st byte offset
        /// </summary>
        private const int FINALLOG_NEXTEEPROMADDRESS_1ST_BYTE_OFFSET = 0x06;
        /// <summary>
        /// The finallog nexteepromaddress_ 2nd byte offset
        /// </summary>
        private const int FINALLOG_NEXTEEPROMADDRESS_2ND_BYTE_OFFSET = 0x07;
        /// <summary>
        /// The finallog nexteepromaddress_ 3rd byte offset
        /// </summary>
        private const int FINALLOG_NEXTEEPROMADDRESS_3RD_BYTE_OFFSET = 0x08;
        /// <summary>
        /// The finallog logchecksum offset
        /// </summary>
        private const int FINALLOG_LOGCHECKSUM_OFFSET = 0x09;
        /// <summary>
        /// The finallog softwareversion offset
        /// </summary>
        private const int FINALLOG_SOFTWAREVERSION_OFFSET = 0x0A;
        /// <summary>
        /// The finallog computermodel offset
        /// </summary>
        private const int FINALLOG_COMPUTERMODEL_OFFSET = 0x0B;
        /// <summary>
        /// The finallog features 1st byte offset
        /// </summary>
        private const int FINALLOG_FEATURES_1ST_BYTE_OFFSET = 0x0E;
        /// <summary>
        /// The finallog features 2nd byte offset
        /// </summary>
        private const int FINALLOG_FEATURES_2ND_BYTE_OFFSET = 0x0F;

        /// <summary>
        /// Must stay equal to INFO_EVENTS_LENGTH (0x0A00).
        /// </summary>
        private const int DIVE_LOG_BYTE_UTIL_INFO_EVENTS_LENGTH = 2560;

        /// <summary>
        /// Must stay equal to FINAL_RECORD_LENGTH (0x80); ExtractFinalRecord sizes its buffer with
        /// this and copies with the other.
        /// </summary>
        private const int DIVE_LOG_BYTE_UTIL_FINAL_RECORD_LENGTH = 128;

        /// <summary>
        /// The total log data length
        /// </summary>
        public const uint TOTAL_LOG_DATA_LENGTH = 0x00020000 + 128; // (131200 bytes total)

        /// <summary>
        /// Determines whether [is predator style opening block] [the specified log data].
        /// </summary>
        /// <param name="logData">The log data.</param>
        /// <param name="offset">The offset.</param>
        /// <returns>
        ///   <c>true</c> if [is predator style opening block] [the specified log data]; otherwise, <c>false</c>.
        /// </returns>
        private static bool isPredatorStyleOpeningBlock(byte[] logData, uint offset)
        {
            // The block test reads bytes offset to offset+3. A read that still runs past the end
            // throws and is caught, so a short tail yields false rather than an exception.
            if (offset + 3 > logData.Length)
            {
                return false;
            }

            try
            {
                if (logData != null)
                {
                    //Will contains values like        ff fe 00 23 01 89
                    if (
                        Convert.ToUInt32(
                            logData[offset + 0x00] << 8 | logData[offset + 0x01]) ==
                        DIVE_LOG_PREDATOR_STYLE_OPENING_ID)
                    {
                        // Dive number bytes of 0xFF 0xFF mark an unwritten slot. Any other dive
                        // number, including 0, counts as a real opening.
                        if (logData[offset + 0x02] != DIVE_NUMBER_VALID ||
                            logData[offset + 0x03] != DIVE_NUMBER_VALID)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Determines whether [is predator style closing block] [the specified log data].
        /// </summary>
        /// <param name="logData">The log data.</param>
        /// <param name="offset">The offset.</param>
        /// <returns>
        ///   <c>true</c> if [is predator style closing block] [the specified log data]; otherwise, <c>false</c>.
        /// </returns>
        private static bool isPredatorStyleClosingBlock(byte[] logData, uint offset)
        {
            if (offset + 3 > logData.Length)
            {
                return false;
            }

            try
            {
                if (logData != null)
                {
                    //Will contains values like        ff fe 00 23 01 89
                    if (
                        Convert.ToUInt32(
                            logData[offset + 0x00] << 8 | logData[offset + 0x01]) ==
                        DIVE_LOG_PREDATOR_STYLE_CLOSING_ID)
                    {
                        // The same unwritten-slot rule as for openings, applied to closing blocks
                        // marked 0xFFFE.
                        if (logData[offset + 0x02] != DIVE_NUMBER_VALID ||
                            logData[offset + 0x03] != DIVE_NUMBER_VALID)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Determines whether [is empty row] [the specified log data].
        /// </summary>
        /// <param name="logData">The log data.</param>
        /// <param name="offset">The offset.</param>
        /// <returns>
        ///   <c>true</c> if [is empty row] [the specified log data]; otherwise, <c>false</c>.
        /// </returns>
        private static bool isEmptyRow(byte[] logData, uint offset)
        {
            try
            {
                // Only the first 16 bytes are checked, even when rows are 32 bytes long. A read
                // past the end is caught and reported as not empty.
                if (logData != null)
                {
                    //Checks if the record row has 0 for all bytes. In Selective dive mode in log format 5, the log continues on after the footer with 16 bytes of zeros.
                    if (
                        logData[offset + 0x00] == 0x00 &&
                        logData[offset + 0x01] == 0x00 &&
                        logData[offset + 0x02] == 0x00 &&
                        logData[offset + 0x03] == 0x00 &&
                        logData[offset + 0x04] == 0x00 &&
                        logData[offset + 0x05] == 0x00 &&
                        logData[offset + 0x06] == 0x00 &&
                        logData[offset + 0x07] == 0x00 &&
                        logData[offset + 0x08] == 0x00 &&
                        logData[offset + 0x09] == 0x00 &&
                        logData[offset + 0x0A] == 0x00 &&
                        logData[offset + 0x0B] == 0x00 &&
                        logData[offset + HEADER_TIME_STAMP_OFFSET_1ST_BYTE] == 0x00 &&
                        logData[offset + HEADER_TIME_STAMP_OFFSET_2ND_BYTE] == 0x00 &&
                        logData[offset + 0x0E] == 0x00 &&
                        logData[offset + 0x0F] == 0x00
                    )
                    {
                        // A row counts as empty only if all 16 bytes are zero. HEADER_TIME_STAMP
                        // offsets 0x0C and 0x0D are used here only as byte indexes 12 and 13.
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Gets the first dive log found in the log data.
        /// </summary>
        /// <param name="logData">The log data.</param>
        /// <returns>DiveLogModels.DiveLog.</returns>
        public DiveLogModels.DiveLog GetDiveLog(byte[] logData)
        {
            // GetDiveLogs builds a new list on every call, so this parses the whole image to
            // return one dive.
            var diveLogs = GetDiveLogs(logData);
            if (diveLogs == null)
            {
                return null;
            }

            // FirstOrDefault gives null when no dive closed with a matching number. Otherwise it
            // returns the dive that was completed first during the scan.
            return diveLogs.FirstOrDefault();
        }

        /// <summary>
        /// Gets the dive logs.
        /// </summary>
        /// <param name="logData">The log data.</param>
        /// <returns>List&lt;DiveLogModels.DiveLog&gt;.</returns>
        public static List<DiveLogModels.DiveLog> GetDiveLogs(byte[] logData)
        {
            uint offset = 0;
            int firstLogOpening = -1;
            // -1 when the last 128 bytes lack the final record marker. Every "logVersion >= n"
            // test then fails, and only the version-independent fields are read.
            int logVersion = GetLogVersion(logData);
            // Log dives get stored Most Recent -> Earliest
            List<DiveLogModels.DiveLog> diveLogs = new List<DiveLogModels.DiveLog>();

            // Starting with an empty log rather than null means a closing block met before any
            // opening reaches the DiveLogHeader null check below instead of failing.
            DiveLogModels.DiveLog currentDiveLog = new DiveLogModels.DiveLog();
            List<DiveLogModels.DiveLogSample> currentDiveLogSamples = new List<DiveLogModels.DiveLogSample>();

            // Every log (even ones that downloaded incorrectly) have the same final record.  It contains the serial
            // number which should be consistent through the entire log file.
            // This only works down to V5 so a fix would need to be made in order to read firmware versions lower than V5.
            DiveLogModels.FinalLog finalLog = GetFinalLog(logData);

            bool parsingDives = false;
            // The stride for every non-block row, 16 bytes in standard mode and 32 in selective
            // mode. The opening and closing blocks always advance by 128 bytes instead.
            uint recordLength = isSelectiveDive(logData) ? SELECTIVE_LOG_DATA_LENGTH : LOG_DATA_ROW_LENGTH;

            // Initialize our loop break
            uint TOTAL_DATA_END = TOTAL_LOG_DATA_LENGTH - FINAL_RECORD_LENGTH;
            // For a standard 131200-byte image the scan ends at 131072 (0x20080 - 0x80). For
            // version 4 and later in standard mode it ends 2560 bytes earlier, at 128512, so the
            // info events block is never read as rows.
            if (logData.Length > TOTAL_LOG_DATA_LENGTH)
            {
                TOTAL_DATA_END = (uint)(logData.Length - 10); // This byte is the SYNEVEL Delivered checksum for each log
            }

            if (logVersion >= 4 && !isSelectiveDive(logData))
            {
                // Hard fail as the info events is not actually a dive and it breaks the parser
                TOTAL_DATA_END -= INFO_EVENTS_LENGTH;
            }

            // The log area is treated as a ring buffer. A dive can start near the end of the
            // region and continue from offset 0, so the scan may wrap once and only stops when it
            // reaches the first opening block again.
            while (offset < TOTAL_DATA_END)
            {
                // The opening test runs before the closing and sample tests, so a row starting
                // 0xFFFF is never decoded as a sample. Each new opening discards any unclosed
                // samples gathered so far.
                if (isPredatorStyleOpeningBlock(logData, offset))
                {
                    if (firstLogOpening == -1)
                    {
                        firstLogOpening = (int)offset;
                    }

                    //We have opening block, so start a new log.
                    currentDiveLog = new DiveLogModels.DiveLog();

                    currentDiveLogSamples = new List<DiveLogModels.DiveLogSample>();

                    currentDiveLog.FinalLog = finalLog;
                    currentDiveLog.DiveLogHeader = createPredatorStyleDiveLogHeader(logData, offset, logVersion);

                    parsingDives = true;

                    offset += LOG_OPENING_BLOCK_LENGTH;
                }
                else if (currentDiveLog != null && isPredatorStyleClosingBlock(logData, offset))
                {
                    int endDiveNumber = Convert.ToInt32(logData[offset + 0x02] << 8 | logData[offset + 0x03]);
                    // Selective dive adds footer after log -- No divenumber or else it should have hit the above if block
                    if (currentDiveLog.DiveLogHeader == null)
                    {
                        offset += recordLength;
                        continue;
                    }

                    // A closing block whose dive number differs from the open header drops the
                    // collected samples. Because parsingDives is cleared in either case, rows up
                    // to the next opening are skipped.
                    if (currentDiveLog.DiveLogHeader.DiveNumber == endDiveNumber)
                    {
                        currentDiveLog.DiveLogFooter = createPredatorStyleDiveLogFooter(logData, offset, logVersion, currentDiveLog.DiveLogHeader.TempUnitSystem);
                        currentDiveLog.DiveLogSamples = currentDiveLogSamples;

                        diveLogs.Add(currentDiveLog);
                    }

                    parsingDives = false;

                    offset += LOG_CLOSING_BLOCK_LENGTH;
                }
                else if (parsingDives && logData[offset] != DIVE_NUMBER_VALID && !isEmptyRow(logData, offset)) //Dive Number will be ff for all records
                {
                    //add another dive record
                    DiveLogModels.DiveLogSample curDiveSample = predatorStyleDiveLogRecord(logData, offset, logVersion);
                    // Sample time in seconds comes from the row index. For example, the 7th sample
                    // (index 6) gets 60 s, matching the 10000 ms SampleRateMs set in the header.
                    curDiveSample.Time = currentDiveLogSamples.Count * RECORD_TIME_INCREMENT;
                    currentDiveLogSamples.Add(curDiveSample);
                    offset += recordLength;

                    // The header mode is overwritten for every sample, so the last sample before
                    // the closing block decides the dive's mode.
                    currentDiveLog.DiveLogHeader.Mode =
                        CoreParserUtilities.DiveLogModeUtils.GetPredatorStyleDiveMode(
                            curDiveSample.CircuitMode, curDiveSample.CircuitSwitchType);
                }
                else // All other log records just add the log record length and move to next entry
                {
                    offset += recordLength;
                }

                // Wrapping to 0 happens only after an opening block has been seen. Otherwise there
                // is nothing to resume, and the loop ends with no dives.
                if (offset >= TOTAL_DATA_END)
                {
                    if (firstLogOpening != -1)
                    {
                        // Rows before the first opening are scanned a second time after the wrap.
                        // This lets samples of a dive that crossed the region end attach to the
                        // dive whose opening was found near the end.
                        offset = (uint)0;
                    }
                    else
                    {
                        break;
                    }
                }

                // Before the wrap, offset has already moved past firstLogOpening, so this only
                // matches after wrapping. When firstLogOpening is -1 the comparison is done as
                // long and never matches.
                if (offset == firstLogOpening)
                {
                    break;
                }
            }

            return diveLogs;
        }

        /// <summary>
        /// Splits the data.
        /// </summary>
        /// <param name="logData">The log data.</param>
        /// <returns>List&lt;System.Byte[]&gt;.</returns>
        public static IEnumerable<byte[]> SplitData(byte[] logData)
        {
            uint offset = 0;
            uint recordLength = isSelectiveDive(logData) ? SELECTIVE_LOG_DATA_LENGTH : LOG_DATA_ROW_LENGTH;
            int logVersion = GetLogVersion(logData);

            List<uint> openMarks = new List<uint>();
            List<uint> closeMarks = new List<uint>();

            List<(int DiveNumber, uint Position)> openBlocks = new List<(int DiveNumber, uint Position)>();
            List<(int DiveNumber, uint Position)> closeBlocks = new List<(int DiveNumber, uint Position)>();

            // The scan range is fixed to the 131200-byte layout and does not shrink for info
            // events. Only opening and closing blocks are recorded; every other row is stepped
            // over.
            while (offset < TOTAL_LOG_DATA_LENGTH - FINAL_RECORD_LENGTH)
            {
                if (isPredatorStyleOpeningBlock(logData, offset))
                {
                    // The header is built here only to read its dive number for pairing.
                    DiveLogModels.DiveLogHeader header = createPredatorStyleDiveLogHeader(logData, offset, logVersion);
                    openBlocks.Add((header.DiveNumber, offset));
                    offset += LOG_OPENING_BLOCK_LENGTH;
                }
                else if (isPredatorStyleClosingBlock(logData, offset))
                {
                    int endDiveNumber = Convert.ToInt32(logData[offset + 0x02] << 8 | logData[offset + 0x03]);
                    offset += LOG_CLOSING_BLOCK_LENGTH;
                    // The position is taken after adding the block length, so each extracted slice
                    // includes its closing block. Opening positions are taken before their block,
                    // so the opening is included too.
                    closeBlocks.Add((endDiveNumber, offset));
                }
                else
                {
                    offset += recordLength;
                }
            }

            // Take opening and closing values only when they're both present, since the outliers can't be distinguished otherwise
            List<int> openDiveNumbers = openBlocks.Select(x => x.DiveNumber).ToList();
            List<int> closeDiveNumbers = closeBlocks.Select(x => x.DiveNumber).ToList();

            // These are set differences, so a dive number present among both openings and closings
            // survives even if it occurs several times on one side. Only numbers missing from the
            // other side are dropped.
            List<int> indexToRemove = openDiveNumbers.Except(closeDiveNumbers).ToList();
            indexToRemove.AddRange(closeDiveNumbers.Except(openDiveNumbers));


            // Did not use .RemoveAll since it could remove corrupted data which would be more helpful than nothing at all

            openBlocks = openBlocks.Where(x => !indexToRemove.Contains(x.DiveNumber)).ToList();
            closeBlocks = closeBlocks.Where(x => !indexToRemove.Contains(x.DiveNumber)).ToList();

            // Sorting both lists by dive number makes the i-th opening and i-th closing belong to
            // the same dive. This pairing holds only while each number appears once per side.
            openBlocks.Sort((x, y) => x.DiveNumber.CompareTo(y.DiveNumber));
            closeBlocks.Sort((x, y) => x.DiveNumber.CompareTo(y.DiveNumber));

            openMarks = openBlocks.Select(x => x.Position).ToList();
            closeMarks = closeBlocks.Select(x => x.Position).ToList();

            return ExtractDiveListFromByteData(logData, openMarks, closeMarks);
        }



        /// <summary>
        /// Extracts the dive list from byte data.
        /// </summary>
        /// <param name="logData">The log data.</param>
        /// <param name="openMarks">The open marks.</param>
        /// <param name="closeMarks">The close marks.</param>
        /// <returns>System.Byte[][].</returns>
        private static IEnumerable<byte[]> ExtractDiveListFromByteData(byte[] logData, List<uint> openMarks, List<uint> closeMarks)
        {
            List<byte[]> diveListByte = new List<byte[]>();
            // Unpaired leftovers on the longer list are ignored.
            int stopMeasureIndex = Math.Min(openMarks.Count, closeMarks.Count);

            for(int i = 0; i < stopMeasureIndex; i++)
            {
                uint start = openMarks[i];
                uint end = closeMarks[i];

                byte[] diveData = null;

                // A closing after its opening is a plain slice. Otherwise the dive wrapped past
                // the end of the log region and is stitched from two parts.
                if (end > start)
                {
                    diveData = ExtractDiscreetLogDataForward(logData, end, start);
                }
                else
                {
                    diveData = ExtractDiscreetLogDataLoop(logData, start, end);
                }

                diveListByte.Add(diveData);
            }

            return diveListByte;
        }

        /// <summary>
        /// Extracts the final record.
        /// </summary>
        /// <param name="logData">The log data.</param>
        /// <returns>System.Byte[].</returns>
        private static byte[] ExtractFinalRecord(byte[] logData)
        {
            // The final record is always the last 128 bytes. The array must hold at least that
            // many.
            long start = logData.Length - FINAL_RECORD_LENGTH;
            byte[] finalRecord = new byte[DIVE_LOG_BYTE_UTIL_FINAL_RECORD_LENGTH];
            Array.Copy(logData, start, finalRecord, 0, FINAL_RECORD_LENGTH);
            return finalRecord;
        }

        /// <summary>
        /// Extracts the discreet log data forward.
        /// </summary>
        /// <param name="logData">The log data.</param>
        /// <param name="endPosition">The end position.</param>
        /// <param name="startPosition">The start position.</param>
        /// <returns>System.Byte[].</returns>
        private static byte[] ExtractDiscreetLogDataForward(byte[] logData, uint endPosition, uint startPosition)
        {
            DiveLogModels.FinalLog finalLog = GetFinalLog(logData);
            //Selective Dive generates larger log files and therefore not all data for dives will be written.


            byte[] diveLogData;
            // The end mark comes after the closing block, so the count covers opening block, rows
            // and closing block. For example, 0x1000 to 0x1400 copies 1024 bytes.
            uint diveLogNumberOfBytes = endPosition - startPosition;
            diveLogData = new byte[diveLogNumberOfBytes];

            Array.Copy(logData, startPosition, diveLogData, 0, diveLogNumberOfBytes);
            // The final record is appended so the slice ends with the same 128-byte trailer that
            // GetFinalLog, GetLogVersion and GetProduct read from the end of the array.
            return diveLogData.Concat(ExtractFinalRecord(logData)).ToArray();
        }

        /// <summary>
        /// Extracts the discreet log data loop.
        /// </summary>
        /// <param name="logData">The log data.</param>
        /// <param name="startPosition">The start position.</param>
        /// <param name="endPosition">The end position.</param>
        /// <returns>System.Byte[].</returns>
        private static byte[] ExtractDiscreetLogDataLoop(byte[] logData, uint startPosition, uint endPosition)
        {
            // This region end must equal the scan end used in GetDiveLogs, or the stitched tail
            // would include info event bytes. For example, in standard mode version 4+ it is
            // 0x20000 - 0x0A00 = 0x1F600. An opening at 0x1F000 and a closing mark at 0x0200 give
            // 0x600 + 0x200 = 0x800 bytes, plus the 128-byte final record.
            uint logRegionEnd = TOTAL_LOG_DATA_LENGTH - FINAL_RECORD_LENGTH;
            if (GetLogVersion(logData) >= 4 && !isSelectiveDive(logData))
            {
                logRegionEnd -= INFO_EVENTS_LENGTH;
            }
            uint diveLogStartByte = logRegionEnd - startPosition;
            uint diveLogEndByte = endPosition;
            byte[] diveLogData = new byte[diveLogStartByte + diveLogEndByte];
            // The tail runs from the opening to the end of the log region.
            Array.Copy(logData, startPosition, diveLogData, 0, diveLogStartByte);
            // The head runs from offset 0 up to the closing mark, placed directly after the tail.
            Array.Copy(logData, 0, diveLogData, diveLogStartByte, diveLogEndByte);
            return diveLogData.Concat(ExtractFinalRecord(logData)).ToArray();
        }

        /// <summary>
        /// Creates the predator style log opening block.
        /// </summary>
        /// <param name="logData">The log data.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="logVersion">The log version.</param>
        /// <returns>DiveLogModels.DiveLogHeader.</returns>
        private static DiveLogModels.DiveLogHeader createPredatorStyleDiveLogHeader(byte[] logData, uint offset, int logVersion)
        {
            DiveLogModels.DiveLogHeader diveLogHeader = new DiveLogModels.DiveLogHeader();
            diveLogHeader.LogVersion = logVersion;

            // 10000 ms equals RECORD_TIME_INCREMENT (10 s) used to time each sample. Both must
            // change together.
            diveLogHeader.SampleRateMs = 10000;

            // Dive numbers are big-endian. For example, 0x01 0x2C gives 300, compared later with
            // the closing block's bytes 0x02-0x03.
            diveLogHeader.DiveNumber = Convert.ToInt32(logData[offset + HEADER_DIVE_NUMBER_OFFSET_1ST_BYTE] << 8 | logData[offset + HEADER_DIVE_NUMBER_OFFSET_2ND_BYTE]);

            diveLogHeader.GradientFactorLow = logData[offset + HEADER_GRADIENT_FACTOR_LOW_OFFSET];
            diveLogHeader.GradientFactorHigh = logData[offset + HEADER_GRADIENT_FACTOR_HIGH_OFFSET]; ;

            diveLogHeader.SurfaceTime = Convert.ToInt32(logData[offset + HEADER_SURFACE_TIME_OFFSET_1ST_BYTE] << 8 | logData[offset + HEADER_SURFACE_TIME_OFFSET_2ND_BYTE]);

            diveLogHeader.DepthUnitSystem = logData[offset + HEADER_UNIT_SYSTEM_OFFSET];
            // The temperature unit is derived from the depth unit, since the header has no byte
            // for it.
            diveLogHeader.TempUnitSystem = decideTempUnitSystem(diveLogHeader.DepthUnitSystem);

            // Voltage is stored in tenths. For example, 38 gives 3.8 V; the _d100 field gets the
            // same value.
            diveLogHeader.InternalBatteryVoltage = logData[offset + HEADER_INTERNAL_BATTERY_VOLTAGE_OFFSET] * 0.1f;
            diveLogHeader.InternalBatteryVoltage_d100 = diveLogHeader.InternalBatteryVoltage;

            diveLogHeader.CnsPercent = Convert.ToInt32(logData[offset + HEADER_CNS_PERCENT_OFFSET_1ST_BYTE] << 8 | logData[offset + HEADER_CNS_PERCENT_OFFSET_2ND_BYTE]);

            // The timestamp is four big-endian bytes. Each byte is cast to uint before shifting so
            // the top byte cannot make the value negative.
            diveLogHeader.Timestamp = (uint)logData[offset + HEADER_TIME_STAMP_OFFSET_1ST_BYTE] << 24 | (uint)logData[offset + HEADER_TIME_STAMP_OFFSET_2ND_BYTE] << 16 | (uint)logData[offset + HEADER_TIME_STAMP_OFFSET_3RD_BYTE] << 8 | logData[offset + HEADER_TIME_STAMP_OFFSET_4TH_BYTE];



            // Bits 0, 1 and 2 of one status byte map to sensors 1, 2 and 3. Any set bit reads as
            // true.
            diveLogHeader.O2Sensor1Status = Convert.ToBoolean(logData[offset + HEADER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_1_MASK);
            diveLogHeader.O2Sensor2Status = Convert.ToBoolean(logData[offset + HEADER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_2_MASK); ;
            diveLogHeader.O2Sensor3Status = Convert.ToBoolean(logData[offset + HEADER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_3_MASK); ;

            // Convert from  1/100th pressure to whole pressure;
            diveLogHeader.LowPPO2Setpoint = logData[offset + HEADER_LOW_PPO2_SET_POINT_OFFSET] / 100f; ;
            // Set points are stored in hundredths. For example, 130 gives 1.30.
            diveLogHeader.HighPPO2Setpoint = logData[offset + HEADER_HIGH_PPO2_SET_POINT_OFFSET] / 100f;

            diveLogHeader.FirmwareVersion = logData[offset + HEADER_FIRMWARE_VERSION_OFFSET];


            diveLogHeader.OcGas0O2Percent = logData[offset + HEADER_OC_GAS_0_O2PERCENT_OFFSET];
            diveLogHeader.OcGas1O2Percent = logData[offset + HEADER_OC_GAS_1_O2PERCENT_OFFSET];
            diveLogHeader.OcGas2O2Percent = logData[offset + HEADER_OC_GAS_2_O2PERCENT_OFFSET];
            diveLogHeader.OcGas3O2Percent = logData[offset + HEADER_OC_GAS_3_O2PERCENT_OFFSET];
            diveLogHeader.OcGas4O2Percent = logData[offset + HEADER_OC_GAS_4_O2PERCENT_OFFSET];

            diveLogHeader.CcGas0O2Percent = logData[offset + HEADER_CC_GAS_0_O2PERCENT_OFFSET];
            diveLogHeader.CcGas1O2Percent = logData[offset + HEADER_CC_GAS_1_O2PERCENT_OFFSET];
            diveLogHeader.CcGas2O2Percent = logData[offset + HEADER_CC_GAS_2_O2PERCENT_OFFSET];
            diveLogHeader.CcGas3O2Percent = logData[offset + HEADER_CC_GAS_3_O2PERCENT_OFFSET];
            diveLogHeader.CcGas4O2Percent = logData[offset + HEADER_CC_GAS_4_O2PERCENT_OFFSET];

            diveLogHeader.OcGas0HePercent = logData[offset + HEADER_OC_GAS_0_HEPERCENT_OFFSET];
            diveLogHeader.OcGas1HePercent = logData[offset + HEADER_OC_GAS_1_HEPERCENT_OFFSET];
            diveLogHeader.OcGas2HePercent = logData[offset + HEADER_OC_GAS_2_HEPERCENT_OFFSET];
            diveLogHeader.OcGas3HePercent = logData[offset + HEADER_OC_GAS_3_HEPERCENT_OFFSET];
            diveLogHeader.OcGas4HePercent = logData[offset + HEADER_OC_GAS_4_HEPERCENT_OFFSET];

            diveLogHeader.CcGas0HePercent = logData[offset + HEADER_CC_GAS_0_HEPERCENT_OFFSET];
            diveLogHeader.CcGas1HePercent = logData[offset + HEADER_CC_GAS_1_HEPERCENT_OFFSET];
            diveLogHeader.CcGas2HePercent = logData[offset + HEADER_CC_GAS_2_HEPERCENT_OFFSET];
            diveLogHeader.CcGas3HePercent = logData[offset + HEADER_CC_GAS_3_HEPERCENT_OFFSET];
            diveLogHeader.CcGas4HePercent = logData[offset + HEADER_CC_GAS_4_HEPERCENT_OFFSET];

            diveLogHeader.SwitchUpSetting = logData[offset + HEADER_SWITCH_UP_SETTING_OFFSET];
            diveLogHeader.SwitchUpDepth = logData[offset + HEADER_SWITCH_UP_DEPTH_OFFSET];
            diveLogHeader.SwitchDownSetting = logData[offset + HEADER_SWITCH_DOWN_SETTING_OFFSET];
            diveLogHeader.SwitchDownDepth = logData[offset + HEADER_SWITCH_DOWN_DEPTH_OFFSET];

            diveLogHeader.O2SensorMode = logData[offset + HEADER_O2_SENSOR_MODE_OFFSET];

            // These fields are read only for version 5 and later. Older logs leave them at their
            // defaults.
            if (logVersion >= 5)
            {
                diveLogHeader.SurfacePressure = Convert.ToInt32(logData[offset + HEADER_SURFACE_PRESSURE_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_SURFACE_PRESSURE_2ND_BYTE_OFFSET]);

                diveLogHeader.ErrorFlags0 = new List<bool>();
                diveLogHeader.ErrorFlags0.AddRange(CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_OFFSET));
                
                diveLogHeader.ErrorAcks0 = new List<bool>();
                diveLogHeader.ErrorAcks0.AddRange(CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(logData, offset + HEADER_ERROR_ACKNOWLEDGEs_OFFSET));
                
                diveLogHeader.CurrentEventLogNumber = logData[offset + HEADER_CURRENT_EVENT_LOG_NUMBER_OFFSET];

                diveLogHeader.DecoModel = logData[offset + HEADER_DECO_MODEL_OFFSET];
                diveLogHeader.VpmbConservatism = logData[offset + HEADER_VPMD_CONSERVATISM_OFFSET];
                diveLogHeader.SolenoidDepthCompensation = (logData[offset + HEADER_SOLENOID_DEPTH_COMPENSATION_OFFSET] == 0 ? false : true);

                // Convert from  1/100th pressure to whole pressure;
                diveLogHeader.OcMinimumPPO2 = logData[offset + HEADER_OC_MINIMUM_PPO2_OFFSET] / 100f;
                diveLogHeader.OcMaximumPPO2 = logData[offset + HEADER_OC_MAXIMUM_PPO2_OFFSET] / 100f;
                diveLogHeader.OcDecoPPO2 = logData[offset + HEADER_OC_DECO_PPO2_OFFSET] / 100f;
                diveLogHeader.CcMinimumPPO2 = logData[offset + HEADER_CC_MINIMUM_PPO2_OFFSET] / 100f;
                diveLogHeader.CcMaximumPPO2 = logData[offset + HEADER_CC_MAXIMUM_PPO2_OFFSET] / 100f;

                diveLogHeader.SensorDisplay = logData[offset + HEADER_SENSOR_DISPLAY_OFFSET];
                diveLogHeader.DecoViolatedDisplayed = (logData[offset + HEADER_DECO_VIOLATED_DISPLAY_OFFSET] == 0 ? false : true);
                diveLogHeader.LastStopDepth = logData[offset + HEADER_LAST_STOP_DEPTH_OFFSET];
                diveLogHeader.EndDiveDelay = Convert.ToInt32(logData[offset + HEADER_END_DIVE_DELAY_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_END_DIVE_DELAY_2ND_BYTE_OFFSET]);
                diveLogHeader.ClockFormat = logData[offset + HEADER_CLOCK_FORMAT_OFFSET];
                diveLogHeader.TitleColor = logData[offset + HEADER_TITLE_COLOUR_OFFSET];
                diveLogHeader.ShowOCOnlyPPO2 = (logData[offset + HEADER_SHOW_OC_ONLY_PPO2_OFFSET] == 0 ? false : true);
                diveLogHeader.Salinity = Convert.ToInt32(logData[offset + HEADER_SALINITY_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_SALINITY_2ND_BYTE_OFFSET]);

                // Gradient and sensor calibration fields are present only in selective-mode
                // headers.
                if (isSelectiveDive(logData))
                {
                    diveLogHeader.Gfs = logData[offset + HEADER_GFS_OFFSET];
                    // Bits 0, 1 and 2 (masks 1, 2, 4) mark sensors 1 to 3 as calibrated.
                    diveLogHeader.Sensor1Calibrated = Convert.ToBoolean((logData[offset + HEADER_SENSORS_CALIBRATED_OFFSET] & 1));
                    diveLogHeader.Sensor2Calibrated = Convert.ToBoolean((logData[offset + HEADER_SENSORS_CALIBRATED_OFFSET] & 2));
                    diveLogHeader.Sensor3Calibrated = Convert.ToBoolean((logData[offset + HEADER_SENSORS_CALIBRATED_OFFSET] & 4));
                    diveLogHeader.Sensor1CalibrationValue = Convert.ToInt32(logData[offset + HEADER_SENSOR_1_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_SENSOR_1_CALIBRATION_VALUE_2ND_BYTE_OFFSET]);
                    diveLogHeader.Sensor2CalibrationValue = Convert.ToInt32(logData[offset + HEADER_SENSOR_2_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_SENSOR_2_CALIBRATION_VALUE_2ND_BYTE_OFFSET]);
                    diveLogHeader.Sensor3CalibrationValue = Convert.ToInt32(logData[offset + HEADER_SENSOR_3_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_SENSOR_3_CALIBRATION_VALUE_2ND_BYTE_OFFSET]);
                    diveLogHeader.Sensor1ADCOffset = logData[offset + HEADER_1ADC_OFFSET];
                    diveLogHeader.Sensor2ADCOffset = logData[offset + HEADER_2ADC_OFFSET];
                    diveLogHeader.Sensor3ADCOffset = logData[offset + HEADER_3ADC_OFFSET];
                }

                diveLogHeader.Co2TempEnabled = logData[offset + HEADER_CO2_TEMP_ENABLED_OFFSET];
                diveLogHeader.Co2TempWarmupFlags = logData[offset + HEADER_CO2_TEMP_WARMUP_FLAGS_OFFSET];
                diveLogHeader.Co2TempReadyFlags = logData[offset + HEADER_CO2_TEMP_READY_FLAGS_OFFSET];
                diveLogHeader.Co2TempScrubberState = logData[offset + HEADER_CO2_TEMP_SCRUBBER_STATE_OFFSET];
                // Each CO2 value is a big-endian pair of bytes at consecutive offsets.
                diveLogHeader.Co2TempCurrentRct = Convert.ToInt32(logData[offset + HEADER_CO2_TEMP_CURRENT_RCT_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_CO2_TEMP_CURRENT_RCT_2ND_BYTE_OFFSET]);
                diveLogHeader.Co2TempCurrentRst = Convert.ToInt32(logData[offset + HEADER_CO2_TEMP_CURRENT_RST_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_CO2_TEMP_CURRENT_RST_2ND_BYTE_OFFSET]);
                diveLogHeader.Co2TempMinimumRct = Convert.ToInt32(logData[offset + HEADER_CO2_TEMP_MINIMUM_RCT_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_CO2_TEMP_MINIMUM_RCT_2ND_BYTE_OFFSET]);
                diveLogHeader.Co2TempMinimumRctDiveMinutes = Convert.ToInt32(logData[offset + HEADER_CO2_TEMP_MINIMUM_RCT_DIVE_MINUTES_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_CO2_TEMP_MINIMUM_RCT_DIVE_MINUTES_2ND_BYTE_OFFSET]);
                diveLogHeader.Co2TempMinimumRst = Convert.ToInt32(logData[offset + HEADER_CO2_TEMP_MIMIMUM_RST_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_CO2_TEMP_MIMIMUM_RST_2ND_BYTE_OFFSET]);
                // No header constant exists for bytes 0x6E-0x6F. The footer constants point at the
                // same offsets within the block.
                diveLogHeader.Co2TempMinimumRstDiveMinutes = Convert.ToInt32(logData[offset + FOOTER_CO2TEMPMINIMUMRSTDIVEMINUTES_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_CO2TEMPMINIMUMRSTDIVEMINUTES_2ND_BYTE_OFFSET]);

                // This header mode is replaced by the value derived from each sample in
                // GetDiveLogs.
                diveLogHeader.Mode = logData[offset + HEADER_MODE_OFFSET];
                diveLogHeader.BatteryType = logData[offset + HEADER_BATTERY_TYPE_OFFSET];
            }
            
            // Samples use the depth unit from the header, since records carry no unit byte.
            diveLogHeader.DiveSampleUnitSystem = diveLogHeader.DepthUnitSystem;
            return diveLogHeader;
        }

        /// <summary>
        /// Decides the temp unit system.
        /// </summary>
        /// <param name="depthUnitSystem">The depth unit system.</param>
        /// <returns>System.Int32.</returns>
        private static int decideTempUnitSystem(int depthUnitSystem)
        {

            // Depth unit 1 maps to temperature unit 3, and every other value, including unknown
            // ones, maps to 2.
            if (depthUnitSystem == 1)
            {
                return 3;
            }

            return 2;


        }
        /// <summary>
        /// Creates the predator style log closing block.
        /// </summary>
        /// <param name="logData">The log data.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="logVersion">The log version.</param>
        /// <param name="TempUnitSystem">The g unit system.</param>
        /// <returns>DiveLogModels.DiveLogFooter.</returns>
        private static DiveLogModels.DiveLogFooter createPredatorStyleDiveLogFooter(byte[] logData, uint offset, int logVersion, int TempUnitSystem)
        {
            DiveLogModels.DiveLogFooter diveLogFooter = new DiveLogModels.DiveLogFooter();
            diveLogFooter.LogVersion = logVersion;

            diveLogFooter.MaxDiveDepth = Convert.ToInt32(logData[offset + FOOTER_MAXDIVEDEPTH_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_MAXDIVEDEPTH_2ND_BYTE_OFFSET]);
            // Dive time is stored in minutes. For example, 0x002D = 45 gives 2700 seconds.
            diveLogFooter.DiveTimeInSeconds = Convert.ToInt32(logData[offset + FOOTER_DIVETIME_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_DIVETIME_2ND_BYTE_OFFSET]) * 60;

            // The same tenths scale as the header. For example, 37 gives 3.7 V.
            diveLogFooter.InternalBatteryVoltage = logData[offset + FOOTER_INTERNALBATTERYVOLTAGE_OFFSET] * 0.1f;
            diveLogFooter.CnsPercent = Convert.ToInt32(logData[offset + FOOTER_CNSPERCENT_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_CNSPERCENT_2ND_BYTE_OFFSET]);

            diveLogFooter.InternalBatteryVoltage_d100 = diveLogFooter.InternalBatteryVoltage;

            // The same big-endian 32-bit layout as the header timestamp.
            diveLogFooter.Timestamp = (uint)logData[offset + FOOTER_TIMESTAMP_1ST_BYTE_OFFSET] << 24 | (uint)logData[offset + FOOTER_TIMESTAMP_2ND_BYTE_OFFSET] << 16 | (uint)logData[offset + FOOTER_TIMESTAMP_3RD_BYTE_OFFSET] << 8 | logData[offset + FOOTER_TIMESTAMP_4TH_BYTE_OFFSET];

            //masks used to get o2senors status from o2 sensor status byte        
            diveLogFooter.O2Sensor1Status = Convert.ToBoolean(logData[offset + FOOTER_O2SENSOR_STATUS_OFFSET] & O2_SENSOR_1_MASK);
            diveLogFooter.O2Sensor2Status = Convert.ToBoolean(logData[offset + FOOTER_O2SENSOR_STATUS_OFFSET] & O2_SENSOR_2_MASK); ;
            diveLogFooter.O2Sensor3Status = Convert.ToBoolean(logData[offset + FOOTER_O2SENSOR_STATUS_OFFSET] & O2_SENSOR_3_MASK); ;

            // Convert from  1/100th pressure to whole pressure;
            diveLogFooter.LowPPO2Setpoint = logData[offset + FOOTER_LOWPPO2SETPOINT_OFFSET] / 100f;
            diveLogFooter.HighPPO2Setpoint = logData[offset + FOOTER_HIGHPPO2SETPOINT_OFFSET] / 100f;
            //Firmware Version is in the wrong byte position for Footer and causes a bit shifting error.

            diveLogFooter.OcGas0O2Percent = logData[offset + FOOTER_OCGAS0O2PERCENT_OFFSET];
            diveLogFooter.OcGas1O2Percent = logData[offset + FOOTER_OCGAS1O2PERCENT_OFFSET];
            diveLogFooter.OcGas2O2Percent = logData[offset + FOOTER_OCGAS2O2PERCENT_OFFSET];
            diveLogFooter.OcGas3O2Percent = logData[offset + FOOTER_OCGAS3O2PERCENT_OFFSET];
            diveLogFooter.OcGas4O2Percent = logData[offset + FOOTER_OCGAS4O2PERCENT_OFFSET];

            diveLogFooter.CcGas0O2Percent = logData[offset + FOOTER_CCGAS0O2PERCENT_OFFSET];
            diveLogFooter.CcGas1O2Percent = logData[offset + FOOTER_CCGAS1O2PERCENT_OFFSET];
            diveLogFooter.CcGas2O2Percent = logData[offset + FOOTER_CCGAS2O2PERCENT_OFFSET];
            diveLogFooter.CcGas3O2Percent = logData[offset + FOOTER_CCGAS3O2PERCENT_OFFSET];
            diveLogFooter.CcGas4O2Percent = logData[offset + FOOTER_CCGAS4O2PERCENT_OFFSET];

            diveLogFooter.OcGas0HePercent = logData[offset + FOOTER_OCGAS0HEPERCENT_OFFSET];
            diveLogFooter.OcGas1HePercent = logData[offset + FOOTER_OCGAS1HEPERCENT_OFFSET];
            diveLogFooter.OcGas2HePercent = logData[offset + FOOTER_OCGAS2HEPERCENT_OFFSET];
            diveLogFooter.OcGas3HePercent = logData[offset + FOOTER_OCGAS3HEPERCENT_OFFSET];
            diveLogFooter.OcGas4HePercent = logData[offset + FOOTER_OCGAS4HEPERCENT_OFFSET];

            diveLogFooter.CcGas0HePercent = logData[offset + FOOTER_CCGAS0HEPERCENT_OFFSET];
            diveLogFooter.CcGas1HePercent = logData[offset + FOOTER_CCGAS1HEPERCENT_OFFSET];
            diveLogFooter.CcGas2HePercent = logData[offset + FOOTER_CCGAS2HEPERCENT_OFFSET];
            diveLogFooter.CcGas3HePercent = logData[offset + FOOTER_CCGAS3HEPERCENT_OFFSET];
            diveLogFooter.CcGas4HePercent = logData[offset + FOOTER_CCGAS4HEPERCENT_OFFSET];

            diveLogFooter.SwitchUpSetting = logData[offset + FOOTER_SWITCHUPSETTING_OFFSET];
            diveLogFooter.SwitchUpDepth = logData[offset + FOOTER_SWITCHUPDEPTH_OFFSET];
            diveLogFooter.SwitchDownSetting = logData[offset + FOOTER_SWITCHDOWNSETTING_OFFSET];
            diveLogFooter.SwitchDownDepth = logData[offset + FOOTER_SWITCHDOWNDEPTH_OFFSET];

            diveLogFooter.O2SensorMode = logData[offset + FOOTER_O2SENSORMODE_OFFSET];
            diveLogFooter.GradientFactorLow = logData[offset + FOOTER_GRADIENT_FACTOR_LOW_OFFSET];
            diveLogFooter.GradientFactorHigh = logData[offset + FOOTER_GRADIENT_FACTOR_HIGH_OFFSET];

            // Average depth, event log number and error flags are read only for version 4 and
            // later.
            if (logVersion >= 4)
            {
                
                diveLogFooter.SurfacePressure = Convert.ToInt32(logData[offset + HEADER_SURFACE_PRESSURE_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_SURFACE_PRESSURE_2ND_BYTE_OFFSET]);
                diveLogFooter.CurrentEventLogNumber = logData[offset + FOOTER_CURRENTEVENTLOGNUMBER_OFFSET];
                diveLogFooter.AverageDiveDepth = Convert.ToInt32(logData[offset + FOOTER_AVERAGEDIVEDEPTH_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_AVERAGEDIVEDEPTH_2ND_BYTE_OFFSET]);
                
                diveLogFooter.ErrorFlags0 = new List<bool>();
                diveLogFooter.ErrorFlags0.AddRange(CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERRORFLAGS_OFFSET));

                diveLogFooter.ErrorAcks0 = new List<bool>();
                diveLogFooter.ErrorAcks0.AddRange(CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERRORACKS_OFFSET));

             }

            // CO2 adapter fields are read only for version 5 and later. Sensor calibration fields
            // are also limited to selective mode.
            if (logVersion >= 5)
            {
                if (isSelectiveDive(logData))
                {
                    diveLogFooter.Gfs = logData[offset + FOOTER_GFS_OFFSET];
                    diveLogFooter.Sensor1Calibrated = Convert.ToBoolean((logData[offset + FOOTER_SENSORCALIBRATED_OFFSET] & 1));
                    diveLogFooter.Sensor2Calibrated = Convert.ToBoolean((logData[offset + FOOTER_SENSORCALIBRATED_OFFSET] & 2));
                    diveLogFooter.Sensor3Calibrated = Convert.ToBoolean((logData[offset + FOOTER_SENSORCALIBRATED_OFFSET] & 4));
                    diveLogFooter.Sensor1CalibrationValue = Convert.ToInt32(logData[offset + FOOTER_SENSOR1CALIBRATIONVALUE_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_SENSOR1CALIBRATIONVALUE_2ND_BYTE_OFFSET]);
                    diveLogFooter.Sensor2CalibrationValue = Convert.ToInt32(logData[offset + FOOTER_SENSOR2CALIBRATIONVALUE_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_SENSOR2CALIBRATIONVALUE_2ND_BYTE_OFFSET]);
                    diveLogFooter.Sensor3CalibrationValue = Convert.ToInt32(logData[offset + FOOTER_SENSOR3CALIBRATIONVALUE_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_SENSOR3CALIBRATIONVALUE_2ND_BYTE_OFFSET]);
                    diveLogFooter.Sensor1ADCOffset = logData[offset + FOOTER_SENSOR1ADCOFFSET_OFFSET];
                    diveLogFooter.Sensor2ADCOffset = logData[offset + FOOTER_SENSOR2ADCOFFSET_OFFSET];
                    diveLogFooter.Sensor3ADCOffset = logData[offset + FOOTER_SENSOR3ADCOFFSET_OFFSET];
                }

                diveLogFooter.Co2TempEnabled = logData[offset + FOOTER_CO2TEMPENABLED_OFFSET];
                diveLogFooter.Co2TempWarmupFlags = logData[offset + FOOTER_CO2TEMPWARMUPFLAGS_OFFSET];
                diveLogFooter.Co2TempReadyFlags = logData[offset + FOOTER_CO2TEMPREADYFLAGS_OFFSET];
                diveLogFooter.Co2TempScrubberState = logData[offset + FOOTER_CO2TEMPSCRUBBERSTATE_OFFSET];
                diveLogFooter.Co2TempCurrentRct = Convert.ToInt32(logData[offset + FOOTER_CO2TEMPCURRENTRCT_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_CO2TEMPCURRENTRCT_2ND_BYTE_OFFSET]);
                diveLogFooter.Co2TempCurrentRst = Convert.ToInt32(logData[offset + FOOTER_CO2TEMPCURRENTRST_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_CO2TEMPCURRENTRST_2ND_BYTE_OFFSET]);
                diveLogFooter.Co2TempMinimumRct = Convert.ToInt32(logData[offset + FOOTER_CO2TEMPMINIMUMRCT_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_CO2TEMPMINIMUMRCT_2ND_BYTE_OFFSET]);
                diveLogFooter.Co2TempMinimumRctDiveMinutes = Convert.ToInt32(logData[offset + FOOTER_CO2TEMPMINIMUMRCTDIVEMINUTES_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_CO2TEMPMINIMUMRCTDIVEMINUTES_2ND_BYTE_OFFSET]);
                diveLogFooter.Co2TempMinimumRst = Convert.ToInt32(logData[offset + FOOTER_CO2TEMPMINIMUMRST_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_CO2TEMPMINIMUMRST_2ND_BYTE_OFFSET]);
                diveLogFooter.Co2TempMinimumRstDiveMinutes = Convert.ToInt32(logData[offset + FOOTER_CO2TEMPMINIMUMRSTDIVEMINUTES_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_CO2TEMPMINIMUMRSTDIVEMINUTES_2ND_BYTE_OFFSET]);
            }

                //This offset belongs to log version 4, but downloading a v3 log will garbage out here.  
                //   This won't affect anything in the parse even though this space is reserved right now
                diveLogFooter.Mode = logData[offset + FOOTER_MODE_OFFSET];
                // The temperature unit comes from the matching header, passed in by the caller.
                diveLogFooter.TempUnitSystem = TempUnitSystem;
                diveLogFooter.FirmwareVersion = "";
            

            return diveLogFooter;
        }

        /// <summary>
        /// Predators the style dive log record.
        /// </summary>
        /// <param name="logData">The log data.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="logVersion">The log version.</param>
        /// <returns>DiveLogModels.DiveLogSample.</returns>
        private static DiveLogModels.DiveLogSample predatorStyleDiveLogRecord(byte[] logData, uint offset, int logVersion)
        {
            DiveLogModels.DiveLogSample diveLogSample = new DiveLogModels.DiveLogSample();

            // Depth is stored in tenths. For example, 0x01F4 = 500 gives 50.0.
            diveLogSample.Depth = Convert.ToInt32(logData[offset + PREDATOR_FRMT_6_DEPTH_1ST_BYTE_OFFSET] << 8 | logData[offset + PREDATOR_FRMT_6_DEPTH_2ND_BYTE_OFFSET]) * 0.1f;
            diveLogSample.NextStopDepth = Convert.ToInt32(logData[offset + PREDATOR_FRMT_6_NEXTSTOPDEPTH_1ST_BYTE_OFFSET] << 8 | logData[offset + PREDATOR_FRMT_6_NEXTSTOPDEPTH_2ND_BYTE_OFFSET]);
            diveLogSample.TimeToSurface = Convert.ToInt32(logData[offset + PREDATOR_FRMT_6_TIMETOSURFACE_1ST_BYTE_OFFSET] << 8 | logData[offset + PREDATOR_FRMT_6_TIMETOSURFACE_2ND_BYTE_OFFSET]);
            // Average PPO2 is stored in hundredths. For example, 98 gives 0.98.
            diveLogSample.AveragePPO2 = logData[offset + PREDATOR_FRMT_6_AVERAGEPPO2_OFFSET] * 0.01f;
            diveLogSample.CurrentGasO2Percent = logData[offset + PREDATOR_FRMT_6_CURRENTGASO2PERCENT_OFFSET];
            diveLogSample.CurrentGasHePercent = logData[offset + PREDATOR_FRMT_6_CURRENTGASHEPERCENT_OFFSET];

            // The gas byte at 0x0B is a bit field. Bit 0 is gas switch needed, bit 1 external
            // PPO2, bit 2 set point type, bit 3 circuit switch type, bit 4 circuit mode (version
            // 4+), and bits 6-7 the solenoid count. For example, 0xD9 gives bit0=1, bit1=0,
            // bit2=0, bit3=1, bit4=1, solenoid count 3.
            diveLogSample.GasSwitchNeeded = Convert.ToBoolean(logData[offset
                                              + PREDATOR_FRMT_6_GAS_OFFSET] & PREDATOR_FRMT_6_GASSWITCH_MASK);

            //new predator Log format 3
            diveLogSample.ExternalPPO2 = (int)((logData[offset
                + PREDATOR_FRMT_6_GAS_OFFSET] >> 1) & PREDATOR_FRMT_6_EXTERNALPPO2_MASK);

            diveLogSample.SetPointType = (int)((logData[offset
                + PREDATOR_FRMT_6_GAS_OFFSET] >> 2) & PREDATOR_FRMT_6_SETPOINTTYPE_MASK);

            // Two bits after the shift, so the count ranges 0 to 3.
            diveLogSample.SolenoidFiredCount = (int)((logData[offset
                + PREDATOR_FRMT_6_GAS_OFFSET] >> 6) & PREDATOR_FRMT_6_SOLENOIDFIREDCOUNT_MASK);

            diveLogSample.WaterTemperature = ((int)logData[offset
                + PREDATOR_FRMT_6_WATERTEMPERATURE_OFFSET]);

            diveLogSample.sensor0_data = 0;
            diveLogSample.sensor1_data = 0;
            diveLogSample.gasTimeData = 0;
            diveLogSample.sac_data = 0;

            //Circuit byte shift changes between Log format 3 and 4.   
            //   Checked for Log version 3 first even though it is the oldest, 
            //   there are more 4 firmware versions than 3.
            diveLogSample.CircuitSwitchType = Convert.ToInt32((logData[offset + PREDATOR_FRMT_6_GAS_OFFSET]
                                                               >> 3) & PREDATOR_FRMT_6_CIRCUIT_MASK);

            // In version 3 the circuit mode is the whole byte at 0x0C. In version 4+ it is bit 4
            // of the gas byte, and 0x0C holds sensor 1 millivolts instead.
            if (logVersion < 4)
            {
                diveLogSample.CircuitMode = Convert.ToInt32(logData[offset + LOGRECORD_4_CIRCUITMODE_OFFSET]);
            }
            else
            {
                diveLogSample.CircuitSwitchType = (int)((logData[offset
                    + PREDATOR_FRMT_6_GAS_OFFSET] >> 3) & PREDATOR_FRMT_6_CIRCUIT_MASK);
                // Same bit-field rule as above, giving 0 or 1.
                diveLogSample.CircuitMode = (int)((logData[offset
                    + PREDATOR_FRMT_6_GAS_OFFSET] >> 4) & PREDATOR_FRMT_6_CIRCUIT_MASK);

                // The sensor millivolt bytes are copied unscaled. Offset 0x0D between sensors 1
                // and 2 is the water temperature.
                diveLogSample.Sensor1Millivolts = (float)logData[offset
                    + PREDATOR_FRMT_6_SENSOR1MILLIVOLTS_OFFSET];
                diveLogSample.Sensor2Millivolts = (float)logData[offset
                    + PREDATOR_FRMT_6_SENSOR2MILLIVOLTS_OFFSET];
                diveLogSample.Sensor3Millivolts = (float)logData[offset
                    + PREDATOR_FRMT_6_SENSOR3MILLIVOLTS_OFFSET];
            }

            if (logVersion < 5)
            {
                // Record never existed in log format 3 and only recorded the NextStopTime if decompression was required
                //      but 1 byte was only allocated for either record so we had to change the location from an existing byte.
                diveLogSample.NextStopTime = (int)logData[offset + LOGRECORD_5_NEXTSTOPTIME_OFFSET];
                diveLogSample.CurrentNoDecoLimit = (int)logData[offset + LOGRECORD_5_CURRENTNODECOLIMIT];
            }
            else
            {
                // From version 5 one byte at 0x09 holds either value. A zero next stop depth means
                // no deco, so it is the no-deco limit; otherwise it is the next stop time. The
                // other field keeps its default.
                if (diveLogSample.NextStopDepth == 0)
                {
                    diveLogSample.CurrentNoDecoLimit = (int)logData[offset + PREDATOR_FRMT_6_CURRENTNODECOLIMIT_OFFSET];
                }
                else
                {
                    diveLogSample.NextStopTime = (int)logData[offset + PREDATOR_FRMT_6_CURRENTNODECOLIMIT_OFFSET];
                }

                diveLogSample.BatteryVoltage = (float)((uint)logData[offset
                    + PREDATOR_FRMT_6_BATTERYVOLTAGE_OFFSET] + 0xFF) / 100f;


                //Additional 7 bytes only included in Selective Dive since v3
                if (isSelectiveDive(logData))
                {
                    // The set point byte is stored as read, unlike the header set points, which
                    // are divided by 100.
                    diveLogSample.CurrentPPO2SetPoint = logData[offset + PREDATOR_FRMT_6_CURRENTPPO2SETPOINT_OFFSET];

                    // From version 7 the bytes 0x13-0x15 hold wireless sensor 1 and gas time
                    // instead of backlight and light level. Sensor 0 uses 0x1B-0x1C, so both
                    // interpretations must not be read for the same row.
                    if (logVersion > 6)
                    {
                        int sen0_data_hold = Convert.ToInt32(logData[offset + PREDATOR_FRMT_7_WAI_SENSOR_0_1ST_BYTE_OFFSET] << 8 | logData[offset + PREDATOR_FRMT_7_WAI_SENSOR_0_2ND_BYTE_OFFSET]);
                        diveLogSample.sensor0_data = sen0_data_hold;
                        diveLogSample.WAISensor0Battery = (sen0_data_hold & 0xF000);
                        // The top 4 bits are battery status, kept unshifted, so values are
                        // multiples of 4096. The low 12 bits are pressure in steps of 2. For
                        // example, 0x30A0 gives battery 0x3000 = 12288 and pressure 0x0A0 * 2 =
                        // 320.
                        diveLogSample.WAISensor0Pressure = ((sen0_data_hold & 0x0FFF) * 2);
                          
                        diveLogSample.WAISensorGasTimeRemaining = Convert.ToInt32(logData[offset + PREDATOR_FRMT_7_WAI_GAS_TIME_OFFSET]);

                        int sen1_data_hold = Convert.ToInt32(logData[offset + PREDATOR_FRMT_7_WAI_SENSOR_1_1ST_BYTE_OFFSET] << 8 | logData[offset + PREDATOR_FRMT_7_WAI_SENSOR_1_2ND_BYTE_OFFSET]);
                        diveLogSample.sensor1_data = sen1_data_hold;
                        diveLogSample.WAISensor1Battery = (sen1_data_hold & 0xF000);
                        diveLogSample.WAISensor1Pressure = ((sen1_data_hold & 0x0FFF) * 2);
                    }
                    else
                    {
                        // In selective versions 5 and 6, 0x13 is backlight current and 0x14-0x15 a
                        // big-endian light level.
                        diveLogSample.BacklightCurrent = logData[offset + PREDATOR_FRMT_6_BACKLIGHTCURRENT_OFFSET];
                        diveLogSample.LightLevelReading = Convert.ToInt32(logData[offset + PREDATOR_FRMT_6_LIGHTLEVELREADING_1ST_BYTE_OFFSET] << 8 | logData[offset + PREDATOR_FRMT_6_LIGHTLEVELREADING_2ND_BYTE_OFFSET]);
                    }

                    diveLogSample.CentralNervousSystemPercentage = logData[offset + PREDATOR_FRMT_6_CENTRALNERVOUSSYSTEMPERCENTAGE_OFFSET];
                    diveLogSample.DecoCeiling = logData[offset + PREDATOR_FRMT_6_DECOCEILING_OFFSET];
                    diveLogSample.Gf99 = logData[offset + PREDATOR_FRMT_6_GF99_OFFSET];

                    // This is a big-endian 16-bit value at 0x19-0x1A, only within 32-byte
                    // selective rows.
                    diveLogSample.AtPlusFive = Convert.ToInt32(logData[offset + PREDATOR_FRMT_6_ATPLUSFIVE_1ST_BYTE_OFFSET] << 8 | logData[offset + PREDATOR_FRMT_6_ATPLUSFIVE_2ND_BYTE_OFFSET]);

                    // battery voltage is overwritten below if it is selective v3 and up
                }

            }
            // The selective value is 16-bit big-endian in hundredths. For example, 0x01 0x72 = 370
            // gives 3.70, replacing whatever was read from byte 0x0A above.
            if (isSelectiveDive(logData))
            {
                // As part of v3, Battery voltage moved from position 10 to 16-17 and we are overwriting what we read in 10 which is actually garbage data.
                diveLogSample.BatteryVoltage = (logData[offset + PREDATOR_FRMT_6_SELECTIVE_BATTERYVOLTAGE_1ST_BYTE_OFFSET] << 8 | logData[offset + PREDATOR_FRMT_6_SELECTIVE_BATTERYVOLTAGE_2ND_BYTE_OFFSET]) / 100f;
            }
            if (logVersion > 6)
            {
                int sac_bit_hold = Convert.ToInt32(logData[offset + PREDATOR_FRMT_7_RESPIRATORY_MINUTE_VOLUME_1ST_BYTE_OFFSET] << 8 | logData[offset + PREDATOR_FRMT_7_RESPIRATORY_MINUTE_VOLUME_2ND_BYTE_OFFSET]);
                diveLogSample.sac_data = sac_bit_hold;
                // A big-endian value in hundredths. For example, 1450 gives a SAC of 14.50.
                diveLogSample.SAC = sac_bit_hold * 0.01f;
            }
            
            return diveLogSample;
        }

        /// <summary>
        /// This function grabs the bytes from logData that correspond to the last dive,useful in the case where
        /// username swaps.  Once this function is called it's up to the caller to verify the correctnes of the SYNEVEL ID
        /// Final Log format was the same between version 1 and version 2
        /// </summary>
        /// <param name="logData">The log data.</param>
        /// <returns>DiveLogModels.FinalLog.</returns>
        public static DiveLogModels.FinalLog GetFinalLog(byte[] logData)
        {
            DiveLogModels.FinalLog finalLog = new DiveLogModels.FinalLog();

            long offset = logData.Length - FINAL_RECORD_LENGTH;
            // The final record must start with 0xFFFD. Without it an empty FinalLog with default
            // values is returned, and that object is still attached to every parsed dive.
            if (logData != null && Convert.ToUInt32(logData[offset + 0x00] << 8 | logData[offset + 0x01]) == FINAL_RECORD_ID)
            {
                int logVersion = GetLogVersion(logData);
                finalLog = new DiveLogModels.FinalLog();
                // The serial number is four big-endian bytes. A top byte of 0x80 or more makes the
                // int negative, and the uint cast restores the full 32-bit value.
                int computerSerialNum = logData[offset + FINALLOG_COMPUTERSERIALNUM_1ST_BYTE_OFFSET] << 24 | logData[offset + FINALLOG_COMPUTERSERIALNUM_2ND_BYTE_OFFSET] << 16 | logData[offset + FINALLOG_COMPUTERSERIALNUM_3RD_BYTE_OFFSET] << 8 | logData[offset + FINALLOG_COMPUTERSERIALNUM_4TH_BYTE_OFFSET];
                finalLog.ComputerSerialNum = (uint)computerSerialNum;
                // The next address is three big-endian bytes, so it ranges 0 to 0xFFFFFF.
                finalLog.NextEEPROMAddress = Convert.ToUInt32(logData[offset + FINALLOG_NEXTEEPROMADDRESS_1ST_BYTE_OFFSET] << 16 | logData[offset + FINALLOG_NEXTEEPROMADDRESS_2ND_BYTE_OFFSET] << 8 | logData[offset + FINALLOG_NEXTEEPROMADDRESS_3RD_BYTE_OFFSET]);
                finalLog.LogChecksum = logData[offset + FINALLOG_LOGCHECKSUM_OFFSET];
                finalLog.SoftwareVersion = logData[offset + FINALLOG_SOFTWAREVERSION_OFFSET];
                finalLog.ComputerModel = logData[offset + FINALLOG_COMPUTERMODEL_OFFSET];
                finalLog.LogVersion = logVersion;
                finalLog.Product = GetProduct(logData);
                // Features is a big-endian 16-bit value at 0x0E-0x0F.
                finalLog.Features = Convert.ToInt32(logData[offset + FINALLOG_FEATURES_1ST_BYTE_OFFSET] << 8 | logData[offset + FINALLOG_FEATURES_2ND_BYTE_OFFSET]);
            }

            return finalLog;
        }

        /// <summary>
        /// Returns the Log Format Version Number
        /// </summary>
        /// <param name="logData">The log data.</param>
        /// <returns>System.Int32.</returns>
        public static int GetLogVersion(byte[] logData)
        {
            var offset = logData.Length - FINAL_RECORD_LENGTH;
            if (logData != null && Convert.ToUInt32(logData[offset + 0x00] << 8 | logData[offset + 0x01]) == FINAL_RECORD_ID)
            {
                //Update for "logVersion" when new dive log formats are released
                int logVersion = logData[offset + HEADER_TIME_STAMP_OFFSET_1ST_BYTE];


                // Fix Log version 3 reporting Log version 4 with this patch to check for info events since those came out
                if (logVersion == 3)
                {
                    // The info events block sits directly before the final record, 2560 + 128
                    // bytes from the end. For a 131200-byte image it starts at 128512.
                    var offsetInfoEventStart = logData.Length - FINAL_RECORD_LENGTH - DIVE_LOG_BYTE_UTIL_INFO_EVENTS_LENGTH;
                    // Only a version 3 marker is re-checked. Finding the info events identifier
                    // 0xFFFC there promotes the version to 4.
                    if (Convert.ToUInt32(logData[offsetInfoEventStart + 0x00] << 8 | logData[offsetInfoEventStart + 0x01]) == INFO_EVENT_ID)
                    {
                        logVersion = 4;
                    }
                }

                return logVersion;
            }

            // -1 indicates a failure
            return -1;
        }

        /// <summary>
        /// Gets the product.
        /// </summary>
        /// <param name="logData">The log data.</param>
        /// <returns>System.Int32.</returns>
        public static int GetProduct(byte[] logData)
        {
            var offset = logData.Length - FINAL_RECORD_LENGTH;
            if (logData != null && Convert.ToUInt32(logData[offset + 0x00] << 8 | logData[offset + 0x01]) == FINAL_RECORD_ID)
            {

                //value at position 0xA used and abused to mean lots of different things depending on log format version and computer model.
                var computerModel = logData[offset + FINALLOG_SOFTWAREVERSION_OFFSET];
                // Byte 0x0D of the final record. When non-zero it takes precedence over every
                // other rule below.
                var productStatus = logData[offset + 0x0D];
                var logVersion = GetLogVersion(logData);

                // A non-zero product status identifies the product directly
                if (productStatus > 0)
                {
                    return productStatus;
                }

                // Log version 4's are probably Hero 2
                if (logVersion >= 4)
                {
                    // Any version 4 or later log with a zero status byte maps to product 2,
                    // without looking at the model byte.
                    return 2;
                }

                // Model byte ranges map 0x40-0x69 to product 1 and 0x00-0x19 to product 0. Values
                // in between or above give -1.
                if (computerModel >= 0x40 && computerModel <= 0x69)
                {
                    // Jedi or Phoenix (XP-5)
                    return 1;
                }
                else if (computerModel >= 0x00 && computerModel <= 0x19)
                {
                    // Harrier or Sidekick
                    return 0;
                }

                return -1;
            }

            // -1 indicates a failure
            return -1;
        }

        /// <summary>
        /// Determines whether [is selective dive] [the specified log data].
        /// Meant to determine Standard Mode vs Selective Dive Mode dive log formats
        /// </summary>
        /// <param name="logData">The log data.</param>
        /// <returns><c>true</c> if [is selective dive] [the specified log data]; otherwise, <c>false</c>.</returns>
        public static bool isSelectiveDive(byte[] logData)
        {
            //This method only works for Log Version 5 for this reason.  Max Log version for Selective Dive Dokumented in v2.1.1.INT is Log Format 5
            //Harrier and Sidekick did not have Log format 4. Some Hero 2 logs were originally being recorded as version 4.
            int product = GetProduct(logData);
            // Product 2 is never treated as selective, whatever the array length.
            if (2 == product)
            {
                return false;
            }
            // For any other product, an array that is not exactly 131200 bytes counts as
            // selective, and rows become 32 bytes. A missing final record gives product -1 and
            // falls through to this length test.
            return TOTAL_LOG_DATA_LENGTH != logData.Length;
        }
    }
}
