/*
 * Turns a raw dive log, given as one byte array, into a DiveLog holding a header, a footer, a
 * final-log summary and an ordered list of samples. GetDiveLog allocates the empty header, footer
 * and final-log objects and passes them to PopulateDiveLogFromByteRecords, which walks the bytes
 * in 32-byte records and dispatches on each record's first byte. Opening records fill the header,
 * closing records fill the footer, sample records append DiveLogSample entries, and a two-byte
 * marker starts a 128-byte final record. Header values such as the sample rate, deco model and
 * unit system shape how later sample records are decoded, so the order of records in the bytes
 * matters.
 */
using CoreParserUtilities;
using DiveLogModels;
using System;
using System.Collections.Generic;

namespace DiveLogParser
{
    /// <summary>
    /// Holds no state apart from its constants: each GetDiveLog call builds a fresh DiveLog, so one
    /// instance can parse any number of logs in turn. All decoding is by fixed byte positions
    /// inside 32-byte records, so the constants below are the file layout. Changing one moves where
    /// a field is read in every method that uses it, and several positions are shared between the
    /// opening and closing parsers.
    /// </summary>
    public class PetrelNativeLogV15Parser : IDiveLogParser
    {
        #region PNF CONSTANTS FOR V1.5
        /// <summary>
        /// Record type codes are compared with byte 0 of each 32-byte record in
        /// PopulateDiveLogFromByteRecords. Codes 1 and 2 produce samples, 225 rewrites the previous
        /// entry, 16 to 24 feed the header and 32 to 39 the footer. Code 40 and a zero byte are
        /// skipped, and any code without its own case, including 48, 64, 80, 128, 135 and 136, is
        /// kept as a raw-byte entry in the sample list.
        /// </summary>
        public const uint LOG_RECORD_TYPE_DIVE_SAMPLE = 1;
        private const uint LOG_RECORD_TYPE_FREEDIVE_SAMPLE = 2;
        private const uint LOG_RECORD_TYPE_DIVE_SAMPLE_EXT = 225;

        /// <summary>
        /// The opening codes run 16 to 24 in step with parseOpeningRecord0 to parseOpeningRecord8;
        /// code 24 is matched so its record is not kept as a raw entry, but parseOpeningRecord8
        /// reads nothing from it.
        /// </summary>
        private const uint LOG_RECORD_TYPE_OPENING_0 = 16;
        private const uint LOG_RECORD_TYPE_OPENING_1 = 17;
        private const uint LOG_RECORD_TYPE_OPENING_2 = 18;
        private const uint LOG_RECORD_TYPE_OPENING_3 = 19;
        private const uint LOG_RECORD_TYPE_OPENING_4 = 20;
        private const uint LOG_RECORD_TYPE_OPENING_5 = 21;
        private const uint LOG_RECORD_TYPE_OPENING_6 = 22;
        private const uint LOG_RECORD_TYPE_OPENING_7 = 23;
        private const uint LOG_RECORD_TYPE_OPENING_8 = 24;
        /// <summary>
        /// Closing codes 32 to 39 map to parseClosingRecord0 to parseClosingRecord7. Code 40 shares
        /// a case with a zero type byte and is passed over without touching the footer or the
        /// sample list.
        /// </summary>
        public const uint LOG_RECORD_TYPE_CLOSING_0 = 32;
        private const uint LOG_RECORD_TYPE_CLOSING_1 = 33;
        private const uint LOG_RECORD_TYPE_CLOSING_2 = 34;
        private const uint LOG_RECORD_TYPE_CLOSING_3 = 35;
        private const uint LOG_RECORD_TYPE_CLOSING_4 = 36;
        private const uint LOG_RECORD_TYPE_CLOSING_5 = 37;
        private const uint LOG_RECORD_TYPE_CLOSING_6 = 38;
        private const uint LOG_RECORD_TYPE_CLOSING_7 = 39;
        private const uint LOG_RECORD_TYPE_CLOSING_8 = 40;
        private const uint LOG_RECORD_TYPE_INFO_EVENT = 48;
        private const uint LOG_RECORD_TYPE_DIVECAN_EVENT = 64;
        private const uint LOG_RECORD_TYPE_BUTTON_PUSH = 80;
        private const uint LOG_RECORD_TYPE_SURFACE_PPO2 = 96;
        private const uint LOG_RECORD_TYPE_TISSUES_0 = 112;
        private const uint LOG_RECORD_TYPE_TISSUES_1 = 113;
        private const uint LOG_RECORD_TYPE_TISSUES_4 = 116;
        private const uint LOG_RECORD_TYPE_OPENING_0_VALIDITY_MAP = 128;
        private const uint LOG_RECORD_TYPE_OPENING_7_VALIDITY_MAP = 135;
        private const uint LOG_RECORD_TYPE_DIVE_SAMPLE_VALIDITY_MAP = 136;
        /// <summary>
        /// A final record is recognised only when byte 0 is 0xFF and byte 1 is 0xFD; a 0xFF record
        /// with any other second byte is skipped and produces nothing, not even a raw entry.
        /// </summary>
        private const uint LOG_RECORD_TYPE_FINAL_LOG_BYTE_1 = 0xFF;
        private const uint LOG_RECORD_TYPE_FINAL_LOG_BYTE_2 = 0xFD;

        // Dive Sample Bytes Masks
        private const uint CIRCUIT_MASK = 0x01;
        /// <summary>
        /// Each mask is applied after the gas status byte has been shifted right, so 0x01 picks out
        /// a single bit and 0x03 two bits at whatever position the shift leaves at the bottom.
        /// SOLENOIDFIREDCOUNT_MASK follows a shift of 6 and so reads bits 6 and 7 together as a
        /// count from 0 to 3.
        /// </summary>
        private const uint GASSWITCH_MASK = 0x01;
        private const uint SETPOINTTYPE_MASK = 0x01;
        private const uint EXTERNALPPO2_MASK = 0x01;
        private const uint SOLENOIDFIREDCOUNT_MASK = 0x03;
        private const uint BATTERYVOLTAGE_MASK = 0xFF;

        // Dive sample byte arrangement.
        private const uint DIVE_SAMPLE_IDENTIFIER_OFFSET = 0;
        /// <summary>
        /// Positions inside a type-1 sample record, with byte 0 holding the type. Multi-byte fields
        /// are stored most significant byte first, so depth bytes 0x01 and 0x2C combine to 300,
        /// which parseDiveSample then scales by 0.1 to 30.0.
        /// </summary>
        private const uint DEPTH_1ST_BYTE_OFFSET = 1;
        private const uint DEPTH_2ND_BYTE_OFFSET = 2;
        private const uint NEXTSTOPDEPTH_1ST_BYTE_OFFSET = 3;
        private const uint NEXTSTOPDEPTH_2ND_BYTE_OFFSET = 4;
        private const uint TIMETOSURFACE_1ST_BYTE_OFFSET = 5;
        private const uint TIMETOSURFACE_2ND_BYTE_OFFSET = 6;
        private const uint AVERAGEPPO2_OFFSET = 7;
        private const uint CURRENTGASO2PERCENT_OFFSET = 8;
        private const uint CURRENTGASHEPERCENT_OFFSET = 9;
        /// <summary>
        /// Byte 10 has two meanings: parseDiveSample stores it as the no-deco limit when the next
        /// stop depth is zero and as the next stop time otherwise, never both.
        /// </summary>
        private const uint CURRENTNODECOLIMIT_OFFSET = 10;
        private const uint BATTERY_PERCENT_REMAINING_OFFSET = 11;
        /// <summary>
        /// Byte 12 packs seven status values into one byte; parseDiveSample shifts and masks it
        /// once per value.
        /// </summary>
        private const uint GAS_OFFSET = 12;
        private const uint SENSOR1MILLIVOLTS_OFFSET = 13;
        private const uint WATERTEMPERATURE_OFFSET = 14;
        private const uint SENSOR2MILLIVOLTS_OFFSET = 15;
        private const uint SENSOR3MILLIVOLTS_OFFSET = 16;
        private const uint BATTERYVOLTAGE_OFFSET_MSB = 17;
        private const uint BATTERYVOLTAGE_OFFSET_LSB = 18;
        private const uint CURRENTPPO2SETPOINT_OFFSET = 19;
        /// <summary>
        /// The wireless sensor words are not contiguous: sensor 1 sits at bytes 20 and 21, the gas
        /// time byte at 22, and sensor 0 at bytes 28 and 29, after the CNS, ceiling and
        /// at-plus-five fields.
        /// </summary>
        private const uint WAI_SENSOR_1_1ST_BYTE_OFFSET = 20;
        private const uint WAI_SENSOR_1_2ND_BYTE_OFFSET = 21;
        private const uint WAI_GAS_TIME_REMAIN_SENSOR_OFFSET = 22;
        private const uint WAI_SENSOR_0_1ST_BYTE_OFFSET = 28;
        private const uint WAI_SENSOR_0_2ND_BYTE_OFFSET = 29;
        private const uint CENTRALNERVOUSSYSTEMPERCENTAGE_OFFSET = 23;
        /// <summary>
        /// Bytes 24 and 25 are shared. When the header deco model is 3, parseDiveSample reads them
        /// as the whole and hundredths parts of a safe ascent depth; for every other model byte 24
        /// is the deco ceiling and byte 25 the GF99 value.
        /// </summary>
        private const uint DECOCEILING_OFFSET = 24;
        private const uint SAFE_ASCENT_DEPTH_INTEGER = 24;
        private const uint SAFE_ASCENT_DEPTH_FRACTION = 25;
        private const uint GF99_OFFSET = 25;
        private const uint ATPLUSFIVE_1ST_BYTE_OFFSET = 26;
        private const uint ATPLUSFIVE_2ND_BYTE_OFFSET = 27;
        private const uint RESPIRATORY_MINUTE_VOLUME_1ST_BYTE_OFFSET = 30;
        private const uint RESPIRATORY_MINUTE_VOLUME_2ND_BYTE_OFFSET = 31;

        // Closing Log Record 0 byte arrangement
        private const uint FOOTER_DIVE_NUMBER_OFFSET_1ST_BYTE = 2;
        /// <summary>
        /// Closing record 0 fields start at byte 2 and every later closing record at byte 1. Each
        /// run of constants below restarts its numbering where a new 32-byte record begins, for
        /// example at FOOTER_OC_GAS_2_HEPERCENT_OFFSET, so a constant is only meaningful together
        /// with the record it belongs to.
        /// </summary>
        private const uint FOOTER_DIVE_NUMBER_OFFSET_2ND_BYTE = 3;
        private const uint FOOTER_MAX_DIVE_DEPTH_1ST_BYTE = 4;
        private const uint FOOTER_MAX_DIVE_DEPTH_2ND_BYTE = 5;
        /// <summary>
        /// Dive time spans three bytes, of which parseClosingRecord0 keeps only the low four bits
        /// of the first, giving a 20-bit count.
        /// </summary>
        private const uint FOOTER_DIVE_TIME_OFFSET_1ST_BYTE = 6;
        private const uint FOOTER_DIVE_TIME_OFFSET_2ND_BYTE = 7;
        private const uint FOOTER_DIVE_TIME_OFFSET_3RD_BYTE = 8;
        private const uint FOOTER_INTERNAL_BATTERY_VOLTAGE_OFFSET = 9;
        private const uint FOOTER_CNS_PERCENT_OFFSET_1ST_BYTE = 10;
        private const uint FOOTER_CNS_PERCENT_OFFSET_2ND_BYTE = 11;
        private const uint FOOTER_TIME_STAMP_OFFSET_1ST_BYTE = 12;
        private const uint FOOTER_TIME_STAMP_OFFSET_2ND_BYTE = 13;
        private const uint FOOTER_TIME_STAMP_OFFSET_3RD_BYTE = 14;
        private const uint FOOTER_TIME_STAMP_OFFSET_4TH_BYTE = 15;
        private const uint FOOTER_O2_SENSOR_STATUS_OFFSET = 16;
        private const uint FOOTER_LOW_PPO2_SET_POINT_OFFSET = 17;
        private const uint FOOTER_HIGH_PPO2_SET_POINT_OFFSET = 18;
        private const uint FOOTER_FIRMWARE_VERSION_OFFSET = 19;
        private const uint FOOTER_OC_GAS_0_O2PERCENT_OFFSET = 20;
        private const uint FOOTER_OC_GAS_1_O2PERCENT_OFFSET = 21;
        private const uint FOOTER_OC_GAS_2_O2PERCENT_OFFSET = 22;
        private const uint FOOTER_OC_GAS_3_O2PERCENT_OFFSET = 23;
        private const uint FOOTER_OC_GAS_4_O2PERCENT_OFFSET = 24;
        private const uint FOOTER_CC_GAS_0_O2PERCENT_OFFSET = 25;
        private const uint FOOTER_CC_GAS_1_O2PERCENT_OFFSET = 26;
        private const uint FOOTER_CC_GAS_2_O2PERCENT_OFFSET = 27;
        private const uint FOOTER_CC_GAS_3_O2PERCENT_OFFSET = 28;
        private const uint FOOTER_CC_GAS_4_O2PERCENT_OFFSET = 29;
        private const uint FOOTER_OC_GAS_0_HEPERCENT_OFFSET = 30;
        private const uint FOOTER_OC_GAS_1_HEPERCENT_OFFSET = 31;

        /// <summary>
        /// Closing record 1 begins here: the helium percentages for OC gases 2 to 4 and CC gases 0
        /// to 4 continue the list that closing record 0 started at bytes 30 and 31.
        /// </summary>
        private const uint FOOTER_OC_GAS_2_HEPERCENT_OFFSET = 1;
        private const uint FOOTER_OC_GAS_3_HEPERCENT_OFFSET = 2;
        private const uint FOOTER_OC_GAS_4_HEPERCENT_OFFSET = 3;
        private const uint FOOTER_CC_GAS_0_HEPERCENT_OFFSET = 4;
        private const uint FOOTER_CC_GAS_1_HEPERCENT_OFFSET = 5;
        private const uint FOOTER_CC_GAS_2_HEPERCENT_OFFSET = 6;
        private const uint FOOTER_CC_GAS_3_HEPERCENT_OFFSET = 7;
        private const uint FOOTER_CC_GAS_4_HEPERCENT_OFFSET = 8;
        private const uint FOOTER_SWITCH_UP_SETTING_OFFSET = 9;
        private const uint FOOTER_SWITCH_UP_DEPTH_OFFSET = 10;
        private const uint FOOTER_SWITCH_DOWN_SETTING_OFFSET = 11;
        private const uint FOOTER_SWITCH_DOWN_DEPTH_OFFSET = 12;
        private const uint FOOTER_O2_SENSOR_MODE_OFFSET = 13;
        private const uint FOOTER_GRADIENT_FACTOR_LOW = 14;
        private const uint FOOTER_GRADIENT_FACTOR_HIGH = 15;
        private const uint FOOTER_SURFACE_PRESSURE_1ST_BYTE_OFFSET = 16;
        private const uint FOOTER_SURFACE_PRESSURE_2ND_BYTE_OFFSET = 17;
        private const uint FOOTER_SERIAL_BYTE_1 = 18;
        private const uint FOOTER_SERIAL_BYTE_2 = 19;
        private const uint FOOTER_SERIAL_BYTE_3 = 20;
        private const uint FOOTER_SERIAL_BYTE_4 = 21;
        /// <summary>
        /// Descent and ascent rates are read as signed 16-bit values, so a stored 0xFF38 comes out
        /// as -200 rather than 65336.
        /// </summary>
        private const uint FOOTER_MAX_DESCENT_RATE_BYTE_1 = 22;
        private const uint FOOTER_MAX_DESCENT_RATE_BYTE_2 = 23;
        private const uint FOOTER_AVG_DESCENT_RATE_BYTE_1 = 24;
        private const uint FOOTER_AVG_DESCENT_RATE_BYTE_2 = 25;
        private const uint FOOTER_MAX_ASCENT_RATE_BYTE_1 = 26;
        private const uint FOOTER_MAX_ASCENT_RATE_BYTE_2 = 27;
        private const uint FOOTER_AVG_ASCENT_RATE_BYTE_1 = 28;
        private const uint FOOTER_AVG_ASCENT_RATE_BYTE_2 = 29;

        /// <summary>
        /// Closing record 2 begins here with four four-byte groups: error flags 0 at bytes 1 to 4,
        /// flags 1 at 5 to 8, acks 0 at 9 to 12 and acks 1 at 13 to 16, followed by deco and PPO2
        /// settings from byte 18 on.
        /// </summary>
        private const uint FOOTER_ERROR_FLAGS_0_1ST_BYTE_OFFSET = 1;
        private const uint FOOTER_ERROR_FLAGS_0_2ND_BYTE_OFFSET = 2;
        private const uint FOOTER_ERROR_FLAGS_0_3RD_BYTE_OFFSET = 3;
        private const uint FOOTER_ERROR_FLAGS_0_4TH_BYTE_OFFSET = 4;
        private const uint FOOTER_ERROR_FLAGS_1_1ST_BYTE_OFFSET = 5;
        private const uint FOOTER_ERROR_FLAGS_1_2ND_BYTE_OFFSET = 6;
        private const uint FOOTER_ERROR_FLAGS_1_3RD_BYTE_OFFSET = 7;
        private const uint FOOTER_ERROR_FLAGS_1_4TH_BYTE_OFFSET = 8;
        private const uint FOOTER_ERROR_ACKS_0_1ST_BYTE_OFFSET = 9;
        private const uint FOOTER_ERROR_ACKS_0_2ND_BYTE_OFFSET = 10;
        private const uint FOOTER_ERROR_ACKS_0_3RD_BYTE_OFFSET = 11;
        private const uint FOOTER_ERROR_ACKS_0_4TH_BYTE_OFFSET = 12;
        private const uint FOOTER_ERROR_ACKS_1_1ST_BYTE_OFFSET = 13;
        private const uint FOOTER_ERROR_ACKS_1_2ND_BYTE_OFFSET = 14;
        private const uint FOOTER_ERROR_ACKS_1_3RD_BYTE_OFFSET = 15;
        private const uint FOOTER_ERROR_ACKS_1_4TH_BYTE_OFFSET = 16;
        private const uint FOOTER_DECO_MODEL = 18;
        private const uint FOOTER_VPMB_CONSERVATISM = 19;
        private const uint FOOTER_SOLENOID_DEPTH_COMPENSATION = 20;
        private const uint FOOTER_OCSC_MINIMUM_PPO2 = 21;
        private const uint FOOTER_OCSC_MAXIMUM_PPO2 = 22;
        private const uint FOOTER_OCSC_DECO_PPO2 = 23;
        private const uint FOOTER_CC_MINIMUM_PPO2 = 24;
        private const uint FOOTER_CC_MAXIMUM_PPO2 = 25;
        private const uint FOOTER_SENSOR_DISPLAY = 26;
        private const uint FOOTER_DECO_VIOLATED_MESSAGE = 27;
        private const uint FOOTER_LAST_STOP_DEPTH = 28;
        private const uint FOOTER_END_DIVE_DELAY_1ST_BYTE_OFFSET = 29;
        private const uint FOOTER_END_DIVE_DELAY_2ND_BYTE_OFFSET = 30;
        private const uint FOOTER_CLOCK_FORMAT = 31;

        /// <summary>
        /// Closing record 3: display options, salinity, sensor calibration and CO2/temperature
        /// monitor values; every two-byte field is high byte first.
        /// </summary>
        private const uint FOOTER_TITLE_COLOUR = 1;
        private const uint FOOTER_SHOW_PPO2_IN_OC_MODE = 2;
        private const uint FOOTER_SALINITY_1ST_BYTE_OFFSET = 3;
        private const uint FOOTER_SALINITY_2ND_BYTE_OFFSET = 4;
        private const uint FOOTER_GFS_VALUE = 5;
        private const uint FOOTER_CALIBRATION_STATUS = 6;
        private const uint FOOTER_SENSOR_1_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 7;
        private const uint FOOTER_SENSOR_1_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 8;
        private const uint FOOTER_SENSOR_2_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 9;
        private const uint FOOTER_SENSOR_2_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 10;
        private const uint FOOTER_SENSOR_3_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 11;
        private const uint FOOTER_SENSOR_3_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 12;
        private const uint FOOTER_SENSOR_1_ADC_OFFSET = 13;
        private const uint FOOTER_SENSOR_2_ADC_OFFSET = 14;
        private const uint FOOTER_SENSOR_3_ADC_OFFSET = 15;
        private const uint FOOTER_RMS_TEMP_ENABLED = 16;
        private const uint FOOTER_RMS_WARMUP_FLAGS = 17;
        private const uint FOOTER_RMS_READY_FLAGS = 18;
        private const uint FOOTER_RMS_SCRUBBER_STATE = 19;
        private const uint FOOTER_CURRENT_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 20;
        private const uint FOOTER_CURRENT_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 21;
        private const uint FOOTER_CURRENT_RST_IN_MINUTES_1ST_BYTE_OFFSET = 22;
        private const uint FOOTER_CURRENT_RST_IN_MINUTES_2ND_BYTE_OFFSET = 23;
        private const uint FOOTER_MINIMUM_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 24;
        private const uint FOOTER_MINIMUM_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 25;
        private const uint FOOTER_DIVE_TIME_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 26;
        private const uint FOOTER_DIVE_TIME_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 27;
        private const uint FOOTER_MINIMUM_RST_IN_MINUTES_1ST_BYTE_OFFSET = 28;
        private const uint FOOTER_MINIMUM_RST_IN_MINUTES_2ND_BYTE_OFFSET = 29;
        private const uint FOOTER_DIVE_TIME_RST_IN_MINUTES_1ST_BYTE_OFFSET = 30;
        private const uint FOOTER_DIVE_TIME_RST_IN_MINUTES_2ND_BYTE_OFFSET = 31;

        /// <summary>
        /// Closing record 4; FOOTER_UNUSED at byte 31 is still read, and parseClosingRecord4 stores
        /// it in the footer's Oem property.
        /// </summary>
        private const uint FOOTER_O2_DECOMPRESSION_MODE = 1;
        private const uint FOOTER_REVO_CO2_TEMP_GENDER = 2;
        private const uint FOOTER_CO2_TEMP_WEIGHT_1ST_BYTE_OFFSET = 3;
        private const uint FOOTER_CO2_TEMP_WEIGHT_2ND_BYTE_OFFSET = 4;
        private const uint FOOTER_BATTERY_VOLTAGE_1ST_BYTE_OFFSET = 5;
        private const uint FOOTER_BATTERY_VOLTAGE_2ND_BYTE_OFFSET = 6;
        private const uint FOOTER_BATTERY_GUAGE_AVAILABLE = 7;
        private const uint FOOTER_BATTERY_PERCENTAGE = 8;
        private const uint FOOTER_BATTERY_TYPE = 9;
        private const uint FOOTER_BATTERY_TYPE_SETTING = 10;
        private const uint FOOTER_BATTERY_WARNING_LEVEL_1ST_BYTE_OFFSET = 11;
        private const uint FOOTER_BATTERY_WARNING_LEVEL_2ND_BYTE_OFFSET = 12;
        private const uint FOOTER_BATTERY_CRITICAL_LEVEL_1ST_BYTE_OFFSET = 13;
        private const uint FOOTER_BATTERY_CRITICAL_LEVEL_2ND_BYTE_OFFSET = 14;
        private const uint FOOTER_HSI_TRIM_LOCATION_SETTING = 15;
        private const uint FOOTER_LOG_VERSION = 16;
        private const uint FOOTER_GAS_STATE_1ST_BYTE_OFFSET = 17;
        private const uint FOOTER_GAS_STATE_2ND_BYTE_OFFSET = 18;
        private const uint FOOTER_CURRENT_TEMPERATURE_UNITS = 19;
        private const uint FOOTER_ERROR_FLAGS_2_1ST_BYTE_OFFSET = 20;
        private const uint FOOTER_ERROR_FLAGS_2_2ND_BYTE_OFFSET = 21;
        private const uint FOOTER_ERROR_FLAGS_2_3RD_BYTE_OFFSET = 22;
        private const uint FOOTER_ERROR_FLAGS_2_4TH_BYTE_OFFSET = 23;
        private const uint FOOTER_ERROR_ACKS_2_1ST_BYTE_OFFSET = 24;
        private const uint FOOTER_ERROR_ACKS_2_2ND_BYTE_OFFSET = 25;
        private const uint FOOTER_ERROR_ACKS_2_3RD_BYTE_OFFSET = 26;
        private const uint FOOTER_ERROR_ACKS_2_4TH_BYTE_OFFSET = 27;
        private const uint FOOTER_AI_MODE = 28;
        private const uint FOOTER_GTR_MODE = 29;
        private const uint FOOTER_AI_UNIT = 30;
        private const uint FOOTER_UNUSED = 31;

        /// <summary>
        /// Closing record 5: each transmitter serial is three bytes and is turned into a hex string
        /// starting from the highest-numbered byte.
        /// </summary>
        private const uint FOOTER_AI_T1_SERIAL_NUMBER_1ST_BYTE_OFFSET = 1;
        private const uint FOOTER_AI_T1_SERIAL_NUMBER_2ND_BYTE_OFFSET = 2;
        private const uint FOOTER_AI_T1_SERIAL_NUMBER_3RD_BYTE_OFFSET = 3;
        private const uint FOOTER_AI_T1_TANK_SIZE_1ST_BYTE_OFFSET = 4;
        private const uint FOOTER_AI_T1_TANK_SIZE_2ND_BYTE_OFFSET = 5;
        private const uint FOOTER_AI_T1_MAX_PRESSURE_1ST_BYTE_OFFSET = 6;
        private const uint FOOTER_AI_T1_MAX_PRESSURE_2ND_BYTE_OFFSET = 7;
        private const uint FOOTER_AI_T1_RESERVE_PRESSURE_1ST_BYTE_OFFSET = 8;
        private const uint FOOTER_AI_T1_RESERVE_PRESSURE_2ND_BYTE_OFFSET = 9;
        private const uint FOOTER_AI_T2_SERIAL_NUMBER_1ST_BYTE_OFFSET = 10;
        private const uint FOOTER_AI_T2_SERIAL_NUMBER_2ND_BYTE_OFFSET = 11;
        private const uint FOOTER_AI_T2_SERIAL_NUMBER_3RD_BYTE_OFFSET = 12;
        private const uint FOOTER_AI_T2_TANK_SIZE_1ST_BYTE_OFFSET = 13;
        private const uint FOOTER_AI_T2_TANK_SIZE_2ND_BYTE_OFFSET = 14;
        private const uint FOOTER_AI_T2_MAX_PRESSURE_1ST_BYTE_OFFSET = 15;
        private const uint FOOTER_AI_T2_MAX_PRESSURE_2ND_BYTE_OFFSET = 16;
        private const uint FOOTER_AI_T2_RESERVE_PRESSURE_1ST_BYTE_OFFSET = 17;
        private const uint FOOTER_AI_T2_RESERVE_PRESSURE_2ND_BYTE_OFFSET = 18;
        private const uint FOOTER_BLOCK5_AVERAGE_SAC_1ST_BYTE_OFFSET = 19;
        private const uint FOOTER_BLOCK5_AVERAGE_SAC_2ND_BYTE_OFFSET = 20;
        /// <summary>
        /// Closing record 6 uses these for bytes 1 to 18; the AI tank fields from byte 19 on come
        /// from the BLOCK6 constants shared with the header.
        /// </summary>
        private const uint FOOTER_TOTAL_STACK_TIME_IN_SECONDS_OFFSET_BYTE_1 = 1;
        private const uint FOOTER_TOTAL_STACK_TIME_IN_SECONDS_OFFSET_BYTE_2 = 2;
        private const uint FOOTER_REMAINING_STACK_TIME_IN_SECONDS_OFFSET_BYTE_1 = 3;
        private const uint FOOTER_REMAINING_STACK_TIME_IN_SECONDS_OFFSET_BYTE_2 = 4;
        private const uint FOOTER_OC_REC_SUBMODE_OFFSET = 5;
        private const uint FOOTER_TOTAL_ON_TIME_OFFSET_BYTE_1 = 6;
        private const uint FOOTER_TOTAL_ON_TIME_OFFSET_BYTE_2 = 7;
        private const uint FOOTER_TOTAL_ON_TIME_OFFSET_BYTE_3 = 8;
        private const uint FOOTER_TOTAL_ON_TIME_OFFSET_BYTE_4 = 9;
        private const uint FOOTER_DEPTH_ALERT_ENABLED_OFFSET = 10;
        private const uint FOOTER_DEPTH_ALERT_VALUE_OFFSET_BYTE_1 = 11;
        private const uint FOOTER_DEPTH_ALERT_VALUE_OFFSET_BYTE_2 = 12;
        private const uint FOOTER_TIME_ALERT_ENABLED_OFFSET = 13;
        private const uint FOOTER_TIME_ALERT_VALUE_IN_MINUTES_OFFSET_BYTE_1 = 14;
        private const uint FOOTER_TIME_ALERT_VALUE_IN_MINUTES_OFFSET_BYTE_2 = 15;
        private const uint FOOTER_LOW_NDL_ENABLED_OFFSET = 16;
        private const uint FOOTER_LOW_NDL_VALUE_IN_MINUTES_OFFSET_BYTE_1 = 17;
        private const uint FOOTER_LOW_NDL_VALUE_IN_MINUTES_OFFSET_BYTE_2 = 18;



        // Opening Log Record 0 byte arrangement
        private const int HEADER_DIVE_NUMBER_OFFSET_1ST_BYTE = 2;
        /// <summary>
        /// Positions in opening record 0, the header's first record, with fields from byte 2
        /// onward. The dive number, surface time and CNS are two-byte values and the timestamp four
        /// bytes, all most significant byte first.
        /// </summary>
        private const int HEADER_DIVE_NUMBER_OFFSET_2ND_BYTE = 3;
        private const int HEADER_GRADIENT_FACTOR_LOW_OFFSET = 4;
        private const int HEADER_GRADIENT_FACTOR_HIGH_OFFSET = 5;
        private const int HEADER_SURFACE_TIME_OFFSET_1ST_BYTE = 6;
        private const int HEADER_SURFACE_TIME_OFFSET_2ND_BYTE = 7;
        private const int HEADER_UNIT_SYSTEM_OFFSET = 8;
        private const int HEADER_INTERNAL_BATTERY_VOLTAGE_OFFSET = 9;
        private const int HEADER_CNS_PERCENT_OFFSET_1ST_BYTE = 10;
        private const int HEADER_CNS_PERCENT_OFFSET_2ND_BYTE = 11;
        private const int HEADER_TIME_STAMP_OFFSET_1ST_BYTE = 12;
        private const int HEADER_TIME_STAMP_OFFSET_2ND_BYTE = 13;
        private const int HEADER_TIME_STAMP_OFFSET_3RD_BYTE = 14;
        private const int HEADER_TIME_STAMP_OFFSET_4TH_BYTE = 15;
        private const int HEADER_O2_SENSOR_STATUS_OFFSET = 16;
        private const int HEADER_LOW_PPO2_SET_POINT_OFFSET = 17;
        private const int HEADER_HIGH_PPO2_SET_POINT_OFFSET = 18;
        private const int HEADER_FIRMWARE_VERSION_OFFSET = 19;
        private const int HEADER_OC_GAS_0_O2PERCENT_OFFSET = 20;
        private const int HEADER_OC_GAS_1_O2PERCENT_OFFSET = 21;
        private const int HEADER_OC_GAS_2_O2PERCENT_OFFSET = 22;
        private const int HEADER_OC_GAS_3_O2PERCENT_OFFSET = 23;
        private const int HEADER_OC_GAS_4_O2PERCENT_OFFSET = 24;
        private const int HEADER_CC_GAS_0_O2PERCENT_OFFSET = 25;
        private const int HEADER_CC_GAS_1_O2PERCENT_OFFSET = 26;
        private const int HEADER_CC_GAS_2_O2PERCENT_OFFSET = 27;
        private const int HEADER_CC_GAS_3_O2PERCENT_OFFSET = 28;
        private const int HEADER_CC_GAS_4_O2PERCENT_OFFSET = 29;
        /// <summary>
        /// Only the first two OC gases' helium percentages fit in opening record 0; the rest
        /// continue at the start of opening record 1.
        /// </summary>
        private const int HEADER_OC_GAS_0_HEPERCENT_OFFSET = 30;
        private const int HEADER_OC_GAS_1_HEPERCENT_OFFSET = 31;

        /// <summary>
        /// Opening record 1 begins here, numbering restarted at byte 1.
        /// </summary>
        private const int HEADER_OC_GAS_2_HEPERCENT_OFFSET = 1;
        private const int HEADER_OC_GAS_3_HEPERCENT_OFFSET = 2;
        private const int HEADER_OC_GAS_4_HEPERCENT_OFFSET = 3;
        private const int HEADER_CC_GAS_0_HEPERCENT_OFFSET = 4;
        private const int HEADER_CC_GAS_1_HEPERCENT_OFFSET = 5;
        private const int HEADER_CC_GAS_2_HEPERCENT_OFFSET = 6;
        private const int HEADER_CC_GAS_3_HEPERCENT_OFFSET = 7;
        private const int HEADER_CC_GAS_4_HEPERCENT_OFFSET = 8;
        private const int HEADER_SWITCH_UP_SETTING_OFFSET = 9;
        private const int HEADER_SWITCH_UP_DEPTH_OFFSET = 10;
        private const int HEADER_SWITCH_DOWN_SETTING_OFFSET = 11;
        private const int HEADER_SWITCH_DOWN_DEPTH_OFFSET = 12;
        private const int HEADER_O2_SENSOR_MODE_OFFSET = 13;
        private const int HEADER_GRADIENT_FACTOR_LOW = 14;
        private const int HEADER_GRADIENT_FACTOR_HIGH = 15;
        private const int HEADER_SURFACE_PRESSURE_1ST_BYTE_OFFSET = 16;
        private const int HEADER_SURFACE_PRESSURE_2ND_BYTE_OFFSET = 17;
        /// <summary>
        /// The serial number is four bytes, which parseOpeningRecord1 combines into a long.
        /// </summary>
        private const int HEADER_SERIAL_NUMBER_1ST_BYTE_OFFSET = 18;
        private const int HEADER_SERIAL_NUMBER_2ND_BYTE_OFFSET = 19;
        private const int HEADER_SERIAL_NUMBER_3RD_BYTE_OFFSET = 20;
        private const int HEADER_SERIAL_NUMBER_4TH_BYTE_OFFSET = 21;
        /// <summary>
        /// The dive auto-increment value occupies the last two bytes of opening record 1.
        /// </summary>
        private const int DIVE_AUTO_INC_VALUE_1ST_BYTE_OFFSET = 30;
        private const int DIVE_AUTO_INC_VALUE_2ND_BYTE_OFFSET = 31;

        private const int SERIALNUM_2ND_BYTE_OFFSET = 19;
        private const int SERIALNUM_3RD_BYTE_OFFSET = 20;
        private const int SERIALNUM_4TH_BYTE_OFFSET = 21;

        /// <summary>
        /// Opening record 2: four four-byte groups of error flags and acknowledgements, then the
        /// product version at byte 17 and deco and PPO2 settings after it.
        /// </summary>
        private const int HEADER_ERROR_FLAGS_0_1ST_BYTE_OFFSET = 1;
        private const int HEADER_ERROR_FLAGS_0_2ND_BYTE_OFFSET = 2;
        private const int HEADER_ERROR_FLAGS_0_3RD_BYTE_OFFSET = 3;
        private const int HEADER_ERROR_FLAGS_0_4TH_BYTE_OFFSET = 4;
        private const int HEADER_ERROR_FLAGS_1_1ST_BYTE_OFFSET = 5;
        private const int HEADER_ERROR_FLAGS_1_2ND_BYTE_OFFSET = 6;
        private const int HEADER_ERROR_FLAGS_1_3RD_BYTE_OFFSET = 7;
        private const int HEADER_ERROR_FLAGS_1_4TH_BYTE_OFFSET = 8;
        private const int HEADER_ERROR_ACKS_0_1ST_BYTE_OFFSET = 9;
        private const int HEADER_ERROR_ACKS_0_2ND_BYTE_OFFSET = 10;
        private const int HEADER_ERROR_ACKS_0_3RD_BYTE_OFFSET = 11;
        private const int HEADER_ERROR_ACKS_0_4TH_BYTE_OFFSET = 12;
        private const int HEADER_ERROR_ACKS_1_1ST_BYTE_OFFSET = 13;
        private const int HEADER_ERROR_ACKS_1_2ND_BYTE_OFFSET = 14;
        private const int HEADER_ERROR_ACKS_1_3RD_BYTE_OFFSET = 15;
        private const int HEADER_ERROR_ACKS_1_4TH_BYTE_OFFSET = 16;
        private const int PRODUCT_VERSION_OFFSET = 17;
        private const int HEADER_DECO_MODEL = 18;
        private const int HEADER_VPMB_CONSERVATISM = 19;
        private const int HEADER_SOLENOID_DEPTH_COMPENSATION = 20;
        private const int HEADER_OCSC_MINIMUM_PPO2 = 21;
        private const int HEADER_OCSC_MAXIMUM_PPO2 = 22;
        private const int HEADER_OCSC_DECO_PPO2 = 23;
        private const int HEADER_CC_MINIMUM_PPO2 = 24;
        private const int HEADER_CC_MAXIMUM_PPO2 = 25;
        private const int HEADER_SENSOR_DISPLAY = 26;
        private const int HEADER_DECO_VIOLATED_MESSAGE = 27;
        private const int HEADER_LAST_STOP_DEPTH = 28;
        private const int HEADER_END_DIVE_DELAY_1ST_BYTE_OFFSET = 29;
        private const int HEADER_END_DIVE_DELAY_2ND_BYTE_OFFSET = 30;
        private const int HEADER_CLOCK_FORMAT = 31;

        /// <summary>
        /// Opening record 3, with the same positions as closing record 3.
        /// </summary>
        private const int HEADER_TITLE_COLOUR = 1;
        private const int HEADER_SHOW_PPO2_IN_OC_MODE = 2;
        private const int HEADER_SALINITY_1ST_BYTE_OFFSET = 3;
        private const int HEADER_SALINITY_2ND_BYTE_OFFSET = 4;
        private const int HEADER_GFS_VALUE = 5;
        private const int HEADER_CALIBRATION_STATUS = 6;
        private const int HEADER_SENSOR_1_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 7;
        private const int HEADER_SENSOR_1_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 8;
        private const int HEADER_SENSOR_2_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 9;
        private const int HEADER_SENSOR_2_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 10;
        private const int HEADER_SENSOR_3_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 11;
        private const int HEADER_SENSOR_3_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 12;
        private const int HEADER_SENSOR_1_ADC_OFFSET = 13;
        private const int HEADER_SENSOR_2_ADC_OFFSET = 14;
        private const int HEADER_SENSOR_3_ADC_OFFSET = 15;
        private const int HEADER_RMS_TEMP_ENABLED = 16;
        private const int HEADER_RMS_WARMUP_FLAGS = 17;
        private const int HEADER_RMS_READY_FLAGS = 18;
        private const int HEADER_RMS_SCRUBBER_STATE = 19;
        private const int HEADER_CURRENT_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 20;
        private const int HEADER_CURRENT_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 21;
        private const int HEADER_CURRENT_RST_IN_MINUTES_1ST_BYTE_OFFSET = 22;
        private const int HEADER_CURRENT_RST_IN_MINUTES_2ND_BYTE_OFFSET = 23;
        private const int HEADER_MINIMUM_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 24;
        private const int HEADER_MINIMUM_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 25;
        private const int HEADER_DIVE_TIME_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 26;
        private const int HEADER_DIVE_TIME_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 27;
        private const int HEADER_MINIMUM_RST_IN_MINUTES_1ST_BYTE_OFFSET = 28;
        private const int HEADER_MINIMUM_RST_IN_MINUTES_2ND_BYTE_OFFSET = 29;
        private const int HEADER_DIVE_TIME_RST_IN_MINUTES_1ST_BYTE_OFFSET = 30;
        private const int HEADER_DIVE_TIME_RST_IN_MINUTES_2ND_BYTE_OFFSET = 31;

        /// <summary>
        /// Opening record 4; byte 1 is read into Mode, which parseOpeningRecord4 then uses to
        /// choose DiveSampleUnitSystem.
        /// </summary>
        private const int HEADER_O2_DECOMPRESSION_MODE = 1;
        private const int HEADER_REVO_CO2_TEMP_GENDER = 2;
        private const int HEADER_CO2_TEMP_WEIGHT_1ST_BYTE_OFFSET = 3;
        private const int HEADER_CO2_TEMP_WEIGHT_2ND_BYTE_OFFSET = 4;
        private const int HEADER_BATTERY_VOLTAGE_1ST_BYTE_OFFSET = 5;
        private const int HEADER_BATTERY_VOLTAGE_2ND_BYTE_OFFSET = 6;
        private const int HEADER_BATTERY_GUAGE_AVAILABLE = 7;
        private const int HEADER_BATTERY_PERCENTAGE = 8;
        private const int HEADER_BATTERY_TYPE = 9;
        private const int HEADER_BATTERY_TYPE_SETTING = 10;
        private const int HEADER_BATTERY_WARNING_LEVEL_1ST_BYTE_OFFSET = 11;
        private const int HEADER_BATTERY_WARNING_LEVEL_2ND_BYTE_OFFSET = 12;
        private const int HEADER_BATTERY_CRITICAL_LEVEL_1ST_BYTE_OFFSET = 13;
        private const int HEADER_BATTERY_CRITICAL_LEVEL_2ND_BYTE_OFFSET = 14;
        private const int HEADER_HSI_TRIM_LOCATION_SETTING = 15;
        private const int HEADER_LOG_VERSION = 16;
        private const int HEADER_GAS_STATE_1ST_BYTE_OFFSET = 17;
        private const int HEADER_GAS_STATE_2ND_BYTE_OFFSET = 18;
        private const int HEADER_CURRENT_TEMPERATURE_UNITS = 19;
        private const int HEADER_ERROR_FLAGS_2_1ST_BYTE_OFFSET = 20;
        private const int HEADER_ERROR_FLAGS_2_2ND_BYTE_OFFSET = 21;
        private const int HEADER_ERROR_FLAGS_2_3RD_BYTE_OFFSET = 22;
        private const int HEADER_ERROR_FLAGS_2_4TH_BYTE_OFFSET = 23;
        private const int HEADER_ERROR_ACKS_2_1ST_BYTE_OFFSET = 24;
        private const int HEADER_ERROR_ACKS_2_2ND_BYTE_OFFSET = 25;
        private const int HEADER_ERROR_ACKS_2_3RD_BYTE_OFFSET = 26;
        private const int HEADER_ERROR_ACKS_2_4TH_BYTE_OFFSET = 27;
        private const int HEADER_AI_MODE = 28;
        private const int HEADER_GTR_MODE = 29;
        private const int HEADER_AI_UNIT = 30;
        private const int HEADER_OEM = 31;

        /// <summary>
        /// Opening record 5: two transmitters' serials, tank sizes and pressures, then the sample
        /// rate at bytes 23 and 24 that the main loop multiplies into each later sample time.
        /// </summary>
        private const int HEADER_AI_T1_SERIAL_NUMBER_1ST_BYTE_OFFSET = 1;
        private const int HEADER_AI_T1_SERIAL_NUMBER_2ND_BYTE_OFFSET = 2;
        private const int HEADER_AI_T1_SERIAL_NUMBER_3RD_BYTE_OFFSET = 3;
        private const int HEADER_AI_T1_TANK_SIZE_1ST_BYTE_OFFSET = 4;
        private const int HEADER_AI_T1_TANK_SIZE_2ND_BYTE_OFFSET = 5;
        private const int HEADER_AI_T1_MAX_PRESSURE_1ST_BYTE_OFFSET = 6;
        private const int HEADER_AI_T1_MAX_PRESSURE_2ND_BYTE_OFFSET = 7;
        private const int HEADER_AI_T1_RESERVE_PRESSURE_1ST_BYTE_OFFSET = 8;
        private const int HEADER_AI_T1_RESERVE_PRESSURE_2ND_BYTE_OFFSET = 9;
        private const int HEADER_AI_T2_SERIAL_NUMBER_1ST_BYTE_OFFSET = 10;
        private const int HEADER_AI_T2_SERIAL_NUMBER_2ND_BYTE_OFFSET = 11;
        private const int HEADER_AI_T2_SERIAL_NUMBER_3RD_BYTE_OFFSET = 12;
        private const int HEADER_AI_T2_TANK_SIZE_1ST_BYTE_OFFSET = 13;
        private const int HEADER_AI_T2_TANK_SIZE_2ND_BYTE_OFFSET = 14;
        private const int HEADER_AI_T2_MAX_PRESSURE_1ST_BYTE_OFFSET = 15;
        private const int HEADER_AI_T2_MAX_PRESSURE_2ND_BYTE_OFFSET = 16;
        private const int HEADER_AI_T2_RESERVE_PRESSURE_1ST_BYTE_OFFSET = 17;
        private const int HEADER_AI_T2_RESERVE_PRESSURE_2ND_BYTE_OFFSET = 18;
        private const uint SAMPLE_RATE_OFFSET_1ST_BYTE = 23;
        private const uint SAMPLE_RATE_OFFSET_2ND_BYTE = 24;
        /// <summary>
        /// The time zone is four bytes combined into a signed int, so values with the top bit set
        /// come out negative.
        /// </summary>
        private const uint TIME_ZONE_OFFSET_BYTE_1 = 26;
        private const uint TIME_ZONE_OFFSET_BYTE_2 = 27;
        private const uint TIME_ZONE_OFFSET_BYTE_3 = 28;
        private const uint TIME_ZONE_OFFSET_BYTE_4 = 29;
        private const uint DAYLIGHT_SAVINGS = 30;
        private const uint HEADER_LANGUAGE = 31;

        /// <summary>
        /// Opening record 6 uses these for bytes 1 to 18.
        /// </summary>
        private const uint TOTAL_STACK_TIME_IN_SECONDS_OFFSET_BYTE_1 = 1;
        private const uint TOTAL_STACK_TIME_IN_SECONDS_OFFSET_BYTE_2 = 2;
        private const uint REMAINING_STACK_TIME_IN_SECONDS_OFFSET_BYTE_1 = 3;
        private const uint REMAINING_STACK_TIME_IN_SECONDS_OFFSET_BYTE_2 = 4;
        private const uint OC_REC_SUBMODE_OFFSET = 5;
        private const uint TOTAL_ON_TIME_OFFSET_BYTE_1 = 6;
        private const uint TOTAL_ON_TIME_OFFSET_BYTE_2 = 7;
        private const uint TOTAL_ON_TIME_OFFSET_BYTE_3 = 8;
        private const uint TOTAL_ON_TIME_OFFSET_BYTE_4 = 9;
        private const int DEPTH_ALERT_ENABLED_OFFSET = 10;
        private const int DEPTH_ALERT_VALUE_OFFSET_BYTE_1 = 11;
        private const int DEPTH_ALERT_VALUE_OFFSET_BYTE_2 = 12;
        private const int TIME_ALERT_ENABLED_OFFSET = 13;
        private const int TIME_ALERT_VALUE_IN_MINUTES_OFFSET_BYTE_1 = 14;
        private const int TIME_ALERT_VALUE_IN_MINUTES_OFFSET_BYTE_2 = 15;
        private const int LOW_NDL_ENABLED_OFFSET = 16;
        private const int LOW_NDL_VALUE_IN_MINUTES_OFFSET_BYTE_1 = 17;
        private const int LOW_NDL_VALUE_IN_MINUTES_OFFSET_BYTE_2 = 18;

        /// <summary>
        /// Bytes 19 to 31 of record 6, shared by parseOpeningRecord6 and parseClosingRecord6. Each
        /// tank name is handed to ParsingUtil.ParseAsciiToString as a pair of byte positions
        /// relative to the record start.
        /// </summary>
        private const int BLOCK6_AI_T1_ON = 19;
        private const int BLOCK6_AI_T1_NAME_OFFSET_BYTE_1 = 20;
        private const int BLOCK6_AI_T1_NAME_OFFSET_BYTE_2 = 21;
        private const int BLOCK6_AI_T2_ON = 22;
        private const int BLOCK6_AI_T2_NAME_OFFSET_BYTE_1 = 23;
        private const int BLOCK6_AI_T2_NAME_OFFSET_BYTE_2 = 24;
        private const int BLOCK6_AI_T3_SERIALNUMBER_BYTE_1 = 25;
        private const int BLOCK6_AI_T3_SERIALNUMBER_BYTE_2 = 26;
        private const int BLOCK6_AI_T3_SERIALNUMBER_BYTE_3 = 27;
        private const int BLOCK6_AI_T3_RATED_PRESSURE_BYTE_1 = 28;
        private const int BLOCK6_AI_T3_RATED_PRESSURE_BYTE_2 = 29;
        private const int BLOCK6_AI_T3_RESERVE_PRESSURE_BYTE_1 = 30;
        private const int BLOCK6_AI_T3_RESERVE_PRESSURE_BYTE_3 = 31;

        /// <summary>
        /// Record 7 layout, shared by parseOpeningRecord7 and parseClosingRecord7.
        /// </summary>
        private const int BLOCK7_AI_T3_ON = 1;
        private const int BLOCK7_AI_T3_NAME_OFFSET_BYTE_1 = 2;
        private const int BLOCK7_AI_T3_NAME_OFFSET_BYTE_2 = 3;
        private const int BLOCK7_AI_T4_SERIALNUMBER_BYTE_1 = 4;
        private const int BLOCK7_AI_T4_SERIALNUMBER_BYTE_2 = 5;
        private const int BLOCK7_AI_T4_SERIALNUMBER_BYTE_3 = 6;
        private const int BLOCK7_AI_T4_RATED_PRESSURE_BYTE_1 = 7;
        private const int BLOCK7_AI_T4_RATED_PRESSURE_BYTE_2 = 8;
        private const int BLOCK7_AI_T4_RESERVE_PRESSURE_BYTE_1 = 9;
        private const int BLOCK7_AI_T4_RESERVE_PRESSURE_BYTE_3 = 10;
        private const int BLOCK7_AI_T4_ON = 11;
        private const int BLOCK7_AI_T4_NAME_OFFSET_BYTE_1 = 12;
        private const int BLOCK7_AI_T4_NAME_OFFSET_BYTE_2 = 13;
        private const int BLOCK7_SIDEMOUNT_SWITCH_PRESSURE_BYTE_1 = 14;
        private const int BLOCK7_SIDEMOUNT_SWITCH_PRESSURE_BYTE_2 = 15;
        private const int BLOCK7_ERROR_FLAGS3_BYTE_1 = 16;
        private const int BLOCK7_ERROR_FLAGS3_BYTE_2 = 17;
        private const int BLOCK7_ERROR_FLAGS3_BYTE_3 = 18;
        private const int BLOCK7_ERROR_FLAGS3_BYTE_4 = 19;
        private const int BLOCK7_ERROR_ACKS3_BYTE_1 = 20;
        private const int BLOCK7_ERROR_ACKS3_BYTE_2 = 21;
        private const int BLOCK7_ERROR_ACKS3_BYTE_3 = 22;
        private const int BLOCK7_ERROR_ACKS3_BYTE_4 = 23;
        /// <summary>
        /// Byte 24 is stored as ExtendedDiveSampleIndicator; the record loop handles type 225
        /// extension records wherever they appear without consulting it.
        /// </summary>
        private const int BLOCK7_EXTENDED_DIVE_SAMPLES_INDICATOR = 24;
        private const int BLOCK7_VIBRATION_ENABLED = 25;
        private const int BLOCK7_VIBRATION_BATTERY_SUPPORT_INDICATOR = 26;
        private const int BLOCK7_SENSITIVITY_SETTING_BUTTON_LEFT = 27;
        private const int BLOCK7_SENSITIVITY_SETTING_BUTTON_RIGHT = 28;
        private const int BLOCK7_SHOW_CENTER_CONFIG_DISPLAY_VALUE_LEFT = 29;
        private const int BLOCK7_SHOW_CENTER_CONFIG_DISPLAY_VALUE_RIGHT = 30;
        private const int BLOCK7_SHOW_CENTER_CONFIG_DISPLAY_VALUE_MINI_1_TOP = 31;
        private const int BLOCK8_SHOW_CENTER_CONFIG_DISPLAY_VALUE_MINI_1_CENTER = 1;
        private const int BLOCK8_SHOW_CENTER_CONFIG_DISPLAY_VALUE_MINI_1_BOTTOM = 2;
        private const int BLOCK8_SHOW_CENTER_CONFIG_DISPLAY_VALUE_MINI_2_TOP = 3;
        private const int BLOCK8_SHOW_CENTER_CONFIG_DISPLAY_VALUE_MINI_2_CENTER = 4;
        private const int BLOCK8_SHOW_CENTER_CONFIG_DISPLAY_VALUE_MINI_2_BOTTOM = 5;
        private const int BLOCK8_ALTERNATIVE_NDL_TOP_DISPLAY_VALUE_MINI = 6;
        private const int BLOCK8_ALTERNATIVE_NDL_TOP_DISPLAY_VALUE_MINI_TOP = 7;
        private const int BLOCK8_ALTERNATIVE_NDL_TOP_DISPLAY_VALUE_MINI_CENTER = 8;
        private const int BLOCK8_ALTERNATIVE_NDL_TOP_DISPLAY_VALUE_MINI_BOTTOM = 9;
        private const int BLOCK8_OC_REC_CONFIGURABLE_DISPLAY_VALUE_BOTTOM_LEFT = 10;
        private const int BLOCK8_OC_REC_CONFIGURABLE_DISPLAY_VALUE_BOTTOM_RIGHT = 11;
        private const int BLOCK8_OC_REC_CONFIGURABLE_DISPLAY_VALUE_MINI_1_BOTTOM_TOP = 12;
        private const int BLOCK8_OC_REC_CONFIGURABLE_DISPLAY_VALUE_MINI_1_BOTTOM_CENTER = 13;
        private const int BLOCK8_OC_REC_CONFIGURABLE_DISPLAY_VALUE_MINI_1_BOTTOM_BOTTOM = 14;
        private const int BLOCK8_OC_REC_CONFIGURABLE_DISPLAY_VALUE_MINI_2_BOTTOM_TOP = 15;
        private const int BLOCK8_OC_REC_CONFIGURABLE_DISPLAY_VALUE_MINI_2_BOTTOM_CENTER = 16;
        private const int BLOCK8_OC_REC_CONFIGURABLE_DISPLAY_VALUE_MINI_2_BOTTOM_BOTTOM = 17;
        private const int BLOCK8_PART_NUMBER_1 = 18;
        private const int BLOCK8_PART_NUMBER_2 = 19;
        private const int BLOCK8_PART_NUMBER_3 = 20;
        private const int BLOCK8_PART_NUMBER_4 = 21;
        private const int BLOCK8_PART_NUMBER_5 = 22;
        private const int BLOCK8_PART_NUMBER_6 = 23;
        private const int BLOCK8_PART_NUMBER_7 = 24;
        private const int BLOCK8_PART_NUMBER_8 = 25;
        private const int BLOCK8_DISPLAY_SCREEN_MODEL = 26;
        private const int BLOCK8_MCU_MODEL = 27;

        // Final Log record byte arrangement
        private const int FINAL_LOG_RECORD_ID_1 = 0;
        /// <summary>
        /// Positions inside the 128-byte final record, counted from its 0xFF byte.
        /// </summary>
        private const int FINAL_LOG_RECORD_ID_2 = 1;
        private const int FINAL_LOG_SERIAL_1 = 2;
        private const int FINAL_LOG_SERIAL_2 = 3;
        private const int FINAL_LOG_SERIAL_3 = 4;
        private const int FINAL_LOG_SERIAL_4 = 5;
        /// <summary>
        /// The next EEPROM address is three bytes, which parseFinalLog combines into a 24-bit
        /// value.
        /// </summary>
        private const int FINAL_LOG_NEXT_EEPROM_ADDRESS_1 = 6;
        private const int FINAL_LOG_NEXT_EEPROM_ADDRESS_2 = 7;
        private const int FINAL_LOG_NEXT_EEPROM_ADDRESS_3 = 8;
        private const int FINAL_LOG_CHECKSUM = 9;
        private const int FINAL_LOG_SOFTWARE_VERSION = 10;
        private const int FINAL_LOG_COMPUTER_MODEL = 11;
        private const int FINAL_LOG_LOG_VERSION = 12;
        private const int FINAL_LOG_PRODUCT = 13;
        private const int FINAL_LOG_FEATURES_1 = 14;
        private const int FINAL_LOG_FEATURES_2 = 15;

        private const string HEXADECIMAL_FORMAT = "X2";
        private const uint DIVE_NUMBER_VALID = 0xFF; // Dive numbers are invalid after this value.
        private const uint SELECTIVE_LOG_DATA_LENGTH = 32;
        /// <summary>
        /// After a final record the main loop adds FINAL_RECORD_LENGTH minus PNF_RECORD_SIZE to its
        /// offset, so that together with the loop's own step it lands 128 bytes on.
        /// </summary>
        private const uint FINAL_RECORD_LENGTH = 128;
        private const uint INFO_EVENTS_LENGTH = 2560;
        private const int RECORD_TIME_INCREMENT = 10; // Seconds (10s)

        // Helper Constants
        private const uint O2_SENSOR_1_MASK = 0x01;
        private const uint O2_SENSOR_2_MASK = 0x02;
        private const uint O2_SENSOR_3_MASK = 0x04;

        private const uint PREDATOR_FRMT_6_SELECTIVE_BATTERYVOLTAGE_1ST_BYTE_OFFSET = 16;
        private const uint PREDATOR_FRMT_6_SELECTIVE_BATTERYVOLTAGE_2ND_BYTE_OFFSET = 17;
        private const uint PREDATOR_FRMT_6_CIRCUIT_MASK = 1;
        /// <summary>
        /// Every record read by the main loop is this many bytes: the loop steps by it and
        /// parseUnknownRecord copies this many bytes.
        /// </summary>
        private const uint PNF_RECORD_SIZE = 32;

        /// <summary>
        /// Positions in a type-225 extension record, which ParseSampleExtension reads to fill the
        /// sensor 2 and 3 words that parseDiveSample does not read from a type-1 record.
        /// </summary>
        private const uint SAMPLE_EXT_WAI_SENSOR_2_1ST_BYTE_OFFSET = 1;
        private const uint SAMPLE_EXT_WAI_SENSOR_2_2ST_BYTE_OFFSET = 2;
        private const uint SAMPLE_EXT_WAI_SENSOR_3_1ST_BYTE_OFFSET = 3;
        private const uint SAMPLE_EXT_WAI_SENSOR_3_2ST_BYTE_OFFSET = 4;

        /// <summary>
        /// The high-pressure words at bytes 5 to 8 are read through ParsingUtil.ParseWord and
        /// doubled by the Pnf14 helpers.
        /// </summary>
        private const uint SAMPLE_EXT_HPDIL_1ST_BYTE_OFFSET = 5;
        private const uint SAMPLE_EXT_HPDIL_2ND_BYTE_OFFSET = 6;
        private const uint SAMPLE_EXT_HPO2_1ST_BYTE_OFFSET = 7;
        private const uint SAMPLE_EXT_HPO2_2ND_BYTE_OFFSET = 8;
        #endregion

        #region IDiveLogParser 

        /// <summary>
        /// Entry point. Builds an empty DiveLog with its header, footer and final log already
        /// allocated, because the record parsers write into those objects instead of creating them.
        /// Product starts at -1 and stays so unless a final record is found, since parseFinalLog
        /// swaps in a new FinalLog; that swap also discards the SoftwareVersion and LogVersion that
        /// opening records 0 and 4 copy into the initial FinalLog.
        /// </summary>
        public DiveLog GetDiveLog(byte[] byteData )
        {
            DiveLog newDiveLog = new DiveLog();
            newDiveLog.DiveLogHeader = new DiveLogHeader();
            newDiveLog.FinalLog = new FinalLog();
            newDiveLog.FinalLog.Product = -1;
            newDiveLog.DiveLogFooter = new DiveLogFooter();

            // The log is filled in place; the ref lets PopulateDiveLogFromByteRecords assign each
            // parser's returned log back to this variable.
            PopulateDiveLogFromByteRecords(byteData, ref newDiveLog);

            return newDiveLog;
        }



        #endregion

        /// <summary>
        /// Walks byteData in fixed 32-byte steps and dispatches on each record's first byte.
        /// Samples and raw entries are gathered in a local list that replaces DiveLogSamples only
        /// at the end, so bytes with no sample or unknown records end up with an empty list. Header
        /// fields are set as the loop reaches their records, so a sample can only use header values
        /// from records that come before it.
        /// </summary>
        private void PopulateDiveLogFromByteRecords(byte[] byteData, ref DiveLog diveLog)
        {
            List<DiveLogSample> newDiveLogSampleList = new List<DiveLogSample>();
            // diveSampleCount counts only type-1 samples and sets their time; otherRecordCount
            // counts raw-byte entries so they can be left out when timing freedive samples.
            int diveSampleCount = 0;
            int otherRecordCount = 0;
            int recordCount = 0;

            // offset is the start of the current record and the parsers read up to 31 bytes past
            // it, so the data is expected to hold whole 32-byte records. An empty array skips the
            // loop and yields an empty sample list.
            for (uint offset = 0; offset < byteData.Length; offset += PNF_RECORD_SIZE)
            {
                recordCount++;
                // Widening the type byte to uint lets it be compared directly with the uint type
                // constants in the cases below.
                switch ((uint)byteData[offset])
                {
                    // Each record parser takes the current log and returns it, changing the shared
                    // header or footer in place, so a repeated record type overwrites the fields
                    // it carries instead of adding to them.
                    case (uint)LOG_RECORD_TYPE_OPENING_0:
                        diveLog = parseOpeningRecord0(byteData, offset, diveLog);
                        break;
                    case LOG_RECORD_TYPE_OPENING_1:
                        diveLog = parseOpeningRecord1(byteData, offset, diveLog);
                        break;
                    case LOG_RECORD_TYPE_OPENING_2:
                        diveLog = parseOpeningRecord2(byteData, offset, diveLog);
                        break;
                    case LOG_RECORD_TYPE_OPENING_3:
                        diveLog = parseOpeningRecord3(byteData, offset, diveLog);
                        break;
                    case LOG_RECORD_TYPE_OPENING_4:
                        diveLog = parseOpeningRecord4(byteData, offset, diveLog);
                        break;
                    case LOG_RECORD_TYPE_OPENING_5:
                        diveLog = parseOpeningRecord5(byteData, offset, diveLog);
                        break;
                    case LOG_RECORD_TYPE_OPENING_6:
                        diveLog = parseOpeningRecord6(byteData, offset, diveLog);
                        break;
                    case LOG_RECORD_TYPE_OPENING_7:
                        diveLog = parseOpeningRecord7(byteData, offset, diveLog);
                        break;
                    case LOG_RECORD_TYPE_OPENING_8:
                        diveLog = parseOpeningRecord8(byteData, offset, diveLog);
                        break;
                    case LOG_RECORD_TYPE_DIVE_SAMPLE:
                        // Sample time is the count of earlier type-1 samples times the header's
                        // SampleRateMs, so with a rate of 10000 the third sample gets 20000. The
                        // rate and deco model are whatever the header holds at this point, so
                        // opening records 2 and 5 have to come before the samples for those values
                        // to apply.
                        var newDiveLogSample = parseDiveSample(byteData, offset, diveSampleCount * diveLog.DiveLogHeader.SampleRateMs, diveLog.DiveLogHeader.AI_Mode, diveLog.DiveLogHeader.DecoModel);
                        newDiveLogSampleList.Add(newDiveLogSample);
                        diveSampleCount++;
                        break;
                    case LOG_RECORD_TYPE_FREEDIVE_SAMPLE:
                        // Freedive times start from the number of entries already collected minus
                        // the raw ones, times the sample rate, and parseFreeDiveSample adds one
                        // rate step per sub-sample. With rate 1000 and two full freedive records
                        // before this one, 8 entries exist, so this record's sub-samples get 8000,
                        // 9000, 10000 and 11000. The count also includes any type-1 samples
                        // already in the list.
                        newDiveLogSampleList.AddRange(parseFreeDiveSample(byteData, offset, (newDiveLogSampleList.Count - otherRecordCount) * diveLog.DiveLogHeader.SampleRateMs, diveLog.DiveLogHeader.SampleRateMs, diveLog.DiveLogHeader.DepthUnitSystem));
                        break;
                    case LOG_RECORD_TYPE_DIVE_SAMPLE_EXT:
                        // An extension record never adds an entry: it rewrites the last entry in
                        // the list, so it must follow the record it extends and at least one entry
                        // must already exist.
                        newDiveLogSampleList[newDiveLogSampleList.Count - 1] = ParseSampleExtension(byteData, offset, diveLog.DiveLogHeader.AI_Mode, newDiveLogSampleList[newDiveLogSampleList.Count - 1]);
                        break;
                    case LOG_RECORD_TYPE_CLOSING_0:
                        diveLog = parseClosingRecord0(byteData, offset, diveLog);
                        break;
                    case LOG_RECORD_TYPE_CLOSING_1:
                        diveLog = parseClosingRecord1(byteData, offset, diveLog);
                        break;
                    case LOG_RECORD_TYPE_CLOSING_2:
                        diveLog = parseClosingRecord2(byteData, offset, diveLog);
                        break;
                    case LOG_RECORD_TYPE_CLOSING_3:
                        diveLog = parseClosingRecord3(byteData, offset, diveLog);
                        break;
                    case LOG_RECORD_TYPE_CLOSING_4:
                        diveLog = parseClosingRecord4(byteData, offset, diveLog);
                        break;
                    case LOG_RECORD_TYPE_CLOSING_5:
                        diveLog = parseClosingRecord5(byteData, offset, diveLog);
                        break;
                    case LOG_RECORD_TYPE_CLOSING_6:
                        diveLog = parseClosingRecord6(byteData, offset, diveLog);
                        break;
                    case LOG_RECORD_TYPE_CLOSING_7:
                        diveLog = parseClosingRecord7(byteData, offset, diveLog);
                        break;

                    // A 0xFF record is handled here whether or not it is a final record. On a
                    // match the offset is pushed 96 bytes further and continue runs the loop's own
                    // 32-byte step, so parsing resumes 128 bytes after the final record's start.
                    // Without a match continue just moves to the next 32-byte record.
                    case LOG_RECORD_TYPE_FINAL_LOG_BYTE_1:
                        if (byteData[offset + 1] == LOG_RECORD_TYPE_FINAL_LOG_BYTE_2)
                        {
                            diveLog = parseFinalLog(byteData, offset, diveLog);
                            offset += FINAL_RECORD_LENGTH - PNF_RECORD_SIZE;
                        }
                        continue;
                    // These types and every unlisted code fall through to default and are kept as
                    // raw 32-byte entries in the sample list, each counted in otherRecordCount so
                    // freedive timing can ignore them.
                    case LOG_RECORD_TYPE_INFO_EVENT:
                    case LOG_RECORD_TYPE_DIVECAN_EVENT:
                    case LOG_RECORD_TYPE_BUTTON_PUSH:
                    case LOG_RECORD_TYPE_OPENING_0_VALIDITY_MAP:
                    case LOG_RECORD_TYPE_OPENING_7_VALIDITY_MAP:
                    case LOG_RECORD_TYPE_DIVE_SAMPLE_VALIDITY_MAP:
                    default:
                        newDiveLogSampleList.Add(parseUnknownRecord(byteData, offset, PNF_RECORD_SIZE));
                        otherRecordCount++;
                        break;
                    // Closing record 8 and a zero type byte add nothing to the log and are not
                    // counted as raw entries, so they do not shift freedive times.
                    case LOG_RECORD_TYPE_CLOSING_8:
                    case 0:
                        break;
                }
            }

            // The collected list, with samples and raw entries in byte order, replaces whatever
            // DiveLogSamples held before.
            diveLog.DiveLogSamples = newDiveLogSampleList;
        }

        #region Header Parses
        /// <summary>
        /// Reads the first opening record into the header. Besides header fields it copies the
        /// firmware byte into FinalLog.SoftwareVersion, so the log carries a software version even
        /// when no final record follows; parseFinalLog replaces the whole FinalLog if one does.
        /// </summary>
        private DiveLog parseOpeningRecord0(byte[] logData, uint offset, DiveLog diveLog)
        {
            DiveLogHeader diveLogHeader = diveLog.DiveLogHeader;
            // Two bytes, high first: 0x00 and 0x2A give dive 42.
            diveLogHeader.DiveNumber = Convert.ToInt32(logData[offset + HEADER_DIVE_NUMBER_OFFSET_1ST_BYTE] << 8 |
                                       logData[offset + HEADER_DIVE_NUMBER_OFFSET_2ND_BYTE]);

            diveLogHeader.GradientFactorLow = logData[offset + HEADER_GRADIENT_FACTOR_LOW_OFFSET];
            diveLogHeader.GradientFactorHigh = logData[offset + HEADER_GRADIENT_FACTOR_HIGH_OFFSET];
            diveLogHeader.SurfaceTime = Convert.ToInt32(
                logData[offset + HEADER_SURFACE_TIME_OFFSET_1ST_BYTE] << 8 |
                logData[offset + HEADER_SURFACE_TIME_OFFSET_2ND_BYTE]);

            // DepthUnitSystem is read here and later copied by parseOpeningRecord4 into
            // DiveSampleUnitSystem and passed to parseFreeDiveSample as its temperature unit
            // source, so this record has to precede both.
            diveLogHeader.DepthUnitSystem = logData[offset + HEADER_UNIT_SYSTEM_OFFSET];
            // The voltage byte is in tenths of a volt, so 37 gives 3.7.
            diveLogHeader.InternalBatteryVoltage = logData[offset + HEADER_INTERNAL_BATTERY_VOLTAGE_OFFSET] * 0.1f;
            diveLogHeader.CnsPercent = Convert.ToInt32(logData[offset + HEADER_CNS_PERCENT_OFFSET_1ST_BYTE] << 8 |
                                       logData[offset + HEADER_CNS_PERCENT_OFFSET_2ND_BYTE]);

            // Each byte is widened to uint before shifting, so a first byte of 0x80 or more lands
            // in the top bits without passing through a negative int.
            diveLogHeader.Timestamp = ((uint)logData[offset + HEADER_TIME_STAMP_OFFSET_1ST_BYTE] << 24 |
                                      (uint)logData[offset + HEADER_TIME_STAMP_OFFSET_2ND_BYTE] << 16 |
                                      (uint)logData[offset + HEADER_TIME_STAMP_OFFSET_3RD_BYTE] << 8 |
                                      logData[offset + HEADER_TIME_STAMP_OFFSET_4TH_BYTE]);

            // Bits 0, 1 and 2 of the status byte give sensors 1, 2 and 3; a byte of 0x05 marks
            // sensors 1 and 3 and clears sensor 2.
            diveLogHeader.O2Sensor1Status = Convert.ToBoolean(
                logData[offset + HEADER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_1_MASK);

            diveLogHeader.O2Sensor2Status = Convert.ToBoolean(
                logData[offset + HEADER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_2_MASK);

            diveLogHeader.O2Sensor3Status = Convert.ToBoolean(
                logData[offset + HEADER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_3_MASK);

            // Setpoints are stored in hundredths, so a byte of 130 becomes 1.30.
            diveLogHeader.LowPPO2Setpoint =
                logData[offset + HEADER_LOW_PPO2_SET_POINT_OFFSET] / 100f;

            diveLogHeader.HighPPO2Setpoint =
                logData[offset + HEADER_HIGH_PPO2_SET_POINT_OFFSET] / 100f;

            diveLogHeader.FirmwareVersion = logData[offset + HEADER_FIRMWARE_VERSION_OFFSET];
            diveLog.FinalLog.SoftwareVersion = (int)diveLogHeader.FirmwareVersion;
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
            // Only two helium percentages fit in this record; parseOpeningRecord1 reads the other
            // eight.
            diveLogHeader.OcGas0HePercent = logData[offset + HEADER_OC_GAS_0_HEPERCENT_OFFSET];
            diveLogHeader.OcGas1HePercent = logData[offset + HEADER_OC_GAS_1_HEPERCENT_OFFSET];

            diveLog.DiveLogHeader = diveLogHeader;
            return diveLog;
        }

        /// <summary>
        /// Fills the remaining gas helium values, gas switch settings, sensor mode, surface
        /// pressure, serial number and dive auto-increment value from the second opening record.
        /// </summary>
        private DiveLog parseOpeningRecord1(byte[] logData, uint offset, DiveLog diveLog)
        {
            diveLog.DiveLogHeader.OcGas2HePercent = logData[offset + HEADER_OC_GAS_2_HEPERCENT_OFFSET];
            diveLog.DiveLogHeader.OcGas3HePercent = logData[offset + HEADER_OC_GAS_3_HEPERCENT_OFFSET];
            diveLog.DiveLogHeader.OcGas4HePercent = logData[offset + HEADER_OC_GAS_4_HEPERCENT_OFFSET];
            diveLog.DiveLogHeader.CcGas0HePercent = logData[offset + HEADER_CC_GAS_0_HEPERCENT_OFFSET];
            diveLog.DiveLogHeader.CcGas1HePercent = logData[offset + HEADER_CC_GAS_1_HEPERCENT_OFFSET];
            diveLog.DiveLogHeader.CcGas2HePercent = logData[offset + HEADER_CC_GAS_2_HEPERCENT_OFFSET];
            diveLog.DiveLogHeader.CcGas3HePercent = logData[offset + HEADER_CC_GAS_3_HEPERCENT_OFFSET];
            diveLog.DiveLogHeader.CcGas4HePercent = logData[offset + HEADER_CC_GAS_4_HEPERCENT_OFFSET];
            diveLog.DiveLogHeader.SwitchUpSetting = logData[offset + HEADER_SWITCH_UP_SETTING_OFFSET];
            diveLog.DiveLogHeader.SwitchUpDepth = logData[offset + HEADER_SWITCH_UP_DEPTH_OFFSET];
            diveLog.DiveLogHeader.SwitchDownSetting = logData[offset + HEADER_SWITCH_DOWN_SETTING_OFFSET];
            diveLog.DiveLogHeader.SwitchDownDepth = logData[offset + HEADER_SWITCH_DOWN_DEPTH_OFFSET];
            diveLog.DiveLogHeader.O2SensorMode = logData[offset + HEADER_O2_SENSOR_MODE_OFFSET];
            // Two bytes, high first: 0x03 and 0xF5 give 1013.
            diveLog.DiveLogHeader.SurfacePressure = Convert.ToInt32(
                                                        logData[offset + HEADER_SURFACE_PRESSURE_1ST_BYTE_OFFSET] << 8 |
                                                        logData[offset + HEADER_SURFACE_PRESSURE_2ND_BYTE_OFFSET]);

            // The four bytes are combined as an int, which is negative when the first byte is 0x80
            // or higher; the cast through uint keeps the unsigned value before widening to long.
            // For bytes 0x80 00 00 01 the int is -2147483647 and the stored serial is 2147483649.
            diveLog.DiveLogHeader.ComputerSerialNumber = (long)(uint)(logData[offset + HEADER_SERIAL_NUMBER_1ST_BYTE_OFFSET] << 24 |
                logData[offset + HEADER_SERIAL_NUMBER_2ND_BYTE_OFFSET] << 16 |
                logData[offset + HEADER_SERIAL_NUMBER_3RD_BYTE_OFFSET] << 8 |
                logData[offset + HEADER_SERIAL_NUMBER_4TH_BYTE_OFFSET]);

            diveLog.DiveLogHeader.DiveAutoIncValue = Convert.ToInt32(
                                                         logData[offset + DIVE_AUTO_INC_VALUE_1ST_BYTE_OFFSET] << 8 |
                                                         logData[offset + DIVE_AUTO_INC_VALUE_2ND_BYTE_OFFSET]);

            return diveLog;
        }

        /// <summary>
        /// Reads error flag and acknowledgement groups and deco settings from the third opening
        /// record. Each list is created anew before bytes are appended, so a second copy of this
        /// record replaces the lists instead of extending them.
        /// </summary>
        private DiveLog parseOpeningRecord2(byte[] logData, uint offset, DiveLog diveLog)
        {
            diveLog.DiveLogHeader.ErrorFlags0 = new List<bool>();
            // getErrorCodes is called once per byte and its results are appended in byte order, so
            // the list holds the first byte's entries, then the second's, and so on through the
            // fourth.
            diveLog.DiveLogHeader.ErrorFlags0.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_FLAGS_0_1ST_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorFlags0.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_FLAGS_0_2ND_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorFlags0.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_FLAGS_0_3RD_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorFlags0.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_FLAGS_0_4TH_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorFlags1 = new List<bool>();
            diveLog.DiveLogHeader.ErrorFlags1.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_FLAGS_1_1ST_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorFlags1.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_FLAGS_1_2ND_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorFlags1.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_FLAGS_1_3RD_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorFlags1.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_FLAGS_1_4TH_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorAcks0 = new List<bool>();
            diveLog.DiveLogHeader.ErrorAcks0.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_ACKS_0_1ST_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorAcks0.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_ACKS_0_2ND_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorAcks0.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_ACKS_0_3RD_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorAcks0.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_ACKS_0_4TH_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorAcks1 = new List<bool>();
            diveLog.DiveLogHeader.ErrorAcks1.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_ACKS_1_1ST_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorAcks1.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_ACKS_1_2ND_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorAcks1.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_ACKS_1_3RD_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorAcks1.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_ACKS_1_4TH_BYTE_OFFSET));

            // DecoModel is read here and later passed to parseDiveSample, where it decides how
            // sample bytes 24 and 25 are read.
            diveLog.DiveLogHeader.ProductVersion = logData[offset + PRODUCT_VERSION_OFFSET];
            diveLog.DiveLogHeader.DecoModel = logData[offset + HEADER_DECO_MODEL];
            diveLog.DiveLogHeader.VpmbConservatism = logData[offset + HEADER_VPMB_CONSERVATISM];
            // Flags stored as whole bytes count as true for any nonzero value.
            diveLog.DiveLogHeader.SolenoidDepthCompensation = logData[offset + HEADER_SOLENOID_DEPTH_COMPENSATION] != 0;
            // PPO2 limits are in hundredths: 160 gives 1.60.
            diveLog.DiveLogHeader.OcMinimumPPO2 = logData[offset + HEADER_OCSC_MINIMUM_PPO2] / 100f;
            diveLog.DiveLogHeader.OcMaximumPPO2 = logData[offset + HEADER_OCSC_MAXIMUM_PPO2] / 100f;
            diveLog.DiveLogHeader.OcDecoPPO2 = logData[offset + HEADER_OCSC_DECO_PPO2] / 100f;
            diveLog.DiveLogHeader.CcMinimumPPO2 = logData[offset + HEADER_CC_MINIMUM_PPO2] / 100f;
            diveLog.DiveLogHeader.CcMaximumPPO2 = logData[offset + HEADER_CC_MAXIMUM_PPO2] / 100f;
            diveLog.DiveLogHeader.SensorDisplay = logData[offset + HEADER_SENSOR_DISPLAY];
            diveLog.DiveLogHeader.DecoViolatedDisplayed = logData[offset + HEADER_DECO_VIOLATED_MESSAGE] != 0;
            diveLog.DiveLogHeader.LastStopDepth = logData[offset + HEADER_LAST_STOP_DEPTH];
            // Two bytes, high first: 0x00 and 0x3C give 60.
            diveLog.DiveLogHeader.EndDiveDelay = Convert.ToInt32(
                                                     logData[offset + HEADER_END_DIVE_DELAY_1ST_BYTE_OFFSET] << 8 |
                                                     logData[offset + HEADER_END_DIVE_DELAY_2ND_BYTE_OFFSET]);

            diveLog.DiveLogHeader.ClockFormat = logData[offset + HEADER_CLOCK_FORMAT];
            return diveLog;
        }

        /// <summary>
        /// Reads display, salinity, sensor calibration and CO2/temperature monitor settings from
        /// the fourth opening record.
        /// </summary>
        private DiveLog parseOpeningRecord3(byte[] logData, uint offset, DiveLog diveLog)

        {
            diveLog.DiveLogHeader.TitleColor = logData[offset + HEADER_TITLE_COLOUR];
            diveLog.DiveLogHeader.ShowOCOnlyPPO2 = logData[offset + HEADER_SHOW_PPO2_IN_OC_MODE] != 0;
            diveLog.DiveLogHeader.Salinity = Convert.ToInt32(
                                                 logData[offset + HEADER_SALINITY_1ST_BYTE_OFFSET] << 8 |
                                                 logData[offset + HEADER_SALINITY_2ND_BYTE_OFFSET]);

            diveLog.DiveLogHeader.Gfs = logData[offset + HEADER_GFS_VALUE];
            // Calibration status uses the same bit order as the O2 sensor status byte: bit 0 is
            // sensor 1, bit 1 sensor 2 and bit 2 sensor 3.
            diveLog.DiveLogHeader.Sensor1Calibrated = Convert.ToBoolean(
                                                          logData[offset + HEADER_CALIBRATION_STATUS] & 0x01);

            diveLog.DiveLogHeader.Sensor2Calibrated = Convert.ToBoolean(
                                                          logData[offset + HEADER_CALIBRATION_STATUS] & 0x02);

            diveLog.DiveLogHeader.Sensor3Calibrated = Convert.ToBoolean(
                                                          logData[offset + HEADER_CALIBRATION_STATUS] & 0x04);

            // Calibration values are two bytes, high first, stored as read without scaling.
            diveLog.DiveLogHeader.Sensor1CalibrationValue = Convert.ToInt32(
                                                                logData[offset + HEADER_SENSOR_1_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8 |
                                                                logData[offset + HEADER_SENSOR_1_CALIBRATION_VALUE_2ND_BYTE_OFFSET]);

            diveLog.DiveLogHeader.Sensor2CalibrationValue = Convert.ToInt32(
                                                                logData[offset + HEADER_SENSOR_2_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8 |
                                                                logData[offset + HEADER_SENSOR_2_CALIBRATION_VALUE_2ND_BYTE_OFFSET]);

            diveLog.DiveLogHeader.Sensor3CalibrationValue = Convert.ToInt32(
                                                                logData[offset + HEADER_SENSOR_3_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8 |
                                                                logData[offset + HEADER_SENSOR_3_CALIBRATION_VALUE_2ND_BYTE_OFFSET]);

            diveLog.DiveLogHeader.Sensor1ADCOffset = logData[offset + HEADER_SENSOR_1_ADC_OFFSET];
            diveLog.DiveLogHeader.Sensor2ADCOffset = logData[offset + HEADER_SENSOR_2_ADC_OFFSET];
            diveLog.DiveLogHeader.Sensor3ADCOffset = logData[offset + HEADER_SENSOR_3_ADC_OFFSET];
            diveLog.DiveLogHeader.Co2TempEnabled = logData[offset + HEADER_RMS_TEMP_ENABLED];
            diveLog.DiveLogHeader.Co2TempWarmupFlags = logData[offset + HEADER_RMS_WARMUP_FLAGS];
            diveLog.DiveLogHeader.Co2TempReadyFlags = logData[offset + HEADER_RMS_READY_FLAGS];
            diveLog.DiveLogHeader.Co2TempScrubberState = logData[offset + HEADER_RMS_SCRUBBER_STATE];
            // These six minute counts are each two bytes, high byte first, stored without scaling.
            diveLog.DiveLogHeader.Co2TempCurrentRct = Convert.ToInt32(
                                                          logData[offset + HEADER_CURRENT_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8 |
                                                          logData[offset + HEADER_CURRENT_RCT_IN_MINUTES_2ND_BYTE_OFFSET]);

            diveLog.DiveLogHeader.Co2TempCurrentRst = Convert.ToInt32(
                                                          logData[offset + HEADER_CURRENT_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8 |
                                                          logData[offset + HEADER_CURRENT_RST_IN_MINUTES_2ND_BYTE_OFFSET]);

            diveLog.DiveLogHeader.Co2TempMinimumRct = Convert.ToInt32(
                                                          logData[offset + HEADER_MINIMUM_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8 |
                                                          logData[offset + HEADER_MINIMUM_RCT_IN_MINUTES_2ND_BYTE_OFFSET]);

            diveLog.DiveLogHeader.Co2TempMinimumRctDiveMinutes = Convert.ToInt32(
                                                                     logData[offset + HEADER_DIVE_TIME_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8 |
                                                                     logData[offset + HEADER_DIVE_TIME_RCT_IN_MINUTES_2ND_BYTE_OFFSET]);

            diveLog.DiveLogHeader.Co2TempMinimumRst = Convert.ToInt32(
                                                          logData[offset + HEADER_MINIMUM_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8 |
                                                          logData[offset + HEADER_MINIMUM_RST_IN_MINUTES_2ND_BYTE_OFFSET]);

            diveLog.DiveLogHeader.Co2TempMinimumRstDiveMinutes = Convert.ToInt32(
                                                                     logData[offset + HEADER_DIVE_TIME_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8 |
                                                                     logData[offset + HEADER_DIVE_TIME_RST_IN_MINUTES_2ND_BYTE_OFFSET]);
            return diveLog;
        }

        /// <summary>
        /// Reads mode, battery, log version, units, the third error group and AI settings from the
        /// fifth opening record, then derives the sample unit system from Mode and the depth unit
        /// system.
        /// </summary>
        private DiveLog parseOpeningRecord4(byte[] logData, uint offset, DiveLog diveLog)

        {
            diveLog.DiveLogHeader.Mode = logData[offset + HEADER_O2_DECOMPRESSION_MODE];
            diveLog.DiveLogHeader.Co2TempGender = logData[offset + HEADER_REVO_CO2_TEMP_GENDER];
            diveLog.DiveLogHeader.Co2TempWeight = Convert.ToInt32(
                                                      logData[offset + HEADER_CO2_TEMP_WEIGHT_1ST_BYTE_OFFSET] << 8 |
                                                      logData[offset + HEADER_CO2_TEMP_WEIGHT_2ND_BYTE_OFFSET]);

            // Two bytes in hundredths of a volt, rounded to two places: 0x01 and 0x9A give 410, so
            // 4.10.
            diveLog.DiveLogHeader.InternalBatteryVoltage_d100 = ShearwaterUtils.UnitConverter.Round2DecimalPlaces(
                                                                    (logData[offset + HEADER_BATTERY_VOLTAGE_1ST_BYTE_OFFSET]
                                                                     << 8 | logData[offset + HEADER_BATTERY_VOLTAGE_2ND_BYTE_OFFSET]) * 0.01f);

            diveLog.DiveLogHeader.BatteryGuageAvailable = logData[offset + HEADER_BATTERY_GUAGE_AVAILABLE] != 0;
            diveLog.DiveLogHeader.BatteryPercentage = logData[offset + HEADER_BATTERY_PERCENTAGE];
            diveLog.DiveLogHeader.BatteryType = logData[offset + HEADER_BATTERY_TYPE];
            diveLog.DiveLogHeader.BatterySetting = logData[offset + HEADER_BATTERY_TYPE_SETTING];
            diveLog.DiveLogHeader.BatteryWarningLevel = Convert.ToInt32(
                                                            logData[offset + HEADER_BATTERY_WARNING_LEVEL_1ST_BYTE_OFFSET] << 8 |
                                                            logData[offset + HEADER_BATTERY_WARNING_LEVEL_2ND_BYTE_OFFSET]);

            diveLog.DiveLogHeader.BatteryCriticalLevel = Convert.ToInt32(
                                                             logData[offset + HEADER_BATTERY_CRITICAL_LEVEL_1ST_BYTE_OFFSET] << 8 |
                                                             logData[offset + HEADER_BATTERY_CRITICAL_LEVEL_2ND_BYTE_OFFSET]);

            diveLog.DiveLogHeader.HSI_Trim_Location = logData[offset + HEADER_HSI_TRIM_LOCATION_SETTING];
            diveLog.DiveLogHeader.LogVersion = logData[offset + HEADER_LOG_VERSION];
            // The log version is mirrored onto the current FinalLog, which a later final record
            // replaces along with this value.
            diveLog.FinalLog.LogVersion = diveLog.DiveLogHeader.LogVersion;
            diveLog.DiveLogHeader.GasState = Convert.ToInt32(
                                                 logData[offset + HEADER_GAS_STATE_1ST_BYTE_OFFSET] << 8 |
                                                 logData[offset + HEADER_GAS_STATE_2ND_BYTE_OFFSET]);

            diveLog.DiveLogHeader.TempUnitSystem = logData[offset + HEADER_CURRENT_TEMPERATURE_UNITS];
            // Recreated before filling, so a repeated record replaces the group instead of
            // extending it.
            diveLog.DiveLogHeader.ErrorFlags2 = new List<bool>();
            diveLog.DiveLogHeader.ErrorFlags2.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_FLAGS_2_1ST_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorFlags2.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_FLAGS_2_2ND_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorFlags2.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_FLAGS_2_3RD_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorFlags2.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_FLAGS_2_4TH_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorAcks2 = new List<bool>();
            diveLog.DiveLogHeader.ErrorAcks2.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_ACKS_2_1ST_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorAcks2.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_ACKS_2_2ND_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorAcks2.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_ACKS_2_3RD_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorAcks2.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + HEADER_ERROR_ACKS_2_4TH_BYTE_OFFSET));

            // AI_Mode is passed to parseDiveSample and ParseSampleExtension for each sample and
            // extension record that follows.
            diveLog.DiveLogHeader.AI_Mode = logData[offset + HEADER_AI_MODE];
            diveLog.DiveLogHeader.GTR_Mode = logData[offset + HEADER_GTR_MODE];
            diveLog.DiveLogHeader.AI_Unit = logData[offset + HEADER_AI_UNIT];
            diveLog.DiveLogHeader.Oem = logData[offset + HEADER_OEM];
            // DiveSampleUnitSystem is 2 when Mode is 7 and otherwise copies DepthUnitSystem from
            // opening record 0, so record 0 must already have been parsed for the copied value to
            // come from this log.
            diveLog.DiveLogHeader.DiveSampleUnitSystem = diveLog.DiveLogHeader.Mode == 7 ? 2 : diveLog.DiveLogHeader.DepthUnitSystem;

            return diveLog;
        }

        /// <summary>
        /// Reads the first two air-integration tank settings, the sample rate, time zone, daylight
        /// saving flag and language from the sixth opening record.
        /// </summary>
        private DiveLog parseOpeningRecord5(byte[] logData, uint offset, DiveLog diveLog)

        {
            // Serial bytes become two-digit uppercase hex joined from the third byte down, so
            // bytes 0x12, 0x34, 0x56 give "563412".
            diveLog.DiveLogHeader.AI_T1_SerialNumber = logData[offset + HEADER_AI_T1_SERIAL_NUMBER_3RD_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                                                       logData[offset + HEADER_AI_T1_SERIAL_NUMBER_2ND_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                                                       logData[offset + HEADER_AI_T1_SERIAL_NUMBER_1ST_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT);

            // Tank size and pressures are two bytes each, high first, stored without scaling.
            diveLog.DiveLogHeader.AI_T1_TankSize = Convert.ToInt32(
                                                       logData[offset + HEADER_AI_T1_TANK_SIZE_1ST_BYTE_OFFSET] << 8 |
                                                       logData[offset + HEADER_AI_T1_TANK_SIZE_2ND_BYTE_OFFSET]);

            diveLog.DiveLogHeader.AI_T1_MaxPressure = Convert.ToInt32(
                                                          logData[offset + HEADER_AI_T1_MAX_PRESSURE_1ST_BYTE_OFFSET] << 8 |
                                                          logData[offset + HEADER_AI_T1_MAX_PRESSURE_2ND_BYTE_OFFSET]);

            diveLog.DiveLogHeader.AI_T1_ReservePressure = Convert.ToInt32(
                                                              logData[offset + HEADER_AI_T1_RESERVE_PRESSURE_1ST_BYTE_OFFSET] << 8 |
                                                              logData[offset + HEADER_AI_T1_RESERVE_PRESSURE_2ND_BYTE_OFFSET]);

            diveLog.DiveLogHeader.AI_T2_SerialNumber = logData[offset + HEADER_AI_T2_SERIAL_NUMBER_3RD_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                                                       logData[offset + HEADER_AI_T2_SERIAL_NUMBER_2ND_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                                                       logData[offset + HEADER_AI_T2_SERIAL_NUMBER_1ST_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT);

            diveLog.DiveLogHeader.AI_T2_TankSize = Convert.ToInt32(
                                                       logData[offset + HEADER_AI_T2_TANK_SIZE_1ST_BYTE_OFFSET] << 8 |
                                                       logData[offset + HEADER_AI_T2_TANK_SIZE_2ND_BYTE_OFFSET]);

            diveLog.DiveLogHeader.AI_T2_MaxPressure = Convert.ToInt32(
                                                          logData[offset + HEADER_AI_T2_MAX_PRESSURE_1ST_BYTE_OFFSET] << 8 |
                                                          logData[offset + HEADER_AI_T2_MAX_PRESSURE_2ND_BYTE_OFFSET]);

            diveLog.DiveLogHeader.AI_T2_ReservePressure = Convert.ToInt32(
                                                              logData[offset + HEADER_AI_T2_RESERVE_PRESSURE_1ST_BYTE_OFFSET] << 8 |
                                                              logData[offset + HEADER_AI_T2_RESERVE_PRESSURE_2ND_BYTE_OFFSET]);


            // SampleRateMs feeds every later sample time in PopulateDiveLogFromByteRecords; a
            // record 5 that appears after samples does not change their times, and samples before
            // it use whatever rate the header held then.
            diveLog.DiveLogHeader.SampleRateMs = Convert.ToInt32(
                                                     logData[offset + SAMPLE_RATE_OFFSET_1ST_BYTE] << 8 |
                                                     logData[offset + SAMPLE_RATE_OFFSET_2ND_BYTE]);

            // Combined as a signed int, so bytes FF FF FF C4 give -60 and 00 00 00 3C give 60.
            diveLog.DiveLogHeader.TimeZoneOffsetInMinutes =
                logData[offset + TIME_ZONE_OFFSET_BYTE_1] << 24 |
                logData[offset + TIME_ZONE_OFFSET_BYTE_2] << 16 |
                logData[offset + TIME_ZONE_OFFSET_BYTE_3] << 8 |
                logData[offset + TIME_ZONE_OFFSET_BYTE_4];

            // Any nonzero byte counts as daylight saving on.
            diveLog.DiveLogHeader.DayLightSavings =
                logData[offset + DAYLIGHT_SAVINGS] > 0;

            diveLog.DiveLogHeader.Language =
                logData[offset + HEADER_LANGUAGE];




            return diveLog;
        }

        /// <summary>
        /// Reads stack and on-time counters, alert settings and the first three tanks' AI settings
        /// from the seventh opening record, using the BLOCK6 positions shared with
        /// parseClosingRecord6.
        /// </summary>
        private DiveLog parseOpeningRecord6(byte[] logData, uint offset, DiveLog diveLog)

        {
            diveLog.DiveLogHeader.TotalStackTimeInSeconds = Convert.ToInt32(
                    logData[offset + TOTAL_STACK_TIME_IN_SECONDS_OFFSET_BYTE_1] << 8 |
                    logData[offset + TOTAL_STACK_TIME_IN_SECONDS_OFFSET_BYTE_2]);

            diveLog.DiveLogHeader.RemainingStackTimeInSeconds = Convert.ToInt32(
                        logData[offset + REMAINING_STACK_TIME_IN_SECONDS_OFFSET_BYTE_1] << 8 |
                        logData[offset + REMAINING_STACK_TIME_IN_SECONDS_OFFSET_BYTE_2]);

            // Enable flags in this record are kept as ints from the raw byte, not converted to
            // booleans.
            diveLog.DiveLogHeader.OCRecSubMode = Convert.ToInt32(logData[offset + OC_REC_SUBMODE_OFFSET]);

            // Four bytes, high first, built as an int, so a first byte of 0x80 or more yields a
            // negative count.
            diveLog.DiveLogHeader.TotalOnTimeInSeconds = Convert.ToInt32(
                        logData[offset + TOTAL_ON_TIME_OFFSET_BYTE_1] << 24 |
                        logData[offset + TOTAL_ON_TIME_OFFSET_BYTE_2] << 16 |
                        logData[offset + TOTAL_ON_TIME_OFFSET_BYTE_3] << 8 |
                        logData[offset + TOTAL_ON_TIME_OFFSET_BYTE_4]);
            diveLog.DiveLogHeader.DepthAlertEnabled = Convert.ToInt32(logData[offset + DEPTH_ALERT_ENABLED_OFFSET]);

            // The depth alert is in tenths: 0x01 and 0x2C give 300, stored as 30.0.
            diveLog.DiveLogHeader.DepthAlertValue =
                Convert.ToInt32(
                    logData[offset + DEPTH_ALERT_VALUE_OFFSET_BYTE_1] << 8 |
                    logData[offset + DEPTH_ALERT_VALUE_OFFSET_BYTE_2]) * 0.1f;

            diveLog.DiveLogHeader.TimeAlertEnabled = Convert.ToInt32(logData[offset + TIME_ALERT_ENABLED_OFFSET]);
            diveLog.DiveLogHeader.TimeAlertValueInMinutes = Convert.ToInt32(
                        logData[offset + TIME_ALERT_VALUE_IN_MINUTES_OFFSET_BYTE_1] << 8 |
                        logData[offset + TIME_ALERT_VALUE_IN_MINUTES_OFFSET_BYTE_2]);

            diveLog.DiveLogHeader.LowNdlAlertEnabled = Convert.ToInt32(logData[offset + LOW_NDL_ENABLED_OFFSET]);
            diveLog.DiveLogHeader.LowNdlAlertValueInMinutes = Convert.ToInt32(
                        logData[offset + LOW_NDL_VALUE_IN_MINUTES_OFFSET_BYTE_1] << 8 |
                        logData[offset + LOW_NDL_VALUE_IN_MINUTES_OFFSET_BYTE_2]);

            // Any nonzero byte means the tank is on.
            diveLog.DiveLogHeader.AI_T1_On = logData[offset + BLOCK6_AI_T1_ON] != 0;

            // The name bytes are located by passing the record start together with the two name
            // byte positions rather than a pre-added address.
            diveLog.DiveLogHeader.AI_T1_Name = ParsingUtil.ParseAsciiToString(
                        logData,
                        offset,
                        BLOCK6_AI_T1_NAME_OFFSET_BYTE_1,
                        BLOCK6_AI_T1_NAME_OFFSET_BYTE_2);

            diveLog.DiveLogHeader.AI_T2_On = logData[offset + BLOCK6_AI_T2_ON] != 0;
            diveLog.DiveLogHeader.AI_T2_Name = ParsingUtil.ParseAsciiToString(
                        logData,
                        offset,
                        BLOCK6_AI_T2_NAME_OFFSET_BYTE_1,
                        BLOCK6_AI_T2_NAME_OFFSET_BYTE_2);

            // Hex from the third byte down, in the same order as tanks 1 and 2.
            diveLog.DiveLogHeader.AI_T3_SerialNumber = logData[offset + BLOCK6_AI_T3_SERIALNUMBER_BYTE_3].ToString(HEXADECIMAL_FORMAT) +
                                                    logData[offset + BLOCK6_AI_T3_SERIALNUMBER_BYTE_2].ToString(HEXADECIMAL_FORMAT) +
                                                    logData[offset + BLOCK6_AI_T3_SERIALNUMBER_BYTE_1].ToString(HEXADECIMAL_FORMAT);

            // ParsingUtil.ParseWord is given the absolute position of the first byte of the pair;
            // only that position is passed.
            diveLog.DiveLogHeader.AI_T3_MaxPressure = (int)ParsingUtil.ParseWord(
                        logData,
                        offset + BLOCK6_AI_T3_RATED_PRESSURE_BYTE_1);

            diveLog.DiveLogHeader.AI_T3_ReservePressure = (int)ParsingUtil.ParseWord(
                        logData,
                        offset + BLOCK6_AI_T3_RESERVE_PRESSURE_BYTE_1);

            return diveLog;
        }

        /// <summary>
        /// Reads tanks 3 and 4, the side-mount switch pressure, the fourth error group and the
        /// extended-sample indicator from the eighth opening record.
        /// </summary>
        private DiveLog parseOpeningRecord7(byte[] logData, uint offset, DiveLog diveLog)

        {
            diveLog.DiveLogHeader.AI_T3_On = logData[offset + BLOCK7_AI_T3_ON] != 0;
            diveLog.DiveLogHeader.AI_T3_Name = ParsingUtil.ParseAsciiToString(
                        logData,
                        offset,
                        BLOCK7_AI_T3_NAME_OFFSET_BYTE_1,
                        BLOCK7_AI_T3_NAME_OFFSET_BYTE_2);

            // Hex from the third byte down, as for the other tanks.
            diveLog.DiveLogHeader.AI_T4_SerialNumber = logData[offset + BLOCK7_AI_T4_SERIALNUMBER_BYTE_3].ToString(HEXADECIMAL_FORMAT) +
                                                logData[offset + BLOCK7_AI_T4_SERIALNUMBER_BYTE_2].ToString(HEXADECIMAL_FORMAT) +
                                                logData[offset + BLOCK7_AI_T4_SERIALNUMBER_BYTE_1].ToString(HEXADECIMAL_FORMAT);

            diveLog.DiveLogHeader.AI_T4_MaxPressure = (int)ParsingUtil.ParseWord(
                        logData,
                        offset + BLOCK7_AI_T4_RATED_PRESSURE_BYTE_1);

            diveLog.DiveLogHeader.AI_T4_ReservePressure = (int)ParsingUtil.ParseWord(
                        logData,
                        offset + BLOCK7_AI_T4_RESERVE_PRESSURE_BYTE_1);

            diveLog.DiveLogHeader.AI_T4_On = logData[offset + BLOCK7_AI_T4_ON] != 0;

            diveLog.DiveLogHeader.AI_T4_Name = ParsingUtil.ParseAsciiToString(
                        logData,
                        offset,
                        BLOCK7_AI_T4_NAME_OFFSET_BYTE_1,
                        BLOCK7_AI_T4_NAME_OFFSET_BYTE_2);

            // Read as one word starting at byte 14, like the tank pressures in this record.
            diveLog.DiveLogHeader.SideMountSwitchPressure = (int)ParsingUtil.ParseWord(
                        logData,
                        offset + BLOCK7_SIDEMOUNT_SWITCH_PRESSURE_BYTE_1);

            diveLog.DiveLogHeader.ErrorFlags3.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + BLOCK7_ERROR_FLAGS3_BYTE_1));

            diveLog.DiveLogHeader.ErrorAcks3.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + BLOCK7_ERROR_ACKS3_BYTE_1));

            // Stored for callers; the main loop does not read it when deciding how to treat
            // type-225 records.
            diveLog.DiveLogHeader.ExtendedDiveSampleIndicator = logData[offset + BLOCK7_EXTENDED_DIVE_SAMPLES_INDICATOR];

            return diveLog;
        }

        /// <summary>
        /// Matched for type 24 so that record is not kept as a raw entry, but it reads nothing and
        /// returns the log unchanged.
        /// </summary>
        private DiveLog parseOpeningRecord8(byte[] logData, uint offset, DiveLog diveLog)

        {
            return diveLog;
        }


        #endregion

        #region Dive Sample Parse

        /// <summary>
        /// Decodes one type-1 sample. time comes from the caller, and the deco model chooses how
        /// bytes 24 and 25 are read. No bytes are read for sensors 2 and 3 here; they get a fixed
        /// word that ParseSampleExtension replaces when a type-225 record follows.
        /// </summary>
        private DiveLogSample parseDiveSample(byte[] logData, uint offset, int time, int headerAiMode, int headerDecoModel)
        {
            var currentDiveSample = new DiveLogSample();
            currentDiveSample.Time = time;
            currentDiveSample.DiveSampleIdentifier = 0;
            // Depth is in tenths: bytes 0x01 and 0x2C give 300, stored as 30.0.
            currentDiveSample.Depth = Convert.ToInt32(
                                          logData[offset + DEPTH_1ST_BYTE_OFFSET] << 8 |
                                          logData[offset + DEPTH_2ND_BYTE_OFFSET]) * 0.1f;

            // Next stop depth is stored as the raw two-byte value and also decides below what byte
            // 10 means.
            currentDiveSample.NextStopDepth = Convert.ToInt32(
                                                  logData[offset + NEXTSTOPDEPTH_1ST_BYTE_OFFSET] << 8 |
                                                  logData[offset + NEXTSTOPDEPTH_2ND_BYTE_OFFSET]);

            // Two bytes, high first, stored without scaling.
            currentDiveSample.TimeToSurface = Convert.ToInt32(
                                                  logData[offset + TIMETOSURFACE_1ST_BYTE_OFFSET] << 8 |
                                                  logData[offset + TIMETOSURFACE_2ND_BYTE_OFFSET]);

            // Hundredths: a byte of 98 gives 0.98.
            currentDiveSample.AveragePPO2 = logData[offset + AVERAGEPPO2_OFFSET] * 0.01f;
            


            currentDiveSample.CurrentGasO2Percent =
                logData[offset + CURRENTGASO2PERCENT_OFFSET];

            currentDiveSample.CurrentGasHePercent =
                logData[offset + CURRENTGASHEPERCENT_OFFSET];

            // Byte 12 packs status bits read by shifting and masking: bit 0 gas switch needed, bit
            // 1 external PPO2, bit 2 setpoint type, bit 3 circuit switch type, bit 4 circuit mode,
            // bit 5 CCR mode and bits 6 and 7 the solenoid count. For 0xC5, binary 11000101, bits
            // 0 and 2 are set and the solenoid count is 3.
            currentDiveSample.GasSwitchNeeded =
                Convert.ToBoolean(
                    (logData[offset + GAS_OFFSET]) & GASSWITCH_MASK);

            currentDiveSample.ExternalPPO2 =
                (int)((logData[offset + GAS_OFFSET] >> 1) & EXTERNALPPO2_MASK);

            currentDiveSample.SetPointType =
                (int)((logData[offset + GAS_OFFSET] >> 2) & SETPOINTTYPE_MASK);

            // The shift of 6 brings bits 6 and 7 to the bottom and the two-bit mask keeps both,
            // giving 0 to 3.
            currentDiveSample.SolenoidFiredCount =
                (int)((logData[offset + GAS_OFFSET] >> 6) & SOLENOIDFIREDCOUNT_MASK);

            currentDiveSample.WaterTemperature =
                logData[offset + WATERTEMPERATURE_OFFSET];

            currentDiveSample.CircuitSwitchType =
                Convert.ToInt32((logData[offset + GAS_OFFSET] >> 3) & CIRCUIT_MASK);

            currentDiveSample.CircuitSwitchType =
                (int)((logData[offset + GAS_OFFSET] >> 3) & CIRCUIT_MASK);

            currentDiveSample.CircuitMode =
                (int)((logData[offset + GAS_OFFSET] >> 4) & CIRCUIT_MASK);

            currentDiveSample.CcrMode =
                (int)((logData[offset + GAS_OFFSET] >> 5) & CIRCUIT_MASK);

            // The sensor readings are single bytes stored as read.
            currentDiveSample.Sensor1Millivolts = logData[offset + SENSOR1MILLIVOLTS_OFFSET];
            currentDiveSample.Sensor2Millivolts = logData[offset + SENSOR2MILLIVOLTS_OFFSET];
            currentDiveSample.Sensor3Millivolts = logData[offset + SENSOR3MILLIVOLTS_OFFSET];

            // With no stop ahead byte 10 is the no-deco limit; with a stop it is the stop time,
            // and the other property is left unset. A next stop depth of 0 with byte 10 at 25
            // gives a limit of 25.
            if (currentDiveSample.NextStopDepth == 0)
            {
                currentDiveSample.CurrentNoDecoLimit = logData[offset + CURRENTNODECOLIMIT_OFFSET];
            }
            else
            {
                currentDiveSample.NextStopTime = logData[offset + CURRENTNODECOLIMIT_OFFSET];
            }

            currentDiveSample.BatteryPercentRemaining = Convert.ToInt32(
                    logData[offset + BATTERY_PERCENT_REMAINING_OFFSET]);

            currentDiveSample.CurrentPPO2SetPoint =
                logData[offset + CURRENTPPO2SETPOINT_OFFSET];
            
            currentDiveSample.CentralNervousSystemPercentage =
                logData[offset + CENTRALNERVOUSSYSTEMPERCENTAGE_OFFSET];

            // Two bytes in hundredths of a volt: 0x01 and 0x9A give 410, stored as 4.10.
            currentDiveSample.BatteryVoltage =
                (logData[offset + BATTERYVOLTAGE_OFFSET_MSB] << 8 |
                 logData[offset + BATTERYVOLTAGE_OFFSET_LSB]) / 100f;

            // Deco model 3 reads bytes 24 and 25 as a safe ascent depth; any other model reads
            // them as ceiling and GF99, so each sample sets only one of these two groups.
            if (headerDecoModel == 3)
            {
                var safeAscentDepthInteger = logData[offset + SAFE_ASCENT_DEPTH_INTEGER];
                var safeAscentDepthFraction = logData[offset + SAFE_ASCENT_DEPTH_FRACTION] / 100f;

                // The whole part minus the hundredths part: bytes 12 and 25 give 12 - 0.25 =
                // 11.75.
                currentDiveSample.SafeAscentDepth = safeAscentDepthInteger - safeAscentDepthFraction;
            }
            else
            {
                currentDiveSample.DecoCeiling = logData[offset + DECOCEILING_OFFSET];
                currentDiveSample.Gf99 = logData[offset + GF99_OFFSET];
            }

            // Two bytes, high first, stored without scaling.
            currentDiveSample.AtPlusFive = Convert.ToInt32(
                                               logData[offset + ATPLUSFIVE_1ST_BYTE_OFFSET] << 8 |
                                               logData[offset + ATPLUSFIVE_2ND_BYTE_OFFSET]);

            currentDiveSample.WAISensorGasTimeRemaining =
                Convert.ToInt32(logData[offset + WAI_GAS_TIME_REMAIN_SENSOR_OFFSET]);

            // Each sensor word is kept raw and also split by the WAI helpers into a battery part
            // and a pressure part.
            int sensor0_data =
                Convert.ToInt32(logData[offset + WAI_SENSOR_0_1ST_BYTE_OFFSET] << 8 |
                                logData[offset + WAI_SENSOR_0_2ND_BYTE_OFFSET]);

            currentDiveSample.sensor0_data = sensor0_data;
            currentDiveSample.WAISensor0Battery = WAIExtractBattery(sensor0_data);
            currentDiveSample.WAISensor0Pressure = WAIExtractPressure(sensor0_data);

            int sensor1_data =
                Convert.ToInt32(logData[offset + WAI_SENSOR_1_1ST_BYTE_OFFSET] << 8 |
                                logData[offset + WAI_SENSOR_1_2ND_BYTE_OFFSET]);
            currentDiveSample.sensor1_data = sensor1_data;
            currentDiveSample.WAISensor1Battery = WAIExtractBattery(sensor1_data);
            currentDiveSample.WAISensor1Pressure = WAIExtractPressure(sensor1_data);

            // This method reads no bytes for sensors 2 and 3, so both are set from this fixed
            // word; ParseSampleExtension overwrites the raw word and both derived parts when a
            // type-225 record follows.
            int sensor2_data = Convert.ToInt32(0xFFEF);
            currentDiveSample.sensor2_data = sensor2_data;
            currentDiveSample.WAISensor2Battery = WAIExtractBattery(sensor2_data);
            currentDiveSample.WAISensor2Pressure = WAIExtractPressure(sensor2_data);

            int sensor3_data = Convert.ToInt32(0xFFEF);
            currentDiveSample.sensor3_data = sensor3_data;
            currentDiveSample.WAISensor3Battery = WAIExtractBattery(sensor3_data);
            currentDiveSample.WAISensor3Pressure = WAIExtractPressure(sensor3_data);

            // Hundredths: bytes 0x04 and 0xD2 give 1234, so a SAC of 12.34.
            int sac_data =
                Convert.ToInt32(logData[offset + RESPIRATORY_MINUTE_VOLUME_1ST_BYTE_OFFSET] << 8 |
                                logData[offset + RESPIRATORY_MINUTE_VOLUME_2ND_BYTE_OFFSET]);
            currentDiveSample.sac_data = sac_data;
            currentDiveSample.SAC = sac_data * 0.01f;

            return currentDiveSample;
        }

        /// <summary>
        /// Keeps the top four bits of the 16-bit word in place without shifting them down, so
        /// 0x3456 gives 0x3000 rather than 3.
        /// </summary>
        private static int WAIExtractBattery(int sensorRangeData)
        {
            return sensorRangeData & 0xF000;
        }

        /// <summary>
        /// Takes the low 12 bits and doubles them: 0x3456 gives 0x456, which is 1110, so 2220.
        /// </summary>
        private static int WAIExtractPressure(int sensorRangeData)
        {
            return (sensorRangeData & 0x0FFF) * 2;
        }

        /// <summary>
        /// Adds sensor 2 and 3 words and two high-pressure values from a type-225 record to a
        /// sample built earlier, then returns that same sample for the caller to store back in the
        /// list's last slot.
        /// </summary>
        private static DiveLogSample ParseSampleExtension(byte[] logData, uint offset, int headerAiMode,
            DiveLogSample diveLogSample)
        {
            // Same split as for sensors 0 and 1 in parseDiveSample, so the derived battery and
            // pressure values stay consistent with the raw word.
            var sensor2data =
                Convert.ToInt32(logData[offset + SAMPLE_EXT_WAI_SENSOR_2_1ST_BYTE_OFFSET] << 8 |
                                logData[offset + SAMPLE_EXT_WAI_SENSOR_2_2ST_BYTE_OFFSET]);

            diveLogSample.sensor2_data = sensor2data;
            diveLogSample.WAISensor2Battery = WAIExtractBattery(sensor2data);
            diveLogSample.WAISensor2Pressure = WAIExtractPressure(sensor2data);

            int sensor3data =
                Convert.ToInt32(logData[offset + SAMPLE_EXT_WAI_SENSOR_3_1ST_BYTE_OFFSET] << 8 |
                                logData[offset + SAMPLE_EXT_WAI_SENSOR_3_2ST_BYTE_OFFSET]);

            diveLogSample.sensor3_data = sensor3data;
            diveLogSample.WAISensor3Battery = WAIExtractBattery(sensor3data);
            diveLogSample.WAISensor3Pressure = WAIExtractPressure(sensor3data);

            // Both pressure helpers double the raw word, as WAIExtractPressure does for the sensor
            // words.
            diveLogSample.HpDilPressure = (int)Pnf14_GetHpDilPressure(logData, offset);
            diveLogSample.HpO2Pressure = (int)Pnf14_GetHpO2Pressure(logData, offset);

            return diveLogSample;
        }

        /// <summary>
        /// Reads the word at byte 5 of the record and doubles it; offset defaults to 0, so the
        /// helper can also be called on data that starts at the record.
        /// </summary>
        private static uint Pnf14_GetHpDilPressure(byte[] dataBytes, uint offset = 0)
        {
            return ParsingUtil.ParseWord(dataBytes, SAMPLE_EXT_HPDIL_1ST_BYTE_OFFSET + offset) * 2;
        }

        /// <summary>
        /// Same as Pnf14_GetHpDilPressure but reading the word at byte 7.
        /// </summary>
        private static uint Pnf14_GetHpO2Pressure(byte[] dataBytes, uint offset = 0)
        {
            return ParsingUtil.ParseWord(dataBytes, SAMPLE_EXT_HPO2_1ST_BYTE_OFFSET + offset) * 2;
        }

        /// <summary>
        /// Unpacks a type-2 record into up to four samples of 8 bytes each. Each slot must begin
        /// with the type byte 2, and the first slot that doesn't ends the loop, so fewer samples
        /// come back. Times step by sampleRate from startingTime, and the last argument is the
        /// header's DepthUnitSystem, which is cast to a length unit and mapped to a temperature
        /// unit.
        /// </summary>
        private IEnumerable<DiveLogSample> parseFreeDiveSample(byte[] logData, uint startingOffset, int startingTime, int sampleRate, int headingTemperatureUnit)
        {
            var output = new List<DiveLogSample>();
            // Each sub-sample takes 8 bytes, so four fit in one 32-byte record, with slots at 0,
            // 8, 16 and 24.
            uint OFFSET_STEP = 8;

            uint offset = startingOffset;

            //this loop is needed because each freedive record can hold up to 4
            //samples.
            for (int i = 0; i < 4; i++)
            {
                //byte byte_0 is the record type.
                if (logData[offset] != (byte)LOG_RECORD_TYPE_FREEDIVE_SAMPLE)
                    break;

                var nextDiveLogSample = new DiveLogSample();

                // With startingTime 8000 and a rate of 1000, slot i is timed at 8000 + i * 1000.
                nextDiveLogSample.Time = startingTime + i * sampleRate;

                // Depth is the two-byte value, high first, taken as is with no scaling applied
                // here.
                nextDiveLogSample.Depth = Convert.ToInt32(
                                          logData[offset + DEPTH_1ST_BYTE_OFFSET] << 8 |
                                          logData[offset + DEPTH_2ND_BYTE_OFFSET]);

                // Bytes 3 and 4 of the slot hold the temperature in tenths of a degree Celsius;
                // 0x00 and 0xDC give 220, that is 22.0.
                int water_temp = Convert.ToInt32(
                                     logData[offset + 3] << 8 |
                                     logData[offset + 4]);

                // The cast to int drops the fraction of the converted temperature, so 71.6 would
                // be stored as 71.
                int converted_temp = (int)ShearwaterUtils.UnitConverter.ConvertTemperature((water_temp / 10.0f),
                    ShearwaterUtils.SettingDefinitions.TemperatureUnits.Celsius,
                    ShearwaterUtils.SettingDefinitions.ToTemperatureUnits((ShearwaterUtils.SettingDefinitions.LengthUnits)headingTemperatureUnit));

                nextDiveLogSample.WaterTemperature = converted_temp;

                // Bytes 5 and 6 are a signed 16-bit rate in tenths: 0xFF and 0xF6 give -10, stored
                // as -1.0.
                nextDiveLogSample.AscentRate = (short)(logData[offset + 5] << 8 | logData[offset + 6]) / 10f;
                // Byte 7 is the battery voltage in tenths: 38 gives 3.8.
                nextDiveLogSample.BatteryVoltage = logData[offset + 7] / 10f;

                output.Add(nextDiveLogSample);

                // Moves to the next 8-byte slot of the same record.
                offset += OFFSET_STEP;
            }

            return output;
        }

        #endregion
        
        #region Dive Log Footer Parse

        /// <summary>
        /// Reads the first closing record into the footer: max depth, dive time, battery, CNS,
        /// timestamp, sensor status, setpoints and gas percentages.
        /// </summary>
        private DiveLog parseClosingRecord0(byte[] logData, uint offset, DiveLog diveLog)
        {

                diveLog.DiveLogFooter.DiveNumber = 0;
            
                // Tenths: 0x01 and 0x2C give 30.0.
                diveLog.DiveLogFooter.MaxDiveDepth =
                    Convert.ToInt32(
                        logData[offset + FOOTER_MAX_DIVE_DEPTH_1ST_BYTE] << 8 |
                        logData[offset + FOOTER_MAX_DIVE_DEPTH_2ND_BYTE]) *
                    0.1f;

                // Dive time is 20 bits: the third byte, plus the second byte times 256, plus the
                // low nibble of the first byte times 65536. Bytes 0x00, 0x0E, 0x10 give 16 + 14 *
                // 256 = 3600; any high nibble in the first byte is dropped.
                diveLog.DiveLogFooter.DiveTimeInSeconds = (int)Convert.ToInt32(
                            logData[offset + FOOTER_DIVE_TIME_OFFSET_3RD_BYTE] +
                            (logData[offset + FOOTER_DIVE_TIME_OFFSET_2ND_BYTE] & 0xff) * 256 +
                            (logData[offset + FOOTER_DIVE_TIME_OFFSET_1ST_BYTE] & 0x0F) * 256 * 256);

                // Tenths of a volt, as in the header.
                diveLog.DiveLogFooter.InternalBatteryVoltage =
                    logData[offset + FOOTER_INTERNAL_BATTERY_VOLTAGE_OFFSET] * 0.1f;

                diveLog.DiveLogFooter.CnsPercent = Convert.ToInt32(
                        logData[offset + FOOTER_CNS_PERCENT_OFFSET_1ST_BYTE] << 8 |
                        logData[offset + FOOTER_CNS_PERCENT_OFFSET_2ND_BYTE]);

                // Built as an int and then cast, which keeps the same 32 bits as the header's
                // uint-per-byte build.
                diveLog.DiveLogFooter.Timestamp = (uint)(
                        logData[offset + FOOTER_TIME_STAMP_OFFSET_1ST_BYTE] << 24 |
                        logData[offset + FOOTER_TIME_STAMP_OFFSET_2ND_BYTE] << 16 |
                        logData[offset + FOOTER_TIME_STAMP_OFFSET_3RD_BYTE] << 8 |
                        logData[offset + FOOTER_TIME_STAMP_OFFSET_4TH_BYTE]);

                // Same bit order as the header: bits 0 to 2 for sensors 1 to 3.
                diveLog.DiveLogFooter.O2Sensor1Status = Convert.ToBoolean(
                        logData[offset + FOOTER_O2_SENSOR_STATUS_OFFSET] & 0x01);

                diveLog.DiveLogFooter.O2Sensor2Status = Convert.ToBoolean(
                        logData[offset + FOOTER_O2_SENSOR_STATUS_OFFSET] & 0x02);

                diveLog.DiveLogFooter.O2Sensor3Status = Convert.ToBoolean(
                        logData[offset + FOOTER_O2_SENSOR_STATUS_OFFSET] & 0x04);

                // Hundredths: 70 gives 0.70.
                diveLog.DiveLogFooter.LowPPO2Setpoint = (logData[offset + FOOTER_LOW_PPO2_SET_POINT_OFFSET] / 100f);

                diveLog.DiveLogFooter.HighPPO2Setpoint =
                    (logData[offset + FOOTER_HIGH_PPO2_SET_POINT_OFFSET] / 100f);

                diveLog.DiveLogFooter.FirmwareVersion = "";

                diveLog.DiveLogFooter.OcGas0O2Percent = logData[offset + FOOTER_OC_GAS_0_O2PERCENT_OFFSET];
                diveLog.DiveLogFooter.OcGas1O2Percent = logData[offset + FOOTER_OC_GAS_1_O2PERCENT_OFFSET];
                diveLog.DiveLogFooter.OcGas2O2Percent = logData[offset + FOOTER_OC_GAS_2_O2PERCENT_OFFSET];
                diveLog.DiveLogFooter.OcGas3O2Percent = logData[offset + FOOTER_OC_GAS_3_O2PERCENT_OFFSET];
                diveLog.DiveLogFooter.OcGas4O2Percent = logData[offset + FOOTER_OC_GAS_4_O2PERCENT_OFFSET];
                diveLog.DiveLogFooter.CcGas0O2Percent = logData[offset + FOOTER_CC_GAS_0_O2PERCENT_OFFSET];
                diveLog.DiveLogFooter.CcGas1O2Percent = logData[offset + FOOTER_CC_GAS_1_O2PERCENT_OFFSET];
                diveLog.DiveLogFooter.CcGas2O2Percent = logData[offset + FOOTER_CC_GAS_2_O2PERCENT_OFFSET];
                diveLog.DiveLogFooter.CcGas3O2Percent = logData[offset + FOOTER_CC_GAS_3_O2PERCENT_OFFSET];
                diveLog.DiveLogFooter.CcGas4O2Percent = logData[offset + FOOTER_CC_GAS_4_O2PERCENT_OFFSET];
                diveLog.DiveLogFooter.OcGas0HePercent = logData[offset + FOOTER_OC_GAS_0_HEPERCENT_OFFSET];
                diveLog.DiveLogFooter.OcGas1HePercent = logData[offset + FOOTER_OC_GAS_1_HEPERCENT_OFFSET];

            return diveLog;
        }

        /// <summary>
        /// Reads the remaining helium values, gas switch settings, gradient factors, surface
        /// pressure and descent and ascent rates from the second closing record. The footer takes
        /// its gradient factors from this record, while the header takes them from opening record
        /// 0.
        /// </summary>
        private DiveLog parseClosingRecord1(byte[] logData, uint offset, DiveLog diveLog)

        {
            diveLog.DiveLogFooter.OcGas2HePercent = logData[offset + FOOTER_OC_GAS_2_HEPERCENT_OFFSET];
            diveLog.DiveLogFooter.OcGas3HePercent = logData[offset + FOOTER_OC_GAS_3_HEPERCENT_OFFSET];
            diveLog.DiveLogFooter.OcGas4HePercent = logData[offset + FOOTER_OC_GAS_4_HEPERCENT_OFFSET];
            diveLog.DiveLogFooter.CcGas0HePercent = logData[offset + FOOTER_CC_GAS_0_HEPERCENT_OFFSET];
            diveLog.DiveLogFooter.CcGas1HePercent = logData[offset + FOOTER_CC_GAS_1_HEPERCENT_OFFSET];
            diveLog.DiveLogFooter.CcGas2HePercent = logData[offset + FOOTER_CC_GAS_2_HEPERCENT_OFFSET];
            diveLog.DiveLogFooter.CcGas3HePercent = logData[offset + FOOTER_CC_GAS_3_HEPERCENT_OFFSET];
            diveLog.DiveLogFooter.CcGas4HePercent = logData[offset + FOOTER_CC_GAS_4_HEPERCENT_OFFSET];
            diveLog.DiveLogFooter.SwitchUpSetting = logData[offset + FOOTER_SWITCH_UP_SETTING_OFFSET];
            diveLog.DiveLogFooter.SwitchUpDepth = logData[offset + FOOTER_SWITCH_UP_DEPTH_OFFSET];
            diveLog.DiveLogFooter.SwitchDownSetting = logData[offset + FOOTER_SWITCH_DOWN_SETTING_OFFSET];
            diveLog.DiveLogFooter.SwitchDownDepth = logData[offset + FOOTER_SWITCH_DOWN_DEPTH_OFFSET];
            diveLog.DiveLogFooter.O2SensorMode = logData[offset + FOOTER_O2_SENSOR_MODE_OFFSET];
            diveLog.DiveLogFooter.GradientFactorLow = logData[offset + FOOTER_GRADIENT_FACTOR_LOW];
            diveLog.DiveLogFooter.GradientFactorHigh = logData[offset + FOOTER_GRADIENT_FACTOR_HIGH];

            // Two bytes, high first, stored without scaling.
            diveLog.DiveLogFooter.SurfacePressure = Convert.ToInt32(
                        logData[offset + FOOTER_SURFACE_PRESSURE_1ST_BYTE_OFFSET] << 8 |
                        logData[offset + FOOTER_SURFACE_PRESSURE_2ND_BYTE_OFFSET]);

            // Each rate is cast to Int16 before float, so the high bit acts as a sign: 0xFF, 0x38
            // gives -200, and 0x00, 0xC8 gives 200.
            diveLog.DiveLogFooter.MaxDescentMbarPerMinute = (float)(Int16)(
                                                                logData[offset + FOOTER_MAX_DESCENT_RATE_BYTE_1] << 8 |
                                                                logData[offset + FOOTER_MAX_DESCENT_RATE_BYTE_2]);

            diveLog.DiveLogFooter.AverageDescentMbarPerMinute = (float)(Int16)(
                        logData[offset + FOOTER_AVG_DESCENT_RATE_BYTE_1] << 8 |
                        logData[offset + FOOTER_AVG_DESCENT_RATE_BYTE_2]);

            diveLog.DiveLogFooter.MaxAscentMbarPerMinute = (float)(Int16)(
                        logData[offset + FOOTER_MAX_ASCENT_RATE_BYTE_1] << 8 |
                        logData[offset + FOOTER_MAX_ASCENT_RATE_BYTE_2]);

            diveLog.DiveLogFooter.AverageAscentMbarPerMinute = (float)(Int16)(
                        logData[offset + FOOTER_AVG_ASCENT_RATE_BYTE_1] << 8 |
                        logData[offset + FOOTER_AVG_ASCENT_RATE_BYTE_2]);

            return diveLog;
        }

        /// <summary>
        /// Reads error flags, acknowledgements and deco and PPO2 settings from the third closing
        /// record. Each list is recreated first, so a repeated record replaces its lists.
        /// </summary>
        private DiveLog parseClosingRecord2(byte[] logData, uint offset, DiveLog diveLog)

        {
            diveLog.DiveLogFooter.ErrorFlags0 = new List<bool>();
            // One getErrorCodes call per byte, appended in byte order.
            diveLog.DiveLogFooter.ErrorFlags0.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_FLAGS_0_1ST_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorFlags0.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_FLAGS_0_2ND_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorFlags0.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_FLAGS_0_3RD_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorFlags0.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_FLAGS_0_4TH_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorFlags1 = new List<bool>();
            diveLog.DiveLogFooter.ErrorFlags1.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_FLAGS_1_1ST_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorFlags1.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_FLAGS_1_2ND_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorFlags1.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_FLAGS_1_3RD_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorFlags1.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_FLAGS_1_4TH_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorAcks0 = new List<bool>();
            diveLog.DiveLogFooter.ErrorAcks0.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_ACKS_0_1ST_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorAcks0.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_ACKS_0_2ND_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorAcks0.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_ACKS_0_3RD_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorAcks0.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_ACKS_0_4TH_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorAcks1 = new List<bool>();
            diveLog.DiveLogFooter.ErrorAcks1.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_ACKS_1_1ST_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorAcks1.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_ACKS_1_2ND_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorAcks1.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_ACKS_1_3RD_BYTE_OFFSET));
            
            diveLog.DiveLogFooter.ErrorAcks1.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_ACKS_1_4TH_BYTE_OFFSET));

            // Read from byte 18, the same position as the header's deco model.
            diveLog.DiveLogFooter.DecoModel = logData[offset + FOOTER_DECO_MODEL];

            diveLog.DiveLogFooter.VpmbConservatism = 0;
            
                // Any nonzero byte means true.
                diveLog.DiveLogFooter.SolenoidDepthCompensation = logData[
                                                                  offset +
                                                                  FOOTER_SOLENOID_DEPTH_COMPENSATION] != 0;

                // Hundredths: 140 gives 1.40.
                diveLog.DiveLogFooter.OcMinimumPPO2 =
                    logData[offset + FOOTER_OCSC_MINIMUM_PPO2] / 100f;

                diveLog.DiveLogFooter.OcMaximumPPO2 =
                    logData[offset + FOOTER_OCSC_MAXIMUM_PPO2] / 100f;

                diveLog.DiveLogFooter.OcDecoPPO2 = logData[offset + FOOTER_OCSC_DECO_PPO2] / 100f;
                diveLog.DiveLogFooter.CcMinimumPPO2 = logData[offset + FOOTER_CC_MINIMUM_PPO2] / 100f;
                diveLog.DiveLogFooter.CcMaximumPPO2 = logData[offset + FOOTER_CC_MAXIMUM_PPO2] / 100f;
                diveLog.DiveLogFooter.SensorDisplay = logData[offset + FOOTER_SENSOR_DISPLAY];
                diveLog.DiveLogFooter.DecoViolatedDisplayed = logData[offset + FOOTER_DECO_VIOLATED_MESSAGE] != 0;
                diveLog.DiveLogFooter.LastStopDepth = logData[offset + FOOTER_LAST_STOP_DEPTH];

                // Two bytes, high first: 0x00 and 0x3C give 60.
                diveLog.DiveLogFooter.EndDiveDelay = Convert.ToInt32(
                                                         logData[offset + FOOTER_END_DIVE_DELAY_1ST_BYTE_OFFSET] << 8 |
                                                         logData[offset + FOOTER_END_DIVE_DELAY_2ND_BYTE_OFFSET]);

                diveLog.DiveLogFooter.ClockFormat = logData[offset + FOOTER_CLOCK_FORMAT];
                return diveLog;
        }

        /// <summary>
        /// Reads display, salinity, calibration and CO2/temperature monitor values from the fourth
        /// closing record, at the same positions parseOpeningRecord3 uses.
        /// </summary>
        private DiveLog parseClosingRecord3(byte[] logData, uint offset, DiveLog diveLog)
        {
            diveLog.DiveLogFooter.TitleColor = logData[offset + FOOTER_TITLE_COLOUR];
            diveLog.DiveLogFooter.ShowOCOnlyPPO2 = logData[offset + FOOTER_SHOW_PPO2_IN_OC_MODE] != 0;

            diveLog.DiveLogFooter.Salinity = Convert.ToInt32(logData[offset + FOOTER_SALINITY_1ST_BYTE_OFFSET] << 8 |
                                                             logData[offset + FOOTER_SALINITY_2ND_BYTE_OFFSET]);

            diveLog.DiveLogFooter.Gfs = logData[offset + FOOTER_GFS_VALUE];

            // Bits 0 to 2 of the calibration status give sensors 1 to 3.
            diveLog.DiveLogFooter.Sensor1Calibrated = Convert.ToBoolean(
                    logData[offset + FOOTER_CALIBRATION_STATUS] & 0x01);

            diveLog.DiveLogFooter.Sensor2Calibrated = Convert.ToBoolean(
                    logData[offset + FOOTER_CALIBRATION_STATUS] & 0x02);

            diveLog.DiveLogFooter.Sensor3Calibrated = Convert.ToBoolean(
                    logData[offset + FOOTER_CALIBRATION_STATUS] & 0x04);

            diveLog.DiveLogFooter.Sensor1CalibrationValue = Convert.ToInt32(
                        logData[offset + FOOTER_SENSOR_1_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8 |
                        logData[offset + FOOTER_SENSOR_1_CALIBRATION_VALUE_2ND_BYTE_OFFSET]);

            diveLog.DiveLogFooter.Sensor2CalibrationValue = Convert.ToInt32(
                        logData[offset + FOOTER_SENSOR_2_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8 |
                        logData[offset + FOOTER_SENSOR_2_CALIBRATION_VALUE_2ND_BYTE_OFFSET]);

            diveLog.DiveLogFooter.Sensor3CalibrationValue = Convert.ToInt32(
                        logData[offset + FOOTER_SENSOR_3_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8 |
                        logData[offset + FOOTER_SENSOR_3_CALIBRATION_VALUE_2ND_BYTE_OFFSET]);

            diveLog.DiveLogFooter.Sensor1ADCOffset = logData[offset + FOOTER_SENSOR_1_ADC_OFFSET];
            diveLog.DiveLogFooter.Sensor2ADCOffset = logData[offset + FOOTER_SENSOR_2_ADC_OFFSET];
            diveLog.DiveLogFooter.Sensor3ADCOffset = logData[offset + FOOTER_SENSOR_3_ADC_OFFSET];
            diveLog.DiveLogFooter.Co2TempEnabled = logData[offset + FOOTER_RMS_TEMP_ENABLED];
            diveLog.DiveLogFooter.Co2TempWarmupFlags = logData[offset + FOOTER_RMS_WARMUP_FLAGS];
            diveLog.DiveLogFooter.Co2TempReadyFlags = logData[offset + FOOTER_RMS_READY_FLAGS];
            diveLog.DiveLogFooter.Co2TempScrubberState = logData[offset + FOOTER_RMS_SCRUBBER_STATE];

            // These six minute counts are two bytes each, high first, stored without scaling.
            diveLog.DiveLogFooter.Co2TempCurrentRct = Convert.ToInt32(logData[offset + FOOTER_CURRENT_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8 |
                                                           logData[offset + FOOTER_CURRENT_RCT_IN_MINUTES_2ND_BYTE_OFFSET]);

            diveLog.DiveLogFooter.Co2TempCurrentRst = Convert.ToInt32(logData[offset + FOOTER_CURRENT_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8 |
                                                            logData[offset + FOOTER_CURRENT_RST_IN_MINUTES_2ND_BYTE_OFFSET]);

            diveLog.DiveLogFooter.Co2TempMinimumRct = Convert.ToInt32(logData[offset + FOOTER_MINIMUM_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8 |
                                                            logData[offset + FOOTER_MINIMUM_RCT_IN_MINUTES_2ND_BYTE_OFFSET]);

            diveLog.DiveLogFooter.Co2TempMinimumRctDiveMinutes = Convert.ToInt32(logData[offset + FOOTER_DIVE_TIME_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8 |
                                                                      logData[offset + FOOTER_DIVE_TIME_RCT_IN_MINUTES_2ND_BYTE_OFFSET]);

            diveLog.DiveLogFooter.Co2TempMinimumRst = Convert.ToInt32(logData[offset + FOOTER_MINIMUM_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8 |
                                                            logData[offset + FOOTER_MINIMUM_RST_IN_MINUTES_2ND_BYTE_OFFSET]);

            diveLog.DiveLogFooter.Co2TempMinimumRstDiveMinutes = Convert.ToInt32(logData[offset + FOOTER_DIVE_TIME_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8 |
                                                                      logData[offset + FOOTER_DIVE_TIME_RST_IN_MINUTES_2ND_BYTE_OFFSET]);
            return diveLog;
        }

        /// <summary>
        /// Reads mode, battery, log version, units, the third error group and AI settings from the
        /// fifth closing record. Unlike parseOpeningRecord4 it derives no sample unit system and
        /// leaves FinalLog alone.
        /// </summary>
        private DiveLog parseClosingRecord4(byte[] logData, uint offset, DiveLog diveLog)
        {
            diveLog.DiveLogFooter.Mode = logData[offset + FOOTER_O2_DECOMPRESSION_MODE];
            diveLog.DiveLogFooter.Co2TempGender = logData[offset + FOOTER_REVO_CO2_TEMP_GENDER];
            diveLog.DiveLogFooter.Co2TempWeight = Convert.ToInt32(logData[offset + FOOTER_CO2_TEMP_WEIGHT_1ST_BYTE_OFFSET] << 8 |
                                                       logData[offset + FOOTER_CO2_TEMP_WEIGHT_2ND_BYTE_OFFSET]);
            
            // Hundredths rounded to two places: 410 gives 4.10.
            diveLog.DiveLogFooter.InternalBatteryVoltage_d100 =
                ShearwaterUtils.UnitConverter.Round2DecimalPlaces(
                    (logData[offset + FOOTER_BATTERY_VOLTAGE_1ST_BYTE_OFFSET] << 8 |
                    logData[offset + FOOTER_BATTERY_VOLTAGE_2ND_BYTE_OFFSET]) *
                    0.01f);

            diveLog.DiveLogFooter.BatteryGuageAvailable = logData[offset + FOOTER_BATTERY_GUAGE_AVAILABLE] != 0;
            diveLog.DiveLogFooter.BatteryPercentage = logData[offset + FOOTER_BATTERY_PERCENTAGE];
            diveLog.DiveLogFooter.BatteryType = logData[offset + FOOTER_BATTERY_TYPE];
            diveLog.DiveLogFooter.BatterySetting = logData[offset + FOOTER_BATTERY_TYPE_SETTING];
            diveLog.DiveLogFooter.BatteryWarningLevel = Convert.ToInt32(logData[offset + FOOTER_BATTERY_WARNING_LEVEL_1ST_BYTE_OFFSET] << 8 |
                                                             logData[offset + FOOTER_BATTERY_WARNING_LEVEL_2ND_BYTE_OFFSET]);

            diveLog.DiveLogFooter.BatteryCriticalLevel = Convert.ToInt32(logData[offset + FOOTER_BATTERY_CRITICAL_LEVEL_1ST_BYTE_OFFSET] << 8 |
                                                              logData[offset + FOOTER_BATTERY_CRITICAL_LEVEL_2ND_BYTE_OFFSET]);

            diveLog.DiveLogFooter.HSI_Trim_Location = logData[offset + FOOTER_HSI_TRIM_LOCATION_SETTING];
            diveLog.DiveLogFooter.LogVersion = logData[offset + FOOTER_LOG_VERSION];
            diveLog.DiveLogFooter.GasState = Convert.ToInt32(logData[offset + FOOTER_GAS_STATE_1ST_BYTE_OFFSET] << 8 |
                                                  logData[offset + FOOTER_GAS_STATE_2ND_BYTE_OFFSET]);

            diveLog.DiveLogFooter.TempUnitSystem = logData[offset + FOOTER_CURRENT_TEMPERATURE_UNITS];

            // Recreated before filling, so a repeated record replaces it.
            diveLog.DiveLogFooter.ErrorFlags2 = new List<bool>();
            diveLog.DiveLogFooter.ErrorFlags2.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_FLAGS_2_1ST_BYTE_OFFSET));
            
            diveLog.DiveLogFooter.ErrorFlags2.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_FLAGS_2_2ND_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorFlags2.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_FLAGS_2_3RD_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorFlags2.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_FLAGS_2_4TH_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorAcks2 = new List<bool>();
            diveLog.DiveLogFooter.ErrorAcks2.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_ACKS_2_1ST_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorAcks2.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_ACKS_2_2ND_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorAcks2.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_ACKS_2_3RD_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorAcks2.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + FOOTER_ERROR_ACKS_2_4TH_BYTE_OFFSET));

            diveLog.DiveLogFooter.AI_Mode = logData[offset + FOOTER_AI_MODE];
            diveLog.DiveLogFooter.GTR_Mode = logData[offset + FOOTER_GTR_MODE];
            diveLog.DiveLogFooter.AI_Unit = logData[offset + FOOTER_AI_UNIT];
            diveLog.DiveLogFooter.Oem = logData[offset + FOOTER_UNUSED];

            return diveLog;
        }
        
        /// <summary>
        /// Reads the first two tanks' AI settings, the average SAC and the language byte from the
        /// sixth closing record; the sample rate and time zone positions that parseOpeningRecord5
        /// reads are not read here.
        /// </summary>
        private DiveLog parseClosingRecord5(byte[] logData, uint offset, DiveLog diveLog)

        {
            // Hex from the highest-numbered byte down: 0x12, 0x34, 0x56 give "563412".
            diveLog.DiveLogFooter.AI_T1_SerialNumber = logData[offset + FOOTER_AI_T1_SERIAL_NUMBER_3RD_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                                                     logData[offset + FOOTER_AI_T1_SERIAL_NUMBER_2ND_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                                                     logData[offset + FOOTER_AI_T1_SERIAL_NUMBER_1ST_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT);

            diveLog.DiveLogFooter.AI_T1_TankSize = Convert.ToInt32(
                                                       logData[offset + FOOTER_AI_T1_TANK_SIZE_1ST_BYTE_OFFSET] << 8 |
                                                       logData[offset + FOOTER_AI_T1_TANK_SIZE_2ND_BYTE_OFFSET]);

            diveLog.DiveLogFooter.AI_T1_MaxPressure = Convert.ToInt32(
                                                          logData[offset + FOOTER_AI_T1_MAX_PRESSURE_1ST_BYTE_OFFSET] << 8 |
                                                          logData[offset + FOOTER_AI_T1_MAX_PRESSURE_2ND_BYTE_OFFSET]);

            diveLog.DiveLogFooter.AI_T1_ReservePressure = Convert.ToInt32(
                    logData[offset + FOOTER_AI_T1_RESERVE_PRESSURE_1ST_BYTE_OFFSET] << 8 |
                    logData[offset + FOOTER_AI_T1_RESERVE_PRESSURE_2ND_BYTE_OFFSET]);

            diveLog.DiveLogFooter.AI_T2_SerialNumber = logData[offset + FOOTER_AI_T2_SERIAL_NUMBER_3RD_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                                                     logData[offset + FOOTER_AI_T2_SERIAL_NUMBER_2ND_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                                                     logData[offset + FOOTER_AI_T2_SERIAL_NUMBER_1ST_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT);

            diveLog.DiveLogFooter.AI_T2_TankSize = Convert.ToInt32(
                                                       logData[offset + FOOTER_AI_T2_TANK_SIZE_1ST_BYTE_OFFSET] << 8 |
                                                       logData[offset + FOOTER_AI_T2_TANK_SIZE_2ND_BYTE_OFFSET]);

            diveLog.DiveLogFooter.AI_T2_MaxPressure = Convert.ToInt32(
                                                          logData[offset + FOOTER_AI_T2_MAX_PRESSURE_1ST_BYTE_OFFSET] << 8 |
                                                          logData[offset + FOOTER_AI_T2_MAX_PRESSURE_2ND_BYTE_OFFSET]);

            diveLog.DiveLogFooter.AI_T2_ReservePressure = Convert.ToInt32(
                    logData[offset + FOOTER_AI_T2_RESERVE_PRESSURE_1ST_BYTE_OFFSET] << 8 |
                    logData[offset + FOOTER_AI_T2_RESERVE_PRESSURE_2ND_BYTE_OFFSET]);

            // The word is cast to int before dividing by 100f, so 1234 gives 12.34.
            diveLog.DiveLogFooter.AverageSacPSIPerMin = (int)ParsingUtil.ParseWord(
                                                            logData,
                                                            offset + FOOTER_BLOCK5_AVERAGE_SAC_1ST_BYTE_OFFSET) / 100f;

            // Byte 31, the same position parseOpeningRecord5 reads the language from.
            diveLog.DiveLogFooter.Language = logData[offset + HEADER_LANGUAGE];

            return diveLog;
        }
        
        /// <summary>
        /// Reads stack time, on time, alerts and the first three tanks' AI settings from the
        /// seventh closing record, using the same BLOCK6 positions as parseOpeningRecord6.
        /// </summary>
        private DiveLog parseClosingRecord6(byte[] logData, uint offset, DiveLog diveLog)

        {
            diveLog.DiveLogFooter.TotalStackTimeInSeconds = Convert.ToInt32(
                    logData[offset + FOOTER_TOTAL_STACK_TIME_IN_SECONDS_OFFSET_BYTE_1] << 8 |
                    logData[offset + FOOTER_TOTAL_STACK_TIME_IN_SECONDS_OFFSET_BYTE_2]);

            diveLog.DiveLogFooter.RemainingStackTimeInSeconds = Convert.ToInt32(
                        logData[offset + FOOTER_REMAINING_STACK_TIME_IN_SECONDS_OFFSET_BYTE_1] << 8 |
                        logData[offset + FOOTER_REMAINING_STACK_TIME_IN_SECONDS_OFFSET_BYTE_2]);

            diveLog.DiveLogFooter.OCRecSubMode = Convert.ToInt32(logData[offset + FOOTER_OC_REC_SUBMODE_OFFSET]);

            // Four bytes, high first, built as an int, so a first byte of 0x80 or more gives a
            // negative value.
            diveLog.DiveLogFooter.TotalOnTimeInSeconds = Convert.ToInt32(
                        logData[offset + FOOTER_TOTAL_ON_TIME_OFFSET_BYTE_1] << 24 |
                        logData[offset + FOOTER_TOTAL_ON_TIME_OFFSET_BYTE_2] << 16 |
                        logData[offset + FOOTER_TOTAL_ON_TIME_OFFSET_BYTE_3] << 8 |
                        logData[offset + FOOTER_TOTAL_ON_TIME_OFFSET_BYTE_4]);

            diveLog.DiveLogFooter.DepthAlertEnabled = Convert.ToInt32(logData[offset + FOOTER_DEPTH_ALERT_ENABLED_OFFSET]);

            // Tenths: 300 gives 30.0.
            diveLog.DiveLogFooter.DepthAlertValue =
                Convert.ToInt32(
                    logData[offset + FOOTER_DEPTH_ALERT_VALUE_OFFSET_BYTE_1] << 8 |
                    logData[offset + FOOTER_DEPTH_ALERT_VALUE_OFFSET_BYTE_2]) * 0.1f;

            diveLog.DiveLogFooter.TimeAlertEnabled = Convert.ToInt32(logData[offset + FOOTER_TIME_ALERT_ENABLED_OFFSET]);
            diveLog.DiveLogFooter.TimeAlertValueInMinutes = Convert.ToInt32(
                        logData[offset + FOOTER_TIME_ALERT_VALUE_IN_MINUTES_OFFSET_BYTE_1] << 8 |
                        logData[offset + FOOTER_TIME_ALERT_VALUE_IN_MINUTES_OFFSET_BYTE_2]);

            diveLog.DiveLogFooter.LowNdlAlertEnabled = Convert.ToInt32(logData[offset + FOOTER_LOW_NDL_ENABLED_OFFSET]);
            diveLog.DiveLogFooter.LowNdlAlertValueInMinutes = Convert.ToInt32(
                        logData[offset + FOOTER_LOW_NDL_VALUE_IN_MINUTES_OFFSET_BYTE_1] << 8 |
                        logData[offset + FOOTER_LOW_NDL_VALUE_IN_MINUTES_OFFSET_BYTE_2]);

            diveLog.DiveLogFooter.AI_T1_On = logData[offset + BLOCK6_AI_T1_ON] != 0;

            diveLog.DiveLogFooter.AI_T1_Name = ParsingUtil.ParseAsciiToString(
                        logData,
                        offset,
                        BLOCK6_AI_T1_NAME_OFFSET_BYTE_1,
                        BLOCK6_AI_T1_NAME_OFFSET_BYTE_2);

            diveLog.DiveLogFooter.AI_T2_On = logData[offset + BLOCK6_AI_T2_ON] != 0;
            diveLog.DiveLogFooter.AI_T2_Name = ParsingUtil.ParseAsciiToString(
                        logData,
                        offset,
                        BLOCK6_AI_T2_NAME_OFFSET_BYTE_1,
                        BLOCK6_AI_T2_NAME_OFFSET_BYTE_2);

            diveLog.DiveLogFooter.AI_T3_SerialNumber = logData[offset + BLOCK6_AI_T3_SERIALNUMBER_BYTE_3].ToString(HEXADECIMAL_FORMAT) +
                                                    logData[offset + BLOCK6_AI_T3_SERIALNUMBER_BYTE_2].ToString(HEXADECIMAL_FORMAT) +
                                                    logData[offset + BLOCK6_AI_T3_SERIALNUMBER_BYTE_1].ToString(HEXADECIMAL_FORMAT);

            diveLog.DiveLogFooter.AI_T3_MaxPressure = (int)ParsingUtil.ParseWord(
                        logData,
                        offset + BLOCK6_AI_T3_RATED_PRESSURE_BYTE_1);

            diveLog.DiveLogFooter.AI_T3_ReservePressure = (int)ParsingUtil.ParseWord(
                        logData,
                        offset + BLOCK6_AI_T3_RESERVE_PRESSURE_BYTE_1);

            return diveLog;
        }
        
        /// <summary>
        /// Reads tanks 3 and 4, the side-mount switch pressure, the fourth error group and the
        /// extended-sample indicator from the eighth closing record, using the BLOCK7 positions
        /// shared with parseOpeningRecord7.
        /// </summary>
        private DiveLog parseClosingRecord7(byte[] logData, uint offset, DiveLog diveLog)

        {
            diveLog.DiveLogFooter.AI_T3_On = logData[offset + BLOCK7_AI_T3_ON] != 0;
            diveLog.DiveLogFooter.AI_T3_Name = ParsingUtil.ParseAsciiToString(
                        logData,
                        offset,
                        BLOCK7_AI_T3_NAME_OFFSET_BYTE_1,
                        BLOCK7_AI_T3_NAME_OFFSET_BYTE_2);

            // Hex from the third byte down, as for the other tanks.
            diveLog.DiveLogFooter.AI_T4_SerialNumber = logData[offset + BLOCK7_AI_T4_SERIALNUMBER_BYTE_3].ToString(HEXADECIMAL_FORMAT) +
                                                    logData[offset + BLOCK7_AI_T4_SERIALNUMBER_BYTE_2].ToString(HEXADECIMAL_FORMAT) +
                                                    logData[offset + BLOCK7_AI_T4_SERIALNUMBER_BYTE_1].ToString(HEXADECIMAL_FORMAT);

            diveLog.DiveLogFooter.AI_T4_MaxPressure = (int)ParsingUtil.ParseWord(
                        logData,
                        offset + BLOCK7_AI_T4_RATED_PRESSURE_BYTE_1);

            diveLog.DiveLogFooter.AI_T4_ReservePressure = (int)ParsingUtil.ParseWord(
                        logData,
                        offset + BLOCK7_AI_T4_RESERVE_PRESSURE_BYTE_1);

            diveLog.DiveLogFooter.AI_T4_On = logData[offset + BLOCK7_AI_T4_ON] != 0;

            diveLog.DiveLogFooter.AI_T4_Name = ParsingUtil.ParseAsciiToString(
                        logData,
                        offset,
                        BLOCK7_AI_T4_NAME_OFFSET_BYTE_1,
                        BLOCK7_AI_T4_NAME_OFFSET_BYTE_2);

            diveLog.DiveLogFooter.SideMountSwitchPressure = (int)ParsingUtil.ParseWord(
                        logData,
                        offset + BLOCK7_SIDEMOUNT_SWITCH_PRESSURE_BYTE_1);

            diveLog.DiveLogFooter.ErrorFlags3.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + BLOCK7_ERROR_FLAGS3_BYTE_1));
            
            diveLog.DiveLogFooter.ErrorAcks3.AddRange(
                CoreParserUtilities.DiveLogByteErrorUtil.getErrorCodes(
                    logData,
                    offset + BLOCK7_ERROR_ACKS3_BYTE_1));


            diveLog.DiveLogFooter.ExtendedDiveSampleIndicator = logData[offset + BLOCK7_EXTENDED_DIVE_SAMPLES_INDICATOR];

            return diveLog;
        }

        #endregion

        #region Final Log

        /// <summary>
        /// Builds a new FinalLog from the 128-byte final record and sets it on the log, so Product
        /// stops being -1 and the software and log versions copied earlier from opening records 0
        /// and 4 are replaced by this record's bytes.
        /// </summary>
        private DiveLog parseFinalLog(byte[] logData, uint offset, DiveLog diveLog)
        {
            FinalLog finalLog = new FinalLog();

            // The serial number is read by ParseSWByteUtil.GetFinalLogSerialNumber from the record
            // start.
            finalLog.ComputerSerialNum = ParseSWByteUtil.GetFinalLogSerialNumber(logData, offset);

            // Three bytes, high first, into a 24-bit value: 0x01, 0x00, 0x20 give 65568.
            finalLog.NextEEPROMAddress =
                Convert.ToUInt32(
                    logData[offset + FINAL_LOG_NEXT_EEPROM_ADDRESS_1] << 16 |
                    logData[offset + FINAL_LOG_NEXT_EEPROM_ADDRESS_2] << 8 |
                    logData[offset + FINAL_LOG_NEXT_EEPROM_ADDRESS_3]);

            finalLog.LogChecksum = logData[offset + FINAL_LOG_CHECKSUM];
            finalLog.SoftwareVersion = logData[offset + FINAL_LOG_SOFTWARE_VERSION];
            finalLog.ComputerModel = logData[offset + FINAL_LOG_COMPUTER_MODEL];
            finalLog.LogVersion = logData[offset + FINAL_LOG_LOG_VERSION];
            finalLog.Product = logData[offset + FINAL_LOG_PRODUCT];

            // Two bytes, high first.
            finalLog.Features = Convert.ToInt32(
                                    logData[offset + FINAL_LOG_FEATURES_1] << 8 |
                                    logData[offset + FINAL_LOG_FEATURES_2]);

            // V15ParseLib.ModelNumberAscii is given the record start and supplies the ASCII model
            // number.
            finalLog.ModelNumberAscii = V15ParseLib.ModelNumberAscii(logData, offset);

            diveLog.FinalLog = finalLog;

            return diveLog;
        }

        #endregion

        #region Other Parse

        /// <summary>
        /// Keeps a record the parser doesn't decode as a sample holding only a copy of its
        /// recordSize bytes; no time or other field is set, which is why the caller counts these
        /// entries separately. Array.Copy throws if fewer than recordSize bytes remain after
        /// offset.
        /// </summary>
        private DiveLogSample parseUnknownRecord(byte[] logData, uint offset, uint recordSize)
        {
            var diveLogSample = new DiveLogSample();
            diveLogSample.RawBytes = new byte[recordSize];
            Array.Copy(logData, offset, diveLogSample.RawBytes, 0, recordSize);
            return diveLogSample;
        }

        #endregion
    }
}
