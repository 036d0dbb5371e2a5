/*
 * Turns a raw dive-computer log buffer into one DiveLog object holding a header, a footer, a
 * final-log summary and a list of timed samples. GetDiveLog walks the buffer in 32-byte slots and
 * switches on the first byte of each slot. Opening records 0 to 5 fill DiveLogHeader, closing
 * records 0 to 5 fill DiveLogFooter, and each dive-sample slot adds one DiveLogSample. A two-byte
 * 0xff 0xfd marker starts a 128-byte final record that replaces FinalLog. Every parse method
 * changes the same DiveLog instance and returns it, so slot order matters: opening record 4 copies
 * a value set by opening record 0, and the final record overwrites values that earlier records
 * copied into FinalLog.
 */
using DiveLogModels;
using System;
using System.Collections.Generic;
using CoreParserUtilities;
using ShearwaterUtils;

namespace DiveLogParser
{
    /// <summary>
    /// Parser for one fixed-slot binary log layout behind the IDiveLogParser interface. It keeps no
    /// state between calls: every field is a constant, and GetDiveLog builds a fresh DiveLog each
    /// time. That means one instance can be reused for many buffers in turn.
    /// </summary>
    public class PetrelNativeLogV7Parser : IDiveLogParser
    {
        /// <summary>
        /// Record identifiers compared against the first byte of each 32-byte slot. GetDiveLog only
        /// has cases for 0x01, 0x10 to 0x15, 0x20 to 0x25 and 0xff. A slot starting with any other
        /// value listed here, such as 0x02, 0x16, 0x30 or 0x88, matches no case and is stepped over
        /// without changing the log.
        /// </summary>
        private const UInt32 LOG_RECORD_TYPE_DIVE_SAMPLE = 0x01;
        private const UInt32 LOG_RECORD_TYPE_FREEDIVE_SAMPLE = 0x02;
        private const UInt32 LOG_RECORD_TYPE_OPENING_0 = 0x10;
        private const UInt32 LOG_RECORD_TYPE_OPENING_1 = 0x11;
        private const UInt32 LOG_RECORD_TYPE_OPENING_2 = 0x12;
        private const UInt32 LOG_RECORD_TYPE_OPENING_3 = 0x13;
        private const UInt32 LOG_RECORD_TYPE_OPENING_4 = 0x14;
        private const UInt32 LOG_RECORD_TYPE_OPENING_5 = 0x15;
        private const UInt32 LOG_RECORD_TYPE_OPENING_6 = 0x16;
        private const UInt32 LOG_RECORD_TYPE_OPENING_7 = 0x17;
        private const UInt32 LOG_RECORD_TYPE_CLOSING_0 = 0x20;
        private const UInt32 LOG_RECORD_TYPE_CLOSING_1 = 0x21;
        private const UInt32 LOG_RECORD_TYPE_CLOSING_2 = 0x22;
        private const UInt32 LOG_RECORD_TYPE_CLOSING_3 = 0x23;
        private const UInt32 LOG_RECORD_TYPE_CLOSING_4 = 0x24;
        private const UInt32 LOG_RECORD_TYPE_CLOSING_5 = 0x25;
        private const UInt32 LOG_RECORD_TYPE_CLOSING_6 = 0x26;
        private const UInt32 LOG_RECORD_TYPE_CLOSING_7 = 0x27;
        private const UInt32 LOG_RECORD_TYPE_INFO_EVENT = 0x30;
        private const UInt32 LOG_RECORD_TYPE_DIVECAN_EVENT = 0x40;
        private const UInt32 LOG_RECORD_TYPE_BUTTON_PUSH = 0x50;
        private const UInt32 LOG_RECORD_TYPE_SURFACE_PPO2 = 0x60;
        private const UInt32 LOG_RECORD_TYPE_TISSUES_0 = 0x70;
        private const UInt32 LOG_RECORD_TYPE_TISSUES_1 = 0x71;
        private const UInt32 LOG_RECORD_TYPE_TISSUES_4 = 0x74;
        private const UInt32 LOG_RECORD_TYPE_OPENING_0_VALIDITY_MAP = 0x80;
        private const UInt32 LOG_RECORD_TYPE_OPENING_7_VALIDITY_MAP = 0x87;
        private const UInt32 LOG_RECORD_TYPE_DIVE_SAMPLE_VALIDITY_MAP = 0x88;
        /// <summary>
        /// The final record is recognised only when this byte is immediately followed by
        /// LOG_RECORD_TYPE_FINAL_LOG_BYTE_2. A slot whose first byte is 0xff but whose second byte
        /// differs is treated like any other unmatched slot.
        /// </summary>
        private const UInt32 LOG_RECORD_TYPE_FINAL_LOG_BYTE_1 = 0xff;
        private const UInt32 LOG_RECORD_TYPE_FINAL_LOG_BYTE_2 = 0xfd;

        //Circuit and gasswitch are in the same byte
        private const UInt32 CIRCUIT_MASK = 0x01;

        /// <summary>
        /// Bit 0 of the packed GAS byte of a sample. CIRCUIT_MASK above has the same value and is
        /// applied after shifting the byte right by 3 for the circuit switch type and by 4 for the
        /// circuit mode.
        /// </summary>
        private const UInt32 GASSWITCH_MASK = 0x01;

        //SetPointType and externalPP02 are in the same byte
        private const UInt32 SETPOINTTYPE_MASK = 0x01;

        /// <summary>
        /// Single-bit masks used after shifting the GAS byte right by 1 (external PPO2) and by 2
        /// (setpoint type). The solenoid mask below is two bits wide and is applied after a shift
        /// of 6, giving a value from 0 to 3.
        /// </summary>
        private const UInt32 EXTERNALPPO2_MASK = 0x01;
        private const UInt32 SOLENOIDFIREDCOUNT_MASK = 0x03;

        private const UInt32 BATTERYVOLTAGE_MASK = 0xff;

        // PETREL NATIVE LOG DIVE SAMPLE OFFSETS
        private const UInt32 DIVE_SAMPLE_IDENTIFIER_OFFSET = 0x00;

        /// <summary>
        /// Offsets inside a 32-byte dive-sample slot, counted from the slot's identifier byte at
        /// 0x00. Two-byte fields store the high byte at the lower offset, so parseDiveSample
        /// combines them as (first &lt;&lt; 8) | second.
        /// </summary>
        private const UInt32 DEPTH_1ST_BYTE_OFFSET = 0x01;
        private const UInt32 DEPTH_2ND_BYTE_OFFSET = 0x02;
        private const UInt32 NEXTSTOPDEPTH_1ST_BYTE_OFFSET = 0x03;
        private const UInt32 NEXTSTOPDEPTH_2ND_BYTE_OFFSET = 0x04;
        private const UInt32 TIMETOSURFACE_1ST_BYTE_OFFSET = 0x05;
        private const UInt32 TIMETOSURFACE_2ND_BYTE_OFFSET = 0x06;
        private const UInt32 AVERAGEPPO2_OFFSET = 0x07;
        private const UInt32 CURRENTGASO2PERCENT_OFFSET = 0x08;
        private const UInt32 CURRENTGASHEPERCENT_OFFSET = 0x09;
        /// <summary>
        /// This one byte carries either the no-deco limit or the next stop time, depending on
        /// whether the next stop depth is zero. Offset 0x0B is not read by parseDiveSample.
        /// </summary>
        private const UInt32 CURRENTNODECOLIMIT_OFFSET = 0x0A;
        /// <summary>
        /// Packed flag byte. Bit 0 is the gas switch, bit 1 is external PPO2, bit 2 is setpoint
        /// type, bit 3 is circuit switch type, bit 4 is circuit mode, and bits 6 and 7 are the
        /// solenoid fired count. Bit 5 is not read.
        /// </summary>
        private const UInt32 GAS_OFFSET = 0x0C;
        /// <summary>
        /// Sensor 1 mV sits at 0x0D, but water temperature comes between it and sensor 2 at 0x0F,
        /// so the three sensor bytes are not contiguous.
        /// </summary>
        private const UInt32 SENSOR1MILLIVOLTS_OFFSET = 0x0D;
        private const UInt32 WATERTEMPERATURE_OFFSET = 0x0E;
        private const UInt32 SENSOR2MILLIVOLTS_OFFSET = 0x0F;
        private const UInt32 SENSOR3MILLIVOLTS_OFFSET = 0x10;
        /// <summary>
        /// Two-byte value, high byte first, that parseDiveSample divides by 100 for BatteryVoltage.
        /// </summary>
        private const UInt32 BATTERYVOLTAGE_OFFSET_MSB = 0x11;
        private const UInt32 BATTERYVOLTAGE_OFFSET_LSB = 0x12;
        private const UInt32 CURRENTPPO2SETPOINT_OFFSET = 0x13;
        /// <summary>
        /// The two pressure sensor words are not adjacent. Sensor 1 is at 0x14 to 0x15, the
        /// gas-time byte is at 0x16, and sensor 0 is at 0x1C to 0x1D, after the CNS, ceiling, GF99
        /// and at-plus-five fields.
        /// </summary>
        private const UInt32 WAI_SENSOR_1_1ST_BYTE_OFFSET = 0x14;
        private const UInt32 WAI_SENSOR_1_2ND_BYTE_OFFSET = 0x15;
        private const UInt32 WAI_GAS_TIME_REMAIN_SENSOR_OFFSET = 0x16;
        private const UInt32 WAI_SENSOR_0_1ST_BYTE_OFFSET = 0x1c;
        private const UInt32 WAI_SENSOR_0_2ND_BYTE_OFFSET = 0x1d;

        /// <summary>
        /// These five offsets fill the gap between the gas-time byte at 0x16 and the sensor 0 word
        /// at 0x1C.
        /// </summary>
        private const UInt32 CENTRALNERVOUSSYSTEMPERCENTAGE_OFFSET = 0x17;
        private const UInt32 DECOCEILING_OFFSET = 0x18;
        private const UInt32 GF99_OFFSET = 0x19;
        private const UInt32 ATPLUSFIVE_1ST_BYTE_OFFSET = 0x1A;
        private const UInt32 ATPLUSFIVE_2ND_BYTE_OFFSET = 0x1B;
        /// <summary>
        /// The last two bytes of the 32-byte sample slot, read as one 16-bit value and scaled by
        /// 0.01 into SAC.
        /// </summary>
        private const UInt32 RESPIRATORY_MINUTE_VOLUME_1ST_BYTE_OFFSET = 0x1e;
        private const UInt32 RESPIRATORY_MINUTE_VOLUME_2ND_BYTE_OFFSET = 0x1f;

        // PETREL NATIVE LOG OPENING RECORD FOOTER OFFSETS
        private const UInt32 FOOTER_OPENING_0_OFFSET = 0x00;

        /// <summary>
        /// Start positions of eight consecutive 32-byte records, each 0x20 after the previous one,
        /// when measured from the first opening record.
        /// </summary>
        private const UInt32 FOOTER_OPENING_1_OFFSET = 0x20;
        private const UInt32 FOOTER_OPENING_2_OFFSET = 0x40;
        private const UInt32 FOOTER_OPENING_3_OFFSET = 0x60;
        private const UInt32 FOOTER_OPENING_4_OFFSET = 0x80;
        private const UInt32 FOOTER_OPENING_5_OFFSET = 0xa0;
        private const UInt32 FOOTER_OPENING_6_OFFSET = 0xc0;
        private const UInt32 FOOTER_OPENING_7_OFFSET = 0xe0;

        /// <summary>
        /// Offsets inside closing record 0, counted from its identifier byte. Most positions match
        /// the opening record 0 header layout below. The exceptions are 0x04 to 0x05, which hold
        /// max depth here but gradient factors in the header, and 0x06 to 0x08, which hold a 3-byte
        /// dive time here but surface time and unit system in the header.
        /// </summary>
        private const UInt32 FOOTER_RECORD_TYPE_OPENING_OFFSET = 0x00;
        private const UInt32 FOOTER_DIVE_NUMBER_OFFSET_1ST_BYTE = 0x02;
        private const UInt32 FOOTER_DIVE_NUMBER_OFFSET_2ND_BYTE = 0x03;
        private const UInt32 FOOTER_MAX_DIVE_DEPTH_1ST_BYTE = 0x04;
        private const UInt32 FOOTER_MAX_DIVE_DEPTH_2ND_BYTE = 0x05;
        private const UInt32 FOOTER_DIVE_TIME_OFFSET_1ST_BYTE = 0x06;
        private const UInt32 FOOTER_DIVE_TIME_OFFSET_2ND_BYTE = 0x07;
        /// <summary>
        /// Third byte of the dive time. parseClosingRecord0 keeps only the low nibble of the first
        /// byte, so dive time is a 20-bit value, at most 0xFFFFF.
        /// </summary>
        private const UInt32 FOOTER_DIVE_TIME_OFFSET_3RD_BYTE = 0x08;
        private const UInt32 FOOTER_INTERNAL_BATTERY_VOLTAGE_OFFSET = 0x09;
        private const UInt32 FOOTER_CNS_PERCENT_OFFSET_1ST_BYTE = 0x0a;
        private const UInt32 FOOTER_CNS_PERCENT_OFFSET_2ND_BYTE = 0x0b;
        private const UInt32 FOOTER_TIME_STAMP_OFFSET_1ST_BYTE = 0x0c;
        private const UInt32 FOOTER_TIME_STAMP_OFFSET_2ND_BYTE = 0x0d;
        private const UInt32 FOOTER_TIME_STAMP_OFFSET_3RD_BYTE = 0x0e;
        private const UInt32 FOOTER_TIME_STAMP_OFFSET_4TH_BYTE = 0x0f;
        private const UInt32 FOOTER_O2_SENSOR_STATUS_OFFSET = 0x10;
        private const UInt32 FOOTER_LOW_PPO2_SET_POINT_OFFSET = 0x11;
        private const UInt32 FOOTER_HIGH_PPO2_SET_POINT_OFFSET = 0x12;
        private const UInt32 FOOTER_FIRMWARE_VERSION_OFFSET = 0x13;
        private const UInt32 FOOTER_OC_GAS_0_O2PERCENT_OFFSET = 0x14;
        private const UInt32 FOOTER_OC_GAS_1_O2PERCENT_OFFSET = 0x15;
        private const UInt32 FOOTER_OC_GAS_2_O2PERCENT_OFFSET = 0x16;
        private const UInt32 FOOTER_OC_GAS_3_O2PERCENT_OFFSET = 0x17;
        private const UInt32 FOOTER_OC_GAS_4_O2PERCENT_OFFSET = 0x18;
        private const UInt32 FOOTER_CC_GAS_0_O2PERCENT_OFFSET = 0x19;
        private const UInt32 FOOTER_CC_GAS_1_O2PERCENT_OFFSET = 0x1a;
        private const UInt32 FOOTER_CC_GAS_2_O2PERCENT_OFFSET = 0x1b;
        private const UInt32 FOOTER_CC_GAS_3_O2PERCENT_OFFSET = 0x1c;
        private const UInt32 FOOTER_CC_GAS_4_O2PERCENT_OFFSET = 0x1d;
        private const UInt32 FOOTER_OC_GAS_0_HEPERCENT_OFFSET = 0x1e;
        private const UInt32 FOOTER_OC_GAS_1_HEPERCENT_OFFSET = 0x1f;

        // PETREL NATIVE LOG OPENING RECORD 1 FOOTER OFFSETS
        private const UInt32 FOOTER_OC_GAS_2_HEPERCENT_OFFSET = 0x01;

        /// <summary>
        /// Offsets for closing record 1 start at 0x01 because byte 0 of every slot is the record
        /// identifier. The same holds for closing records 2 to 5 below.
        /// </summary>
        private const UInt32 FOOTER_OC_GAS_3_HEPERCENT_OFFSET = 0x02;
        private const UInt32 FOOTER_OC_GAS_4_HEPERCENT_OFFSET = 0x03;
        private const UInt32 FOOTER_CC_GAS_0_HEPERCENT_OFFSET = 0x04;
        private const UInt32 FOOTER_CC_GAS_1_HEPERCENT_OFFSET = 0x05;
        private const UInt32 FOOTER_CC_GAS_2_HEPERCENT_OFFSET = 0x06;
        private const UInt32 FOOTER_CC_GAS_3_HEPERCENT_OFFSET = 0x07;
        private const UInt32 FOOTER_CC_GAS_4_HEPERCENT_OFFSET = 0x08;
        /// <summary>
        /// Gradient factors for the footer come from 0x0E and 0x0F of closing record 1, while the
        /// header takes them from opening record 0 at 0x04 and 0x05.
        /// </summary>
        private const UInt32 FOOTER_SWITCH_UP_SETTING_OFFSET = 0x09;
        private const UInt32 FOOTER_SWITCH_UP_DEPTH_OFFSET = 0x0a;
        private const UInt32 FOOTER_SWITCH_DOWN_SETTING_OFFSET = 0x0b;
        private const UInt32 FOOTER_SWITCH_DOWN_DEPTH_OFFSET = 0x0c;
        private const UInt32 FOOTER_O2_SENSOR_MODE_OFFSET = 0x0d;
        private const UInt32 FOOTER_GRADIENT_FACTOR_LOW = 0x0e;
        private const UInt32 FOOTER_GRADIENT_FACTOR_HIGH = 0x0f;
        private const UInt32 FOOTER_SURFACE_PRESSURE_1ST_BYTE_OFFSET = 0x10;
        private const UInt32 FOOTER_SURFACE_PRESSURE_2ND_BYTE_OFFSET = 0x11;

        // PETREL NATIVE LOG OPENING RECORD 2 FOOTER OFFSETS
        private const UInt32 FOOTER_ERROR_FLAGS_0_1ST_BYTE_OFFSET = 0x01;

        /// <summary>
        /// Error flags and acknowledgements each span four consecutive bytes. parseOpeningRecord2
        /// and parseClosingRecord2 feed them one byte at a time to
        /// DiveLogByteErrorUtil.getErrorCodes. Offset 0x11 lies between the last ack byte and the
        /// deco model and is not read.
        /// </summary>
        private const UInt32 FOOTER_ERROR_FLAGS_0_2ND_BYTE_OFFSET = 0x02;
        private const UInt32 FOOTER_ERROR_FLAGS_0_3RD_BYTE_OFFSET = 0x03;
        private const UInt32 FOOTER_ERROR_FLAGS_0_4TH_BYTE_OFFSET = 0x04;
        private const UInt32 FOOTER_ERROR_FLAGS_1_1ST_BYTE_OFFSET = 0x05;
        private const UInt32 FOOTER_ERROR_FLAGS_1_2ND_BYTE_OFFSET = 0x06;
        private const UInt32 FOOTER_ERROR_FLAGS_1_3RD_BYTE_OFFSET = 0x07;
        private const UInt32 FOOTER_ERROR_FLAGS_1_4TH_BYTE_OFFSET = 0x08;
        private const UInt32 FOOTER_ERROR_ACKS_0_1ST_BYTE_OFFSET = 0x09;
        private const UInt32 FOOTER_ERROR_ACKS_0_2ND_BYTE_OFFSET = 0x0a;
        private const UInt32 FOOTER_ERROR_ACKS_0_3RD_BYTE_OFFSET = 0x0b;
        private const UInt32 FOOTER_ERROR_ACKS_0_4TH_BYTE_OFFSET = 0x0c;
        private const UInt32 FOOTER_ERROR_ACKS_1_1ST_BYTE_OFFSET = 0x0d;
        private const UInt32 FOOTER_ERROR_ACKS_1_2ND_BYTE_OFFSET = 0x0e;
        private const UInt32 FOOTER_ERROR_ACKS_1_3RD_BYTE_OFFSET = 0x0f;
        private const UInt32 FOOTER_ERROR_ACKS_1_4TH_BYTE_OFFSET = 0x10;
        /// <summary>
        /// The deco model sits at 0x12, leaving 0x11 unread in record 2 of both the opening and
        /// closing groups.
        /// </summary>
        private const UInt32 FOOTER_DECO_MODEL = 0x12;
        private const UInt32 FOOTER_VPMB_CONSERVATISM = 0x13;
        private const UInt32 FOOTER_SOLENOID_DEPTH_COMPENSATION = 0x14;
        private const UInt32 FOOTER_OCSC_MINIMUM_PPO2 = 0x15;
        private const UInt32 FOOTER_OCSC_MAXIMUM_PPO2 = 0x16;
        private const UInt32 FOOTER_OCSC_DECO_PPO2 = 0x17;
        private const UInt32 FOOTER_CC_MINIMUM_PPO2 = 0x18;
        private const UInt32 FOOTER_CC_MAXIMUM_PPO2 = 0x19;
        private const UInt32 FOOTER_SENSOR_DISPLAY = 0x1a;
        private const UInt32 FOOTER_DECO_VIOLATED_MESSAGE = 0x1b;
        private const UInt32 FOOTER_LAST_STOP_DEPTH = 0x1c;
        private const UInt32 FOOTER_END_DIVE_DELAY_1ST_BYTE_OFFSET = 0x1d;
        private const UInt32 FOOTER_END_DIVE_DELAY_2ND_BYTE_OFFSET = 0x1e;
        private const UInt32 FOOTER_CLOCK_FORMAT = 0x1f;

        // PETREL NATIVE LOG OPENING RECORD 3 FOOTER OFFSETS
        private const UInt32 FOOTER_TITLE_COLOUR = 0x01;

        /// <summary>
        /// Record 3 layout, shared by the header and footer parsers. It holds the salinity and
        /// sensor calibration values as two-byte big-endian fields, plus single-byte ADC offsets
        /// and CO2 and temperature flags.
        /// </summary>
        private const UInt32 FOOTER_SHOW_PPO2_IN_OC_MODE = 0x02;
        private const UInt32 FOOTER_SALINITY_1ST_BYTE_OFFSET = 0x03;
        private const UInt32 FOOTER_SALINITY_2ND_BYTE_OFFSET = 0x04;
        private const UInt32 FOOTER_GFS_VALUE = 0x05;
        private const UInt32 FOOTER_CALIBRATION_STATUS = 0x06;
        private const UInt32 FOOTER_SENSOR_1_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 0x07;
        private const UInt32 FOOTER_SENSOR_1_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 0x08;
        private const UInt32 FOOTER_SENSOR_2_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 0x09;
        private const UInt32 FOOTER_SENSOR_2_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 0x0a;
        private const UInt32 FOOTER_SENSOR_3_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 0x0b;
        private const UInt32 FOOTER_SENSOR_3_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 0x0c;
        private const UInt32 FOOTER_SENSOR_1_ADC_OFFSET = 0x0d;
        private const UInt32 FOOTER_SENSOR_2_ADC_OFFSET = 0x0e;
        private const UInt32 FOOTER_SENSOR_3_ADC_OFFSET = 0x0f;
        private const UInt32 FOOTER_RMS_TEMP_ENABLED = 0x10;
        private const UInt32 FOOTER_RMS_WARMUP_FLAGS = 0x11;
        private const UInt32 FOOTER_RMS_READY_FLAGS = 0x12;
        private const UInt32 FOOTER_RMS_SCRUBBER_STATE = 0x13;
        private const UInt32 FOOTER_CURRENT_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 0x14;
        private const UInt32 FOOTER_CURRENT_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 0x15;
        private const UInt32 FOOTER_CURRENT_RST_IN_MINUTES_1ST_BYTE_OFFSET = 0x16;
        private const UInt32 FOOTER_CURRENT_RST_IN_MINUTES_2ND_BYTE_OFFSET = 0x17;
        private const UInt32 FOOTER_MINIMUM_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 0x18;
        private const UInt32 FOOTER_MINIMUM_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 0x19;
        private const UInt32 FOOTER_DIVE_TIME_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 0x1a;
        private const UInt32 FOOTER_DIVE_TIME_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 0x1b;
        private const UInt32 FOOTER_MINIMUM_RST_IN_MINUTES_1ST_BYTE_OFFSET = 0x1c;
        private const UInt32 FOOTER_MINIMUM_RST_IN_MINUTES_2ND_BYTE_OFFSET = 0x1d;
        private const UInt32 FOOTER_DIVE_TIME_RST_IN_MINUTES_1ST_BYTE_OFFSET = 0x1e;
        private const UInt32 FOOTER_DIVE_TIME_RST_IN_MINUTES_2ND_BYTE_OFFSET = 0x1f;

        // PETREL NATIVE LOG OPENING RECORD 4 FOOTER OFFSETS
        private const UInt32 FOOTER_O2_DECOMPRESSION_MODE = 0x01;

        /// <summary>
        /// Record 4 layout. It holds a two-byte battery voltage in hundredths, the log version byte
        /// that the header copies into FinalLog, and a third group of four error-flag and four
        /// error-ack bytes at 0x14 to 0x1B.
        /// </summary>
        private const UInt32 FOOTER_REVO_CO2_TEMP_GENDER = 0x02;
        private const UInt32 FOOTER_CO2_TEMP_WEIGHT_1ST_BYTE_OFFSET = 0x03;
        private const UInt32 FOOTER_CO2_TEMP_WEIGHT_2ND_BYTE_OFFSET = 0x04;
        private const UInt32 FOOTER_BATTERY_VOLTAGE_1ST_BYTE_OFFSET = 0x05;
        private const UInt32 FOOTER_BATTERY_VOLTAGE_2ND_BYTE_OFFSET = 0x06;
        private const UInt32 FOOTER_BATTERY_GUAGE_AVAILABLE = 0x07;
        private const UInt32 FOOTER_BATTERY_PERCENTAGE = 0x08;
        private const UInt32 FOOTER_BATTERY_TYPE = 0x09;
        private const UInt32 FOOTER_BATTERY_TYPE_SETTING = 0x0a;
        private const UInt32 FOOTER_BATTERY_WARNING_LEVEL_1ST_BYTE_OFFSET = 0x0b;
        private const UInt32 FOOTER_BATTERY_WARNING_LEVEL_2ND_BYTE_OFFSET = 0x0c;
        private const UInt32 FOOTER_BATTERY_CRITICAL_LEVEL_1ST_BYTE_OFFSET = 0x0d;
        private const UInt32 FOOTER_BATTERY_CRITICAL_LEVEL_2ND_BYTE_OFFSET = 0x0e;
        private const UInt32 FOOTER_HSI_TRIM_LOCATION_SETTING = 0x0f;
        private const UInt32 FOOTER_LOG_VERSION = 0x10;
        private const UInt32 FOOTER_GAS_STATE_1ST_BYTE_OFFSET = 0x11;
        private const UInt32 FOOTER_GAS_STATE_2ND_BYTE_OFFSET = 0x12;
        private const UInt32 FOOTER_CURRENT_TEMPERATURE_UNITS = 0x13;
        private const UInt32 FOOTER_ERROR_FLAGS_2_1ST_BYTE_OFFSET = 0x14;
        private const UInt32 FOOTER_ERROR_FLAGS_2_2ND_BYTE_OFFSET = 0x15;
        private const UInt32 FOOTER_ERROR_FLAGS_2_3RD_BYTE_OFFSET = 0x16;
        private const UInt32 FOOTER_ERROR_FLAGS_2_4TH_BYTE_OFFSET = 0x17;
        private const UInt32 FOOTER_ERROR_ACKS_2_1ST_BYTE_OFFSET = 0x18;
        private const UInt32 FOOTER_ERROR_ACKS_2_2ND_BYTE_OFFSET = 0x19;
        private const UInt32 FOOTER_ERROR_ACKS_2_3RD_BYTE_OFFSET = 0x1a;
        private const UInt32 FOOTER_ERROR_ACKS_2_4TH_BYTE_OFFSET = 0x1b;
        private const UInt32 FOOTER_AI_MODE = 0x1c;
        private const UInt32 FOOTER_GTR_MODE = 0x1d;
        private const UInt32 FOOTER_AI_UNIT = 0x1e;
        private const UInt32 FOOTER_UNUSED = 0x1f;

        // PETREL NATIVE LOG OPENING RECORD 5 FOOTER OFFSETS
        private const UInt32 FOOTER_AI_T1_SERIAL_NUMBER_1ST_BYTE_OFFSET = 0x01;

        /// <summary>
        /// Record 5 describes two tanks with the same 9-byte layout: a 3-byte serial, then tank
        /// size, max pressure and reserve pressure as 16-bit fields. Tank 2 starts 9 bytes after
        /// tank 1, at 0x0A.
        /// </summary>
        private const UInt32 FOOTER_AI_T1_SERIAL_NUMBER_2ND_BYTE_OFFSET = 0x02;
        private const UInt32 FOOTER_AI_T1_SERIAL_NUMBER_3RD_BYTE_OFFSET = 0x03;
        private const UInt32 FOOTER_AI_T1_TANK_SIZE_1ST_BYTE_OFFSET = 0x04;
        private const UInt32 FOOTER_AI_T1_TANK_SIZE_2ND_BYTE_OFFSET = 0x05;
        private const UInt32 FOOTER_AI_T1_MAX_PRESSURE_1ST_BYTE_OFFSET = 0x06;
        private const UInt32 FOOTER_AI_T1_MAX_PRESSURE_2ND_BYTE_OFFSET = 0x07;
        private const UInt32 FOOTER_AI_T1_RESERVE_PRESSURE_1ST_BYTE_OFFSET = 0x08;
        private const UInt32 FOOTER_AI_T1_RESERVE_PRESSURE_2ND_BYTE_OFFSET = 0x09;
        private const UInt32 FOOTER_AI_T2_SERIAL_NUMBER_1ST_BYTE_OFFSET = 0x0a;
        private const UInt32 FOOTER_AI_T2_SERIAL_NUMBER_2ND_BYTE_OFFSET = 0x0b;
        private const UInt32 FOOTER_AI_T2_SERIAL_NUMBER_3RD_BYTE_OFFSET = 0x0c;
        private const UInt32 FOOTER_AI_T2_TANK_SIZE_1ST_BYTE_OFFSET = 0x0d;
        private const UInt32 FOOTER_AI_T2_TANK_SIZE_2ND_BYTE_OFFSET = 0x0e;
        private const UInt32 FOOTER_AI_T2_MAX_PRESSURE_1ST_BYTE_OFFSET = 0x0f;
        private const UInt32 FOOTER_AI_T2_MAX_PRESSURE_2ND_BYTE_OFFSET = 0x10;
        private const UInt32 FOOTER_AI_T2_RESERVE_PRESSURE_1ST_BYTE_OFFSET = 0x11;
        private const UInt32 FOOTER_AI_T2_RESERVE_PRESSURE_2ND_BYTE_OFFSET = 0x12;

        // PETREL NATIVE LOG OPENING RECORD HEADER OFFSETS
        private const int HEADER_DIVE_NUMBER_OFFSET_1ST_BYTE = 0x02;

        /// <summary>
        /// Header offsets are int, while the footer ones are UInt32. Adding an int constant to
        /// (Int32)offset keeps the array index an int, and both kinds address the same byte.
        /// </summary>
        private const int HEADER_DIVE_NUMBER_OFFSET_2ND_BYTE = 0x03;
        /// <summary>
        /// The header takes its gradient factors from these record 0 bytes. The record 1 gradient
        /// factor offsets at 0x0E and 0x0F listed below are not read by parseOpeningRecord1.
        /// </summary>
        private const int HEADER_GRADIENT_FACTOR_LOW_OFFSET = 0x04;
        private const int HEADER_GRADIENT_FACTOR_HIGH_OFFSET = 0x05;
        private const int HEADER_SURFACE_TIME_OFFSET_1ST_BYTE = 0x06;
        private const int HEADER_SURFACE_TIME_OFFSET_2ND_BYTE = 0x07;
        /// <summary>
        /// This byte is stored as DepthUnitSystem. parseOpeningRecord4 later copies it into
        /// DiveSampleUnitSystem, so record 0 has to be parsed first for that copy to hold it.
        /// </summary>
        private const int HEADER_UNIT_SYSTEM_OFFSET = 0x08;
        private const int HEADER_INTERNAL_BATTERY_VOLTAGE_OFFSET = 0x09;
        private const int HEADER_CNS_PERCENT_OFFSET_1ST_BYTE = 0x0a;
        private const int HEADER_CNS_PERCENT_OFFSET_2ND_BYTE = 0x0b;
        private const int HEADER_TIME_STAMP_OFFSET_1ST_BYTE = 0x0c;
        private const int HEADER_TIME_STAMP_OFFSET_2ND_BYTE = 0x0d;
        private const int HEADER_TIME_STAMP_OFFSET_3RD_BYTE = 0x0e;
        private const int HEADER_TIME_STAMP_OFFSET_4TH_BYTE = 0x0f;
        private const int HEADER_O2_SENSOR_STATUS_OFFSET = 0x10;
        private const int HEADER_LOW_PPO2_SET_POINT_OFFSET = 0x11;
        private const int HEADER_HIGH_PPO2_SET_POINT_OFFSET = 0x12;
        private const int HEADER_FIRMWARE_VERSION_OFFSET = 0x13;
        private const int HEADER_OC_GAS_0_O2PERCENT_OFFSET = 0x14;
        private const int HEADER_OC_GAS_1_O2PERCENT_OFFSET = 0x15;
        private const int HEADER_OC_GAS_2_O2PERCENT_OFFSET = 0x16;
        private const int HEADER_OC_GAS_3_O2PERCENT_OFFSET = 0x17;
        private const int HEADER_OC_GAS_4_O2PERCENT_OFFSET = 0x18;
        private const int HEADER_CC_GAS_0_O2PERCENT_OFFSET = 0x19;
        private const int HEADER_CC_GAS_1_O2PERCENT_OFFSET = 0x1a;
        private const int HEADER_CC_GAS_2_O2PERCENT_OFFSET = 0x1b;
        private const int HEADER_CC_GAS_3_O2PERCENT_OFFSET = 0x1c;
        private const int HEADER_CC_GAS_4_O2PERCENT_OFFSET = 0x1d;
        private const int HEADER_OC_GAS_0_HEPERCENT_OFFSET = 0x1e;
        private const int HEADER_OC_GAS_1_HEPERCENT_OFFSET = 0x1f;

        // PETREL NATIVE LOG OPENING RECORD 1 HEADER OFFSETS
        private const int HEADER_OC_GAS_2_HEPERCENT_OFFSET = 0x01;

        private const int HEADER_OC_GAS_3_HEPERCENT_OFFSET = 0x02;
        private const int HEADER_OC_GAS_4_HEPERCENT_OFFSET = 0x03;
        private const int HEADER_CC_GAS_0_HEPERCENT_OFFSET = 0x04;
        private const int HEADER_CC_GAS_1_HEPERCENT_OFFSET = 0x05;
        private const int HEADER_CC_GAS_2_HEPERCENT_OFFSET = 0x06;
        private const int HEADER_CC_GAS_3_HEPERCENT_OFFSET = 0x07;
        private const int HEADER_CC_GAS_4_HEPERCENT_OFFSET = 0x08;
        private const int HEADER_SWITCH_UP_SETTING_OFFSET = 0x09;
        private const int HEADER_SWITCH_UP_DEPTH_OFFSET = 0x0a;
        private const int HEADER_SWITCH_DOWN_SETTING_OFFSET = 0x0b;
        private const int HEADER_SWITCH_DOWN_DEPTH_OFFSET = 0x0c;
        private const int HEADER_O2_SENSOR_MODE_OFFSET = 0x0d;
        private const int HEADER_GRADIENT_FACTOR_LOW = 0x0e;
        private const int HEADER_GRADIENT_FACTOR_HIGH = 0x0f;
        private const int HEADER_SURFACE_PRESSURE_1ST_BYTE_OFFSET = 0x10;
        private const int HEADER_SURFACE_PRESSURE_2ND_BYTE_OFFSET = 0x11;
        /// <summary>
        /// Four-byte computer serial found only in opening record 1. It is read big-endian into
        /// ComputerSerialNumber, and closing record 1 has no matching field.
        /// </summary>
        private const int HEADER_SERIAL_NUMBER_1ST_BYTE_OFFSET = 0x12;
        private const int HEADER_SERIAL_NUMBER_2ND_BYTE_OFFSET = 0x13;
        private const int HEADER_SERIAL_NUMBER_3RD_BYTE_OFFSET = 0x14;
        private const int HEADER_SERIAL_NUMBER_4TH_BYTE_OFFSET = 0x15;

        // PETREL NATIVE LOG OPENING RECORD 2 HEADER OFFSETS
        private const int HEADER_ERROR_FLAGS_0_1ST_BYTE_OFFSET = 0x01;

        /// <summary>
        /// Opening record 2 offsets. Their values are identical to the FOOTER_ERROR_* and
        /// FOOTER_DECO_* constants, which is why parseOpeningRecord2 can read the header's error
        /// bytes using the footer names.
        /// </summary>
        private const int HEADER_ERROR_FLAGS_0_2ND_BYTE_OFFSET = 0x02;
        private const int HEADER_ERROR_FLAGS_0_3RD_BYTE_OFFSET = 0x03;
        private const int HEADER_ERROR_FLAGS_0_4TH_BYTE_OFFSET = 0x04;
        private const int HEADER_ERROR_FLAGS_1_1ST_BYTE_OFFSET = 0x05;
        private const int HEADER_ERROR_FLAGS_1_2ND_BYTE_OFFSET = 0x06;
        private const int HEADER_ERROR_FLAGS_1_3RD_BYTE_OFFSET = 0x07;
        private const int HEADER_ERROR_FLAGS_1_4TH_BYTE_OFFSET = 0x08;
        private const int HEADER_ERROR_ACKS_0_1ST_BYTE_OFFSET = 0x09;
        private const int HEADER_ERROR_ACKS_0_2ND_BYTE_OFFSET = 0x0a;
        private const int HEADER_ERROR_ACKS_0_3RD_BYTE_OFFSET = 0x0b;
        private const int HEADER_ERROR_ACKS_0_4TH_BYTE_OFFSET = 0x0c;
        private const int HEADER_ERROR_ACKS_1_1ST_BYTE_OFFSET = 0x0d;
        private const int HEADER_ERROR_ACKS_1_2ND_BYTE_OFFSET = 0x0e;
        private const int HEADER_ERROR_ACKS_1_3RD_BYTE_OFFSET = 0x0f;
        private const int HEADER_ERROR_ACKS_1_4TH_BYTE_OFFSET = 0x10;
        private const int HEADER_DECO_MODEL = 0x12;
        private const int HEADER_VPMB_CONSERVATISM = 0x13;
        private const int HEADER_SOLENOID_DEPTH_COMPENSATION = 0x14;
        private const int HEADER_OCSC_MINIMUM_PPO2 = 0x15;
        private const int HEADER_OCSC_MAXIMUM_PPO2 = 0x16;
        private const int HEADER_OCSC_DECO_PPO2 = 0x17;
        private const int HEADER_CC_MINIMUM_PPO2 = 0x18;
        private const int HEADER_CC_MAXIMUM_PPO2 = 0x19;
        private const int HEADER_SENSOR_DISPLAY = 0x1a;
        private const int HEADER_DECO_VIOLATED_MESSAGE = 0x1b;
        private const int HEADER_LAST_STOP_DEPTH = 0x1c;
        private const int HEADER_END_DIVE_DELAY_1ST_BYTE_OFFSET = 0x1d;
        private const int HEADER_END_DIVE_DELAY_2ND_BYTE_OFFSET = 0x1e;
        private const int HEADER_CLOCK_FORMAT = 0x1f;

        // PETREL NATIVE LOG OPENING RECORD 3 HEADER OFFSETS
        private const int HEADER_TITLE_COLOUR = 0x01;

        /// <summary>
        /// Opening record 3 offsets. Byte 0x06 packs the three sensor calibration flags in bits 0,
        /// 1 and 2.
        /// </summary>
        private const int HEADER_SHOW_PPO2_IN_OC_MODE = 0x02;
        private const int HEADER_SALINITY_1ST_BYTE_OFFSET = 0x03;
        private const int HEADER_SALINITY_2ND_BYTE_OFFSET = 0x04;
        private const int HEADER_GFS_VALUE = 0x05;
        private const int HEADER_CALIBRATION_STATUS = 0x06;
        private const int HEADER_SENSOR_1_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 0x07;
        private const int HEADER_SENSOR_1_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 0x08;
        private const int HEADER_SENSOR_2_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 0x09;
        private const int HEADER_SENSOR_2_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 0x0a;
        private const int HEADER_SENSOR_3_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 0x0b;
        private const int HEADER_SENSOR_3_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 0x0c;
        private const int HEADER_SENSOR_1_ADC_OFFSET = 0x0d;
        private const int HEADER_SENSOR_2_ADC_OFFSET = 0x0e;
        private const int HEADER_SENSOR_3_ADC_OFFSET = 0x0f;
        private const int HEADER_RMS_TEMP_ENABLED = 0x10;
        private const int HEADER_RMS_WARMUP_FLAGS = 0x11;
        private const int HEADER_RMS_READY_FLAGS = 0x12;
        private const int HEADER_RMS_SCRUBBER_STATE = 0x13;
        private const int HEADER_CURRENT_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 0x14;
        private const int HEADER_CURRENT_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 0x15;
        private const int HEADER_CURRENT_RST_IN_MINUTES_1ST_BYTE_OFFSET = 0x16;
        private const int HEADER_CURRENT_RST_IN_MINUTES_2ND_BYTE_OFFSET = 0x17;
        private const int HEADER_MINIMUM_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 0x18;
        private const int HEADER_MINIMUM_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 0x19;
        private const int HEADER_DIVE_TIME_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 0x1a;
        private const int HEADER_DIVE_TIME_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 0x1b;
        private const int HEADER_MINIMUM_RST_IN_MINUTES_1ST_BYTE_OFFSET = 0x1c;
        private const int HEADER_MINIMUM_RST_IN_MINUTES_2ND_BYTE_OFFSET = 0x1d;
        private const int HEADER_DIVE_TIME_RST_IN_MINUTES_1ST_BYTE_OFFSET = 0x1e;
        private const int HEADER_DIVE_TIME_RST_IN_MINUTES_2ND_BYTE_OFFSET = 0x1f;

        // PETREL NATIVE LOG OPENING RECORD 4 HEADER OFFSETS
        private const int HEADER_O2_DECOMPRESSION_MODE = 0x01;

        /// <summary>
        /// Opening record 4 offsets. Byte 0x10 is the log version, which parseOpeningRecord4 stores
        /// in both the header and FinalLog.
        /// </summary>
        private const int HEADER_REVO_CO2_TEMP_GENDER = 0x02;
        private const int HEADER_CO2_TEMP_WEIGHT_1ST_BYTE_OFFSET = 0x03;
        private const int HEADER_CO2_TEMP_WEIGHT_2ND_BYTE_OFFSET = 0x04;
        private const int HEADER_BATTERY_VOLTAGE_1ST_BYTE_OFFSET = 0x05;
        private const int HEADER_BATTERY_VOLTAGE_2ND_BYTE_OFFSET = 0x06;
        private const int HEADER_BATTERY_GUAGE_AVAILABLE = 0x07;
        private const int HEADER_BATTERY_PERCENTAGE = 0x08;
        private const int HEADER_BATTERY_TYPE = 0x09;
        private const int HEADER_BATTERY_TYPE_SETTING = 0x0a;
        private const int HEADER_BATTERY_WARNING_LEVEL_1ST_BYTE_OFFSET = 0x0b;
        private const int HEADER_BATTERY_WARNING_LEVEL_2ND_BYTE_OFFSET = 0x0c;
        private const int HEADER_BATTERY_CRITICAL_LEVEL_1ST_BYTE_OFFSET = 0x0d;
        private const int HEADER_BATTERY_CRITICAL_LEVEL_2ND_BYTE_OFFSET = 0x0e;
        private const int HEADER_HSI_TRIM_LOCATION_SETTING = 0x0f;
        private const int HEADER_LOG_VERSION = 0x10;
        private const int HEADER_GAS_STATE_1ST_BYTE_OFFSET = 0x11;
        private const int HEADER_GAS_STATE_2ND_BYTE_OFFSET = 0x12;
        private const int HEADER_CURRENT_TEMPERATURE_UNITS = 0x13;
        private const int HEADER_ERROR_FLAGS_2_1ST_BYTE_OFFSET = 0x14;
        private const int HEADER_ERROR_FLAGS_2_2ND_BYTE_OFFSET = 0x15;
        private const int HEADER_ERROR_FLAGS_2_3RD_BYTE_OFFSET = 0x16;
        private const int HEADER_ERROR_FLAGS_2_4TH_BYTE_OFFSET = 0x17;
        private const int HEADER_ERROR_ACKS_2_1ST_BYTE_OFFSET = 0x18;
        private const int HEADER_ERROR_ACKS_2_2ND_BYTE_OFFSET = 0x19;
        private const int HEADER_ERROR_ACKS_2_3RD_BYTE_OFFSET = 0x1a;
        private const int HEADER_ERROR_ACKS_2_4TH_BYTE_OFFSET = 0x1b;
        private const int HEADER_AI_MODE = 0x1c;
        private const int HEADER_GTR_MODE = 0x1d;
        private const int HEADER_AI_UNIT = 0x1e;
        private const int HEADER_UNUSED = 0x1f;

        // PETREL NATIVE LOG OPENING RECORD 5 HEADER OFFSETS
        private const int HEADER_AI_T1_SERIAL_NUMBER_1ST_BYTE_OFFSET = 0x01;

        /// <summary>
        /// Opening record 5 offsets for the two tank descriptions. Each serial is three bytes
        /// rendered as hex text, not combined into a number.
        /// </summary>
        private const int HEADER_AI_T1_SERIAL_NUMBER_2ND_BYTE_OFFSET = 0x02;
        private const int HEADER_AI_T1_SERIAL_NUMBER_3RD_BYTE_OFFSET = 0x03;
        private const int HEADER_AI_T1_TANK_SIZE_1ST_BYTE_OFFSET = 0x04;
        private const int HEADER_AI_T1_TANK_SIZE_2ND_BYTE_OFFSET = 0x05;
        private const int HEADER_AI_T1_MAX_PRESSURE_1ST_BYTE_OFFSET = 0x06;
        private const int HEADER_AI_T1_MAX_PRESSURE_2ND_BYTE_OFFSET = 0x07;
        private const int HEADER_AI_T1_RESERVE_PRESSURE_1ST_BYTE_OFFSET = 0x08;
        private const int HEADER_AI_T1_RESERVE_PRESSURE_2ND_BYTE_OFFSET = 0x09;
        private const int HEADER_AI_T2_SERIAL_NUMBER_1ST_BYTE_OFFSET = 0x0a;
        private const int HEADER_AI_T2_SERIAL_NUMBER_2ND_BYTE_OFFSET = 0x0b;
        private const int HEADER_AI_T2_SERIAL_NUMBER_3RD_BYTE_OFFSET = 0x0c;
        private const int HEADER_AI_T2_TANK_SIZE_1ST_BYTE_OFFSET = 0x0d;
        private const int HEADER_AI_T2_TANK_SIZE_2ND_BYTE_OFFSET = 0x0e;
        private const int HEADER_AI_T2_MAX_PRESSURE_1ST_BYTE_OFFSET = 0x0f;
        private const int HEADER_AI_T2_MAX_PRESSURE_2ND_BYTE_OFFSET = 0x10;
        private const int HEADER_AI_T2_RESERVE_PRESSURE_1ST_BYTE_OFFSET = 0x11;
        private const int HEADER_AI_T2_RESERVE_PRESSURE_2ND_BYTE_OFFSET = 0x12;

        // PETREL NATIVE LOG FINAL LOG OFFSETS
        private const int FINAL_LOG_RECORD_ID_1 = 0x00;

        /// <summary>
        /// Offsets inside the final record, counted from the 0xff byte. The record spans
        /// FINAL_RECORD_LENGTH bytes, but parseFinalLog reads only the first sixteen.
        /// </summary>
        private const int FINAL_LOG_RECORD_ID_2 = 0x01;
        private const int FINAL_LOG_SERIAL_1 = 0x02;
        private const int FINAL_LOG_SERIAL_2 = 0x03;
        private const int FINAL_LOG_SERIAL_3 = 0x04;
        private const int FINAL_LOG_SERIAL_4 = 0x05;
        /// <summary>
        /// Three-byte address stored high byte first and combined into a 24-bit value by
        /// parseFinalLog.
        /// </summary>
        private const int FINAL_LOG_NEXT_EEPROM_ADDRESS_1 = 0x06;
        private const int FINAL_LOG_NEXT_EEPROM_ADDRESS_2 = 0x07;
        private const int FINAL_LOG_NEXT_EEPROM_ADDRESS_3 = 0x08;
        private const int FINAL_LOG_CHECKSUM = 0x09;
        private const int FINAL_LOG_SOFTWARE_VERSION = 0x0a;
        private const int FINAL_LOG_COMPUTER_MODEL = 0x0b;
        private const int FINAL_LOG_LOG_VERSION = 0x0c;
        private const int FINAL_LOG_PRODUCT = 0x0d;
        private const int FINAL_LOG_FEATURES_1 = 0x0e;
        private const int FINAL_LOG_FEATURES_2 = 0x0f;

        #region smallConstants

        /// <summary>
        /// Format for byte.ToString that gives exactly two uppercase hex digits with a leading
        /// zero, so 0x0A becomes "0A". This keeps each 3-byte serial at six characters.
        /// </summary>
        private const string HEXADECIMAL_FORMAT = "X2";
        private const uint DIVE_NUMBER_VALID = 0xff;
        /// <summary>
        /// Slot size and loop step. Every record except the final one occupies exactly 32 bytes.
        /// </summary>
        private const UInt32 SELECTIVE_LOG_DATA_LENGTH = 0x20;
        /// <summary>
        /// The final record is four slots long. GetDiveLog adds FINAL_RECORD_LENGTH -
        /// SELECTIVE_LOG_DATA_LENGTH = 0x60 to the index, and the loop's own step of 0x20 then
        /// lands just past it.
        /// </summary>
        private const UInt32 FINAL_RECORD_LENGTH = 0x80;
        private const UInt32 INFO_EVENTS_LENGTH = 0xA00;
        /// <summary>
        /// Time added per dive sample, matching the SampleRateMs of 10000 set on the header. Sample
        /// n (counting from 0) gets Time = n * 10.
        /// </summary>
        private const Int32 RECORD_TIME_INCREMENT = 10;
        /// <summary>
        /// Bit masks for three sensors in one status byte. The closing record parsers also use them
        /// for the calibration byte. parseOpeningRecord3 uses the literals 0x1, 0x2 and 0x4
        /// instead, which have the same values.
        /// </summary>
        private const UInt32 O2_SENSOR_1_MASK = 0x1;
        private const UInt32 O2_SENSOR_2_MASK = 0x2;
        private const UInt32 O2_SENSOR_3_MASK = 0x4;

        #endregion smallConstants

        //Added for Predator frmt 6 selective log
        private const UInt32 PREDATOR_FRMT_6_SELECTIVE_BATTERYVOLTAGE_1ST_BYTE_OFFSET = 0x10;
        /// <summary>
        /// Second byte of a two-byte battery field at 0x10 to 0x11, alongside a single-bit circuit
        /// mask.
        /// </summary>
        private const UInt32 PREDATOR_FRMT_6_SELECTIVE_BATTERYVOLTAGE_2ND_BYTE_OFFSET = 0x11;
        private const UInt32 PREDATOR_FRMT_6_CIRCUIT_MASK = 0x01;

        /// <summary>
        /// Same value as SELECTIVE_LOG_DATA_LENGTH, which is 32 bytes per record.
        /// </summary>
        private const UInt32 PNF_RECORD_SIZE = 0x20;

        /// <summary>
        /// Builds a DiveLog from the whole buffer in one pass. An empty array skips the loop and
        /// returns default header and footer objects, an empty sample list and FinalLog.Product
        /// still -1. A null array fails at logData.Length. A repeated record type simply overwrites
        /// the fields set by its earlier copy, while each sample slot adds a new entry.
        /// </summary>
        public DiveLog GetDiveLog(byte[] logData)
        {
            // Starts with empty header, footer and final-log objects so that parse methods can
            // assign fields without null checks. Product = -1 survives only if no valid final
            // record is found, which lets callers tell that case apart.
            DiveLog diveLog = new DiveLog()
            {
                DiveLogHeader = new DiveLogHeader(),
                FinalLog = new FinalLog() { Product = -1 },
                DiveLogFooter = new DiveLogFooter()
            };

            // Set before parsing and never changed by any record, so every log from this parser
            // reports a 10-second rate, consistent with RECORD_TIME_INCREMENT.
            diveLog.DiveLogHeader.SampleRateMs = 10000;

            // Samples gather in a local list whose current Count drives each new sample's time.
            // The list is attached to the log only after the loop.
            List<DiveLogSample> diveLogSamples = new List<DiveLogSample>();

            // i only ever takes multiples of 0x20, apart from the jump over a final record. Each
            // pass looks at the identifier byte at the start of one slot.
            for (UInt32 i = 0; i < logData.Length; i += SELECTIVE_LOG_DATA_LENGTH)
            {
                // The byte is widened to UInt32 so it can match the UInt32 record-type constants.
                // Any value without a case leaves the log unchanged.
                switch ((UInt32) logData[i])
                {
                    // Each parser changes the passed DiveLog and returns that same object. The
                    // reassignment keeps the pattern uniform across cases, with parseFinalLog the
                    // only one that replaces a sub-object.
                    case LOG_RECORD_TYPE_OPENING_0:
                        diveLog = parseOpeningRecord0(logData, i, diveLog);
                        break;

                    case LOG_RECORD_TYPE_OPENING_1:
                        diveLog = parseOpeningRecord1(logData, i, diveLog);
                        break;

                    case LOG_RECORD_TYPE_OPENING_2:
                        diveLog = parseOpeningRecord2(logData, i, diveLog);
                        break;

                    case LOG_RECORD_TYPE_OPENING_3:
                        diveLog = parseOpeningRecord3(logData, i, diveLog);
                        break;

                    case LOG_RECORD_TYPE_OPENING_4:
                        diveLog = parseOpeningRecord4(logData, i, diveLog);
                        break;

                    case LOG_RECORD_TYPE_OPENING_5:
                        diveLog = parseOpeningRecord5(logData, i, diveLog);
                        break;

                    // Time comes from the number of samples already collected, not from data in
                    // the slot. The first sample gets 0, and when five samples exist the next gets
                    // 5 * 10 = 50. Slots of other types between samples do not advance the time.
                    case LOG_RECORD_TYPE_DIVE_SAMPLE:
                        {
                            Int32 timeIncrement = RECORD_TIME_INCREMENT;
                            diveLogSamples.Add(parseDiveSample(logData, i, diveLogSamples.Count * timeIncrement));
                        }
                        break;

                    // Closing records fill DiveLogFooter with the same kinds of values that the
                    // opening records put into the header, so a maintainer can compare settings at
                    // the start and end of a dive.
                    case LOG_RECORD_TYPE_CLOSING_0:
                        diveLog = parseClosingRecord0(logData, i, diveLog);
                        break;

                    case LOG_RECORD_TYPE_CLOSING_1:
                        diveLog = parseClosingRecord1(logData, i, diveLog);
                        break;

                    case LOG_RECORD_TYPE_CLOSING_2:
                        diveLog = parseClosingRecord2(logData, i, diveLog);
                        break;

                    case LOG_RECORD_TYPE_CLOSING_3:
                        diveLog = parseClosingRecord3(logData, i, diveLog);
                        break;

                    case LOG_RECORD_TYPE_CLOSING_4:
                        diveLog = parseClosingRecord4(logData, i, diveLog);
                        break;

                    case LOG_RECORD_TYPE_CLOSING_5:
                        diveLog = parseClosingRecord5(logData, i, diveLog);
                        break;

                    // A 0xff slot is only a final record if the next byte is 0xfd. This reads
                    // logData[i + 1] before checking that the index is in range.
                    case LOG_RECORD_TYPE_FINAL_LOG_BYTE_1:
                        {
                            if (logData[i + 1] == LOG_RECORD_TYPE_FINAL_LOG_BYTE_2)
                            {
                                diveLog = parseFinalLog(logData, i, diveLog);
                                // Skips the rest of the 128-byte final record. For example, a
                                // final record at i = 0x400 adds 0x60 here, the loop adds 0x20,
                                // and the next slot read is at 0x480.
                                i += FINAL_RECORD_LENGTH - SELECTIVE_LOG_DATA_LENGTH;
                            }
                        }
                        break;
                }
            }

            // Attaches the samples collected in file order, even when none were found, so
            // DiveLogSamples is never left at the value set by the initializer.
            diveLog.DiveLogSamples = diveLogSamples;

            return diveLog;
        }

        /// <summary>
        /// Fills the core header fields from opening record 0: dive number, gradient factors,
        /// surface time, unit system, battery, CNS, timestamp, sensor status, setpoints, firmware
        /// byte and the first gas mixes. It also copies the firmware byte into FinalLog.
        /// </summary>
        private DiveLog parseOpeningRecord0(byte[] logData, UInt32 offset, DiveLog diveLog)
        {
            DiveLogHeader header = diveLog.DiveLogHeader;

            // Big-endian 16-bit dive number. For example, bytes 0x01 and 0x2C give (1 << 8) | 44 =
            // 300.
            header.DiveNumber = Convert.ToInt32((logData[(Int32) offset + HEADER_DIVE_NUMBER_OFFSET_1ST_BYTE] << 8) | logData[(Int32) offset + HEADER_DIVE_NUMBER_OFFSET_2ND_BYTE]);
            header.GradientFactorLow = logData[(Int32) offset + HEADER_GRADIENT_FACTOR_LOW_OFFSET];
            header.GradientFactorHigh = logData[(Int32) offset + HEADER_GRADIENT_FACTOR_HIGH_OFFSET];
            // Surface time is read the same big-endian way, giving a value from 0 to 65535 with no
            // scaling.
            header.SurfaceTime = Convert.ToInt32((logData[(Int32) offset + HEADER_SURFACE_TIME_OFFSET_1ST_BYTE] << 8) | logData[(Int32) offset + HEADER_SURFACE_TIME_OFFSET_2ND_BYTE]);
            header.DepthUnitSystem = logData[(Int32) offset + HEADER_UNIT_SYSTEM_OFFSET];

            // One byte in tenths, so a stored 37 becomes 3.7f. The maximum is 255 * 0.1 = 25.5.
            header.InternalBatteryVoltage = logData[(Int32) offset + HEADER_INTERNAL_BATTERY_VOLTAGE_OFFSET] * 0.1f;

            //header.CNSPercent
            header.CnsPercent = Convert.ToInt32((logData[(Int32) offset + HEADER_CNS_PERCENT_OFFSET_1ST_BYTE] << 8) | logData[(Int32) offset + HEADER_CNS_PERCENT_OFFSET_2ND_BYTE]);

            //header.time_stamp
            header.Timestamp = (UInt32) (logData[(Int32) offset + HEADER_TIME_STAMP_OFFSET_1ST_BYTE] << 24) | (UInt32) (logData[(Int32) offset + HEADER_TIME_STAMP_OFFSET_2ND_BYTE] << 16) | (UInt32) (logData[(Int32) offset + HEADER_TIME_STAMP_OFFSET_3RD_BYTE] << 8) | logData[(Int32) offset + HEADER_TIME_STAMP_OFFSET_4TH_BYTE];

            //header.o2_sensors
            //header.low_ppo2_setpoint
            //header.high_ppo2_setpoint
            //header.sw_version
            header.O2Sensor1Status = Convert.ToBoolean(logData[(Int32) offset + HEADER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_1_MASK);
            // Each status bit is masked separately, so any mix of the three sensors can be true. A
            // status byte of 0x05 gives sensor 1 true, sensor 2 false and sensor 3 true.
            header.O2Sensor2Status = Convert.ToBoolean(logData[(Int32) offset + HEADER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_2_MASK);
            header.O2Sensor3Status = Convert.ToBoolean(logData[(Int32) offset + HEADER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_3_MASK);
            // Setpoints are stored in hundredths, so a byte of 130 becomes 1.30f. The range is 0
            // to 2.55.
            header.LowPPO2Setpoint = (logData[(Int32) offset + HEADER_LOW_PPO2_SET_POINT_OFFSET]) / 100.0f;
            header.HighPPO2Setpoint = (logData[(Int32) offset + HEADER_HIGH_PPO2_SET_POINT_OFFSET]) / 100.0f;
            // The firmware byte goes both into the header and into FinalLog.SoftwareVersion. A
            // later valid final record replaces FinalLog with a new object, and its own software
            // version byte then wins.
            header.FirmwareVersion = logData[(Int32) offset + HEADER_FIRMWARE_VERSION_OFFSET];
            diveLog.FinalLog.SoftwareVersion = (int) header.FirmwareVersion;

            //header.o2_gases_o2 - more repeater values
            header.OcGas0O2Percent = logData[(Int32) offset + HEADER_OC_GAS_0_O2PERCENT_OFFSET];
            // The O2 percent of five open-circuit and five closed-circuit gases, one byte each.
            // Helium for gases 0 and 1 follows here, while the remaining helium values are in
            // opening record 1.
            header.OcGas1O2Percent = logData[(Int32) offset + HEADER_OC_GAS_1_O2PERCENT_OFFSET];
            header.OcGas2O2Percent = logData[(Int32) offset + HEADER_OC_GAS_2_O2PERCENT_OFFSET];
            header.OcGas3O2Percent = logData[(Int32) offset + HEADER_OC_GAS_3_O2PERCENT_OFFSET];
            header.OcGas4O2Percent = logData[(Int32) offset + HEADER_OC_GAS_4_O2PERCENT_OFFSET];
            header.CcGas0O2Percent = logData[(Int32) offset + HEADER_CC_GAS_0_O2PERCENT_OFFSET];
            header.CcGas1O2Percent = logData[(Int32) offset + HEADER_CC_GAS_1_O2PERCENT_OFFSET];
            header.CcGas2O2Percent = logData[(Int32) offset + HEADER_CC_GAS_2_O2PERCENT_OFFSET];
            header.CcGas3O2Percent = logData[(Int32) offset + HEADER_CC_GAS_3_O2PERCENT_OFFSET];
            header.CcGas4O2Percent = logData[(Int32) offset + HEADER_CC_GAS_4_O2PERCENT_OFFSET];

            //header.o2_gases_h
            header.OcGas0HePercent = logData[(Int32) offset + HEADER_OC_GAS_0_HEPERCENT_OFFSET];
            header.OcGas1HePercent = logData[(Int32) offset + HEADER_OC_GAS_1_HEPERCENT_OFFSET];

            // header already refers to diveLog.DiveLogHeader, so this stores the same object back
            // and changes nothing.
            diveLog.DiveLogHeader = header;

            return diveLog;
        }

        /// <summary>
        /// Continues the header from opening record 1 with the remaining helium percentages, switch
        /// settings, sensor mode, surface pressure and the 4-byte computer serial number.
        /// </summary>
        private DiveLog parseOpeningRecord1(byte[] logData, UInt32 offset, DiveLog diveLog)
        {
            // These eight helium bytes complete the ten gas mixes whose O2 values and first two
            // helium values came from opening record 0.
            diveLog.DiveLogHeader.OcGas2HePercent = logData[(Int32) offset + HEADER_OC_GAS_2_HEPERCENT_OFFSET];
            diveLog.DiveLogHeader.OcGas3HePercent = logData[(Int32) offset + HEADER_OC_GAS_3_HEPERCENT_OFFSET];
            diveLog.DiveLogHeader.OcGas4HePercent = logData[(Int32) offset + HEADER_OC_GAS_4_HEPERCENT_OFFSET];
            diveLog.DiveLogHeader.CcGas0HePercent = logData[(Int32) offset + HEADER_CC_GAS_0_HEPERCENT_OFFSET];
            diveLog.DiveLogHeader.CcGas1HePercent = logData[(Int32) offset + HEADER_CC_GAS_1_HEPERCENT_OFFSET];
            diveLog.DiveLogHeader.CcGas2HePercent = logData[(Int32) offset + HEADER_CC_GAS_2_HEPERCENT_OFFSET];
            diveLog.DiveLogHeader.CcGas3HePercent = logData[(Int32) offset + HEADER_CC_GAS_3_HEPERCENT_OFFSET];
            diveLog.DiveLogHeader.CcGas4HePercent = logData[(Int32) offset + HEADER_CC_GAS_4_HEPERCENT_OFFSET];

            //header.o2_controller
            diveLog.DiveLogHeader.SwitchUpSetting = logData[(Int32) offset + HEADER_SWITCH_UP_SETTING_OFFSET];
            // Switch settings and depths are single raw bytes with no scaling.
            diveLog.DiveLogHeader.SwitchUpDepth = logData[(Int32) offset + HEADER_SWITCH_UP_DEPTH_OFFSET];
            diveLog.DiveLogHeader.SwitchDownSetting = logData[(Int32) offset + HEADER_SWITCH_DOWN_SETTING_OFFSET];
            diveLog.DiveLogHeader.SwitchDownDepth = logData[(Int32) offset + HEADER_SWITCH_DOWN_DEPTH_OFFSET];

            //header.o2_mode
            diveLog.DiveLogHeader.O2SensorMode = logData[(Int32) offset + HEADER_O2_SENSOR_MODE_OFFSET];

            //header.surface_pressure
            diveLog.DiveLogHeader.SurfacePressure = Convert.ToInt32(logData[(Int32) offset + HEADER_SURFACE_PRESSURE_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + HEADER_SURFACE_PRESSURE_2ND_BYTE_OFFSET];

            //computer serial
            diveLog.DiveLogHeader.ComputerSerialNumber = Convert.ToUInt32((logData[(Int32) offset + HEADER_SERIAL_NUMBER_1ST_BYTE_OFFSET] << 24) | (logData[(Int32) offset + HEADER_SERIAL_NUMBER_2ND_BYTE_OFFSET] << 16) | (logData[(Int32) offset + HEADER_SERIAL_NUMBER_3RD_BYTE_OFFSET] << 8) | logData[(Int32) offset + HEADER_SERIAL_NUMBER_4TH_BYTE_OFFSET]);

            return diveLog;
        }

        /// <summary>
        /// Fills error flag and acknowledgement lists plus deco and PPO2 settings from opening
        /// record 2. It uses the FOOTER_ERROR_* offsets, whose values equal the HEADER_ERROR_*
        /// ones, together with HEADER_* offsets for the rest.
        /// </summary>
        private DiveLog parseOpeningRecord2(byte[] logData, UInt32 offset, DiveLog diveLog)
        {
            //error_flags
            diveLog.DiveLogHeader.ErrorFlags0 = new List<bool> { };
            // A new list is created before the four appends, so parsing a second record 2 replaces
            // the flags rather than extending them. The list holds, in byte order, whatever
            // getErrorCodes returns for each of the four bytes.
            diveLog.DiveLogHeader.ErrorFlags0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_0_1ST_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_0_2ND_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_0_3RD_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_0_4TH_BYTE_OFFSET));

            // Second flag group, built the same way from bytes 0x05 to 0x08.
            diveLog.DiveLogHeader.ErrorFlags1 = new List<bool> { };
            diveLog.DiveLogHeader.ErrorFlags1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_1_1ST_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_1_2ND_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_1_3RD_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_1_4TH_BYTE_OFFSET));

            //error_acks
            diveLog.DiveLogHeader.ErrorAcks0 = new List<bool> { };
            // Acknowledgement groups mirror the flag groups, with bytes 0x09 to 0x0C here and 0x0D
            // to 0x10 for ErrorAcks1.
            diveLog.DiveLogHeader.ErrorAcks0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_0_1ST_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_0_2ND_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_0_3RD_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_0_4TH_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorAcks1 = new List<bool> { };
            diveLog.DiveLogHeader.ErrorAcks1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_1_1ST_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_1_2ND_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_1_3RD_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_1_4TH_BYTE_OFFSET));

            //header.deco_model
            diveLog.DiveLogHeader.DecoModel = logData[(Int32) offset + HEADER_DECO_MODEL];

            //header.vpmb_conservatism
            diveLog.DiveLogHeader.VpmbConservatism = logData[(Int32) offset + HEADER_VPMB_CONSERVATISM];

            //header.solenoid_depth_compensation
            diveLog.DiveLogHeader.SolenoidDepthCompensation = (logData[(Int32) offset + HEADER_SOLENOID_DEPTH_COMPENSATION] == 0) ? false : true;

            //header.ocsc_minimum_ppo2
            diveLog.DiveLogHeader.OcMinimumPPO2 = logData[(Int32) offset + HEADER_OCSC_MINIMUM_PPO2] / 100.0f;

            //header.ocsc_maximum_ppo2
            diveLog.DiveLogHeader.OcMaximumPPO2 = logData[(Int32) offset + HEADER_OCSC_MAXIMUM_PPO2] / 100.0f;

            //header.ocsc_deco_ppo2
            diveLog.DiveLogHeader.OcDecoPPO2 = logData[(Int32) offset + HEADER_OCSC_DECO_PPO2] / 100.0f;

            //header.cc_minimum_ppo2
            diveLog.DiveLogHeader.CcMinimumPPO2 = logData[(Int32) offset + HEADER_CC_MINIMUM_PPO2] / 100.0f;

            //header.cc_maximum_ppo2
            diveLog.DiveLogHeader.CcMaximumPPO2 = logData[(Int32) offset + HEADER_CC_MAXIMUM_PPO2] / 100.0f;

            //header.sensor_display
            diveLog.DiveLogHeader.SensorDisplay = logData[(Int32) offset + HEADER_SENSOR_DISPLAY];

            //header.deco_violated_displayed
            diveLog.DiveLogHeader.DecoViolatedDisplayed = (logData[(Int32) offset + HEADER_DECO_VIOLATED_MESSAGE] == 0) ? false : true;

            //header.last_stop_depth
            diveLog.DiveLogHeader.LastStopDepth = logData[(Int32) offset + HEADER_LAST_STOP_DEPTH];

            //header.surface_interval_delay
            diveLog.DiveLogHeader.EndDiveDelay = Convert.ToInt32((logData[(Int32) offset + HEADER_END_DIVE_DELAY_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + HEADER_END_DIVE_DELAY_2ND_BYTE_OFFSET]);

            //header.clock_format
            diveLog.DiveLogHeader.ClockFormat = logData[(Int32) offset + HEADER_CLOCK_FORMAT];

            return diveLog;
        }

        /// <summary>
        /// Fills header display, salinity, sensor calibration and CO2 and temperature monitor
        /// fields from opening record 3. All two-byte fields are big-endian and stored without
        /// scaling.
        /// </summary>
        private DiveLog parseOpeningRecord3(byte[] logData, UInt32 offset, DiveLog diveLog)
        {
            //header.title_color
            diveLog.DiveLogHeader.TitleColor = logData[(Int32) offset + HEADER_TITLE_COLOUR];

            //header.show_ppo2_in_oc_mode
            diveLog.DiveLogHeader.ShowOCOnlyPPO2 = (logData[(Int32) offset + HEADER_SHOW_PPO2_IN_OC_MODE] == 0) ? false : true;

            //header.salinity
            diveLog.DiveLogHeader.Salinity = Convert.ToInt32((logData[(Int32) offset + HEADER_SALINITY_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + HEADER_SALINITY_2ND_BYTE_OFFSET]);

            //header.gfs
            diveLog.DiveLogHeader.Gfs = logData[(Int32) offset + HEADER_GFS_VALUE];

            //header.cal_status
            diveLog.DiveLogHeader.Sensor1Calibrated = Convert.ToBoolean(logData[(Int32) offset + HEADER_CALIBRATION_STATUS] & 0x1);
            // Calibration status is a bit field in byte 0x06. For example, 0x03 marks sensors 1
            // and 2 calibrated and sensor 3 not calibrated.
            diveLog.DiveLogHeader.Sensor2Calibrated = Convert.ToBoolean(logData[(Int32) offset + HEADER_CALIBRATION_STATUS] & 0x2);
            diveLog.DiveLogHeader.Sensor3Calibrated = Convert.ToBoolean(logData[(Int32) offset + HEADER_CALIBRATION_STATUS] & 0x4);

            //header.sensor1_cal_value
            diveLog.DiveLogHeader.Sensor1CalibrationValue = Convert.ToInt32(logData[(Int32) offset + HEADER_SENSOR_1_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + HEADER_SENSOR_1_CALIBRATION_VALUE_2ND_BYTE_OFFSET];

            //header.sensor2_cal_value
            diveLog.DiveLogHeader.Sensor2CalibrationValue = Convert.ToInt32(logData[(Int32) offset + HEADER_SENSOR_2_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + HEADER_SENSOR_2_CALIBRATION_VALUE_2ND_BYTE_OFFSET];

            //header.sensor3_cal_value
            diveLog.DiveLogHeader.Sensor3CalibrationValue = Convert.ToInt32(logData[(Int32) offset + HEADER_SENSOR_3_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + HEADER_SENSOR_3_CALIBRATION_VALUE_2ND_BYTE_OFFSET];

            //header.sensor1_adc_offset
            diveLog.DiveLogHeader.Sensor1ADCOffset = logData[(Int32) offset + HEADER_SENSOR_1_ADC_OFFSET];

            //header.sensor2_adc_offset
            diveLog.DiveLogHeader.Sensor2ADCOffset = logData[(Int32) offset + HEADER_SENSOR_2_ADC_OFFSET];

            //header.sensor3_adc_offset
            diveLog.DiveLogHeader.Sensor3ADCOffset = logData[(Int32) offset + HEADER_SENSOR_3_ADC_OFFSET];

            //header.ro2_temp_enabled
            diveLog.DiveLogHeader.Co2TempEnabled = logData[(Int32) offset + HEADER_RMS_TEMP_ENABLED];

            //header.co2_temp_warmup_flags
            diveLog.DiveLogHeader.Co2TempWarmupFlags = logData[(Int32) offset + HEADER_RMS_WARMUP_FLAGS];

            //header.co2_temp_ready_flags
            diveLog.DiveLogHeader.Co2TempReadyFlags = logData[(Int32) offset + HEADER_RMS_READY_FLAGS];

            //header.co2_temp_scrubber_state
            diveLog.DiveLogHeader.Co2TempScrubberState = logData[(Int32) offset + HEADER_RMS_SCRUBBER_STATE];

            //header.co2_temp_current_rct
            diveLog.DiveLogHeader.Co2TempCurrentRct = Convert.ToInt32((logData[(Int32) offset + HEADER_CURRENT_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + HEADER_CURRENT_RCT_IN_MINUTES_2ND_BYTE_OFFSET]);

            //header.co2_temp_current_rst
            diveLog.DiveLogHeader.Co2TempCurrentRst = Convert.ToInt32((logData[(Int32) offset + HEADER_CURRENT_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + HEADER_CURRENT_RST_IN_MINUTES_2ND_BYTE_OFFSET]);

            //header.co2_temp_minimum_rct
            diveLog.DiveLogHeader.Co2TempMinimumRct = Convert.ToInt32((logData[(Int32) offset + HEADER_MINIMUM_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + HEADER_MINIMUM_RCT_IN_MINUTES_2ND_BYTE_OFFSET]);

            //header.co2_temp_minimum_rct_dive_minutes
            diveLog.DiveLogHeader.Co2TempMinimumRctDiveMinutes = Convert.ToInt32((logData[(Int32) offset + HEADER_DIVE_TIME_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + HEADER_DIVE_TIME_RCT_IN_MINUTES_2ND_BYTE_OFFSET]);

            //header.co2_temp_minimum_rst
            diveLog.DiveLogHeader.Co2TempMinimumRst = Convert.ToInt32((logData[(Int32) offset + HEADER_MINIMUM_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + HEADER_MINIMUM_RST_IN_MINUTES_2ND_BYTE_OFFSET]);

            //header.co2_temp_minimum_rst_dive_minutes
            diveLog.DiveLogHeader.Co2TempMinimumRstDiveMinutes = Convert.ToInt32((logData[(Int32) offset + HEADER_DIVE_TIME_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + HEADER_DIVE_TIME_RST_IN_MINUTES_2ND_BYTE_OFFSET]);

            return diveLog;
        }

        /// <summary>
        /// Fills header mode, battery, log version, gas state, temperature unit and third error
        /// groups from opening record 4. It also mirrors the log version into FinalLog and copies
        /// the depth unit system from record 0 into DiveSampleUnitSystem.
        /// </summary>
        private DiveLog parseOpeningRecord4(byte[] logData, UInt32 offset, DiveLog diveLog)
        {
            //header.o2_decompression_mode
            diveLog.DiveLogHeader.Mode = logData[(Int32) offset + HEADER_O2_DECOMPRESSION_MODE];

            //header.co2_temp_gender
            diveLog.DiveLogHeader.Co2TempGender = logData[(Int32) offset + HEADER_REVO_CO2_TEMP_GENDER];

            //header.co2_temp_weight
            diveLog.DiveLogHeader.Co2TempWeight = Convert.ToInt32(logData[(Int32) offset + HEADER_CO2_TEMP_WEIGHT_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + HEADER_CO2_TEMP_WEIGHT_2ND_BYTE_OFFSET];

            //header.battery_voltage
            diveLog.DiveLogHeader.InternalBatteryVoltage_d100 = UnitConverter.Round2DecimalPlaces((logData[(Int32) offset + HEADER_BATTERY_VOLTAGE_1ST_BYTE_OFFSET] << 8 | logData[(Int32) offset + HEADER_BATTERY_VOLTAGE_2ND_BYTE_OFFSET]) * 0.01f);

            //header.battery_available
            diveLog.DiveLogHeader.BatteryGuageAvailable = logData[(Int32) offset + HEADER_BATTERY_GUAGE_AVAILABLE] == 0 ? false : true;

            //header.battery_percentage
            diveLog.DiveLogHeader.BatteryPercentage = logData[(Int32) offset + HEADER_BATTERY_PERCENTAGE];

            //header.battery_type
            diveLog.DiveLogHeader.BatteryType = logData[(Int32) offset + HEADER_BATTERY_TYPE];

            //header.battery_setting
            diveLog.DiveLogHeader.BatterySetting = logData[(Int32) offset + HEADER_BATTERY_TYPE_SETTING];

            //header.battery_warning_level
            diveLog.DiveLogHeader.BatteryWarningLevel = Convert.ToInt32((logData[(Int32) offset + HEADER_BATTERY_WARNING_LEVEL_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + HEADER_BATTERY_WARNING_LEVEL_2ND_BYTE_OFFSET]);

            //header.battery_critical_level
            diveLog.DiveLogHeader.BatteryCriticalLevel = Convert.ToInt32((logData[(Int32) offset + HEADER_BATTERY_CRITICAL_LEVEL_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + HEADER_BATTERY_CRITICAL_LEVEL_2ND_BYTE_OFFSET]);

            //header.hsi_location
            diveLog.DiveLogHeader.HSI_Trim_Location = logData[(Int32) offset + HEADER_HSI_TRIM_LOCATION_SETTING];

            //header.format_version
            diveLog.DiveLogHeader.LogVersion = logData[(Int32) offset + HEADER_LOG_VERSION];
            // Mirrors the header log version into FinalLog. A valid final record parsed after this
            // replaces FinalLog and sets LogVersion from its own byte 0x0C.
            diveLog.FinalLog.LogVersion = diveLog.DiveLogHeader.LogVersion;

            //header.gas_state
            diveLog.DiveLogHeader.GasState = Convert.ToInt32((logData[(Int32) offset + HEADER_GAS_STATE_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + HEADER_GAS_STATE_2ND_BYTE_OFFSET]);

            //header.temperatureUnits
            diveLog.DiveLogHeader.TempUnitSystem = logData[(Int32) offset + HEADER_CURRENT_TEMPERATURE_UNITS];

            //header.errorFlags
            diveLog.DiveLogHeader.ErrorFlags2 = new List<bool> { };
            diveLog.DiveLogHeader.ErrorFlags2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_2_1ST_BYTE_OFFSET)); //error_flags_2_a
            diveLog.DiveLogHeader.ErrorFlags2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_2_2ND_BYTE_OFFSET)); //error_flags_2_b
            diveLog.DiveLogHeader.ErrorFlags2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_2_3RD_BYTE_OFFSET)); //error_flags_2_c
            diveLog.DiveLogHeader.ErrorFlags2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_2_4TH_BYTE_OFFSET)); //error_flags_2_d

            //header.errorAcks
            diveLog.DiveLogHeader.ErrorAcks2 = new List<bool> { };
            diveLog.DiveLogHeader.ErrorAcks2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + HEADER_ERROR_ACKS_2_1ST_BYTE_OFFSET));  //error_acks_2_a
            diveLog.DiveLogHeader.ErrorAcks2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + HEADER_ERROR_ACKS_2_2ND_BYTE_OFFSET));  //error_acks_2_b
            diveLog.DiveLogHeader.ErrorAcks2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + HEADER_ERROR_ACKS_2_3RD_BYTE_OFFSET));  //error_acks_2_c
            diveLog.DiveLogHeader.ErrorAcks2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + HEADER_ERROR_ACKS_2_4TH_BYTE_OFFSET));  //error_acks_2_d

            //header.AI_Mode
            diveLog.DiveLogHeader.AI_Mode = logData[(Int32) offset + HEADER_AI_MODE];

            //header.GTR_Mode
            diveLog.DiveLogHeader.GTR_Mode = logData[(Int32) offset + HEADER_GTR_MODE];

            //header.AI_Unit
            diveLog.DiveLogHeader.AI_Unit = logData[(Int32) offset + HEADER_AI_UNIT];
            // Copies the unit system that opening record 0 read from byte 0x08. If record 4 comes
            // before record 0 in the buffer, this copies DepthUnitSystem's default instead.
            diveLog.DiveLogHeader.DiveSampleUnitSystem = diveLog.DiveLogHeader.DepthUnitSystem;

            return diveLog;
        }

        /// <summary>
        /// Fills header details of two tanks from opening record 5. Each tank has a 3-byte serial
        /// rendered as six hex characters and three 16-bit big-endian values. Tank 2 uses the same
        /// layout 9 bytes later.
        /// </summary>
        private DiveLog parseOpeningRecord5(byte[] logData, UInt32 offset, DiveLog diveLog)
        {
            //AI_T1_SerialNumber
            diveLog.DiveLogHeader.AI_T1_SerialNumber = logData[(Int32) offset + HEADER_AI_T1_SERIAL_NUMBER_1ST_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                                                       logData[(Int32) offset + HEADER_AI_T1_SERIAL_NUMBER_2ND_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                                                       logData[(Int32) offset + HEADER_AI_T1_SERIAL_NUMBER_3RD_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT);

            //AI_T1_TankSize
            diveLog.DiveLogHeader.AI_T1_TankSize = Convert.ToInt32(logData[(Int32) offset + HEADER_AI_T1_TANK_SIZE_1ST_BYTE_OFFSET] << 8) |
                                                   logData[(Int32) offset + HEADER_AI_T1_TANK_SIZE_2ND_BYTE_OFFSET];

            //AI_T1_MaxPressure
            diveLog.DiveLogHeader.AI_T1_MaxPressure = Convert.ToInt32(logData[(Int32) offset + HEADER_AI_T1_MAX_PRESSURE_1ST_BYTE_OFFSET] << 8) |
                                                      logData[(Int32) offset + HEADER_AI_T1_MAX_PRESSURE_2ND_BYTE_OFFSET];

            //AI_T1_ReservePressure
            diveLog.DiveLogHeader.AI_T1_ReservePressure = Convert.ToInt32(logData[(Int32) offset + HEADER_AI_T1_RESERVE_PRESSURE_1ST_BYTE_OFFSET] << 8) |
                                                          logData[(Int32) offset + HEADER_AI_T1_RESERVE_PRESSURE_2ND_BYTE_OFFSET];

            //AI_T2_SerialNumber
            diveLog.DiveLogHeader.AI_T2_SerialNumber = logData[(Int32) offset + HEADER_AI_T2_SERIAL_NUMBER_1ST_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                                                       logData[(Int32) offset + HEADER_AI_T2_SERIAL_NUMBER_2ND_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                                                       logData[(Int32) offset + HEADER_AI_T2_SERIAL_NUMBER_3RD_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT);

            //AI_T2_TankSize
            diveLog.DiveLogHeader.AI_T2_TankSize = Convert.ToInt32(logData[(Int32) offset + HEADER_AI_T2_TANK_SIZE_1ST_BYTE_OFFSET] << 8) |
                                                   logData[(Int32) offset + HEADER_AI_T2_TANK_SIZE_2ND_BYTE_OFFSET];

            //AI_T2_MaxPressure
            diveLog.DiveLogHeader.AI_T2_MaxPressure = Convert.ToInt32(logData[(Int32) offset + HEADER_AI_T2_MAX_PRESSURE_1ST_BYTE_OFFSET] << 8) |
                                                      logData[(Int32) offset + HEADER_AI_T2_MAX_PRESSURE_2ND_BYTE_OFFSET];

            //AI_T2_ReservePressure
            diveLog.DiveLogHeader.AI_T2_ReservePressure = Convert.ToInt32(logData[(Int32) offset + HEADER_AI_T2_RESERVE_PRESSURE_1ST_BYTE_OFFSET] << 8) |
                                                          logData[(Int32) offset + HEADER_AI_T2_RESERVE_PRESSURE_2ND_BYTE_OFFSET];

            return diveLog;
        }

        /// <summary>
        /// Decodes one 32-byte sample slot into a new DiveLogSample. time is supplied by GetDiveLog
        /// from the count of earlier samples. Several fields are scaled, some are bit fields of one
        /// packed byte, and one byte is routed to one of two properties depending on the next stop
        /// depth.
        /// </summary>
        private DiveLogSample parseDiveSample(byte[] logData, UInt32 offset, Int32 time)
        {
            DiveLogSample currentDiveLogSample = new DiveLogSample();

            currentDiveLogSample.Time = time;
            // Fixed at 0 for every sample. The slot's byte 0, which is 0x01 for samples, is not
            // copied.
            currentDiveLogSample.DiveSampleIdentifier = 0;
            // Depth is 16-bit in tenths. Bytes 0x01 and 0x2C give 300, which becomes 30.0f.
            currentDiveLogSample.Depth = Convert.ToInt32((logData[(Int32) offset + DEPTH_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + DEPTH_2ND_BYTE_OFFSET]) * 0.1f;
            // Next stop depth stays an unscaled integer, unlike depth. Its zero or non-zero value
            // decides how byte 0x0A is used further down.
            currentDiveLogSample.NextStopDepth = Convert.ToInt32((logData[(Int32) offset + NEXTSTOPDEPTH_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + NEXTSTOPDEPTH_2ND_BYTE_OFFSET]);
            currentDiveLogSample.TimeToSurface = Convert.ToInt32((logData[(Int32) offset + TIMETOSURFACE_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + TIMETOSURFACE_2ND_BYTE_OFFSET]);
            // Average PPO2 is one byte in hundredths, so 98 becomes 0.98f.
            currentDiveLogSample.AveragePPO2 = logData[(Int32) offset + AVERAGEPPO2_OFFSET] * 0.01f;
            currentDiveLogSample.CurrentGasO2Percent = logData[(Int32) offset + CURRENTGASO2PERCENT_OFFSET];
            currentDiveLogSample.CurrentGasHePercent = logData[(Int32) offset + CURRENTGASHEPERCENT_OFFSET];
            // Worked example: a GAS byte of 0xD5 (binary 1101 0101) gives GasSwitchNeeded true,
            // ExternalPPO2 0, SetPointType 1, CircuitSwitchType 0, CircuitMode 1 and
            // SolenoidFiredCount 3.
            currentDiveLogSample.GasSwitchNeeded = Convert.ToBoolean(logData[(Int32) offset + GAS_OFFSET] & GASSWITCH_MASK);
            currentDiveLogSample.ExternalPPO2 = (Int32) ((logData[(Int32) offset + GAS_OFFSET] >> 1) & EXTERNALPPO2_MASK);
            currentDiveLogSample.SetPointType = (Int32) ((logData[(Int32) offset + GAS_OFFSET] >> 2) & SETPOINTTYPE_MASK);
            // Bits 6 and 7 together form a count from 0 to 3.
            currentDiveLogSample.SolenoidFiredCount = (Int32) ((logData[(Int32) offset + GAS_OFFSET] >> 6) & SOLENOIDFIREDCOUNT_MASK);
            // Water temperature is one unsigned byte copied as read, so it ranges from 0 to 255
            // with no sign or scaling.
            currentDiveLogSample.WaterTemperature = logData[(Int32) offset + WATERTEMPERATURE_OFFSET];

            // Circuit switch type is bit 3 and circuit mode is bit 4 of the same GAS byte.
            currentDiveLogSample.CircuitSwitchType = Convert.ToInt32((logData[(Int32) offset + GAS_OFFSET] >> 3) & CIRCUIT_MASK);
            currentDiveLogSample.CircuitSwitchType = (Int32) ((logData[(Int32) offset + GAS_OFFSET] >> 3) & CIRCUIT_MASK);
            currentDiveLogSample.CircuitMode = (int) (logData[(Int32) offset + GAS_OFFSET] >> 4) & (int) CIRCUIT_MASK;
            // Each sensor value is a single unsigned byte, so 0 to 255.
            currentDiveLogSample.Sensor1Millivolts = logData[(Int32) offset + SENSOR1MILLIVOLTS_OFFSET];
            currentDiveLogSample.Sensor2Millivolts = logData[(Int32) offset + SENSOR2MILLIVOLTS_OFFSET];
            currentDiveLogSample.Sensor3Millivolts = logData[(Int32) offset + SENSOR3MILLIVOLTS_OFFSET];

            // When no stop is pending, byte 0x0A is the no-deco limit. Otherwise it is the next
            // stop time. Only one of the two properties is set per sample, and the other keeps its
            // default.
            if (currentDiveLogSample.NextStopDepth == 0)
            {
                currentDiveLogSample.CurrentNoDecoLimit = (int) logData[(Int32) offset + CURRENTNODECOLIMIT_OFFSET];
            }
            else
            {
                currentDiveLogSample.NextStopTime = (int) logData[(Int32) offset + CURRENTNODECOLIMIT_OFFSET];
            }

            // Sensor 0 is a 16-bit word. For example, bytes 0x21 and 0xF4 give 0x21F4, which
            // yields battery 0x2000 and pressure 0x1F4 * 2 = 1000. The raw word is kept in
            // sensor0_data as well.
            Int32 wai_data0 = Convert.ToInt32((logData[(Int32) offset + WAI_SENSOR_0_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + WAI_SENSOR_0_2ND_BYTE_OFFSET]);
            currentDiveLogSample.sensor0_data = wai_data0;
            // The top nibble is masked but not shifted, so the battery value is a multiple of
            // 0x1000, such as 0x2000 = 8192 rather than 2.
            currentDiveLogSample.WAISensor0Battery = wai_data0 & 0xF000;
            // The low 12 bits are doubled, so pressure ranges from 0 to 0xFFF * 2 = 8190 in steps
            // of 2.
            currentDiveLogSample.WAISensor0Pressure = (wai_data0 & 0x0FFF) * 2;
            // One unsigned byte, stored as 0 to 255.
            currentDiveLogSample.WAISensorGasTimeRemaining = Convert.ToInt32(logData[(Int32) offset + WAI_GAS_TIME_REMAIN_SENSOR_OFFSET]);

            // Sensor 1 uses the same split as sensor 0, but its word sits at 0x14 to 0x15.
            Int32 wai_data1 = Convert.ToInt32((logData[(Int32) offset + WAI_SENSOR_1_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + WAI_SENSOR_1_2ND_BYTE_OFFSET]);
            currentDiveLogSample.sensor1_data = wai_data1;
            currentDiveLogSample.WAISensor1Battery = wai_data1 & 0xF000;
            currentDiveLogSample.WAISensor1Pressure = (wai_data1 & 0x0FFF) * 2;

            // 16-bit value in hundredths. A raw 1234 is kept in sac_data and becomes SAC 12.34f.
            Int32 sac_data = Convert.ToInt32((logData[(Int32) offset + RESPIRATORY_MINUTE_VOLUME_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + RESPIRATORY_MINUTE_VOLUME_2ND_BYTE_OFFSET]);
            currentDiveLogSample.sac_data = sac_data;
            currentDiveLogSample.SAC = sac_data * 0.01f;

            // The setpoint here is the raw byte, not divided by 100 as the header setpoints are.
            currentDiveLogSample.CurrentPPO2SetPoint = logData[(Int32) offset + CURRENTPPO2SETPOINT_OFFSET];
            // CNS, ceiling and GF99 are single raw bytes.
            currentDiveLogSample.CentralNervousSystemPercentage = logData[(Int32) offset + CENTRALNERVOUSSYSTEMPERCENTAGE_OFFSET];
            currentDiveLogSample.DecoCeiling = logData[(Int32) offset + DECOCEILING_OFFSET];
            currentDiveLogSample.Gf99 = logData[(Int32) offset + GF99_OFFSET];
            // Big-endian 16-bit value stored unscaled.
            currentDiveLogSample.AtPlusFive = Convert.ToInt32((logData[(Int32) offset + ATPLUSFIVE_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + ATPLUSFIVE_2ND_BYTE_OFFSET]);
            // Battery voltage in hundredths. Bytes 0x01 and 0x9A give 410, which becomes 4.10f.
            // The arithmetic stays in int until the float division.
            currentDiveLogSample.BatteryVoltage = ((logData[(Int32) offset + BATTERYVOLTAGE_OFFSET_MSB] << 8) | logData[(Int32) offset + BATTERYVOLTAGE_OFFSET_LSB]) / 100.0f;

            return currentDiveLogSample;
        }

        /// <summary>
        /// Fills footer summary values from closing record 0: max depth, dive time, battery, CNS,
        /// timestamp, sensor status, setpoints and the first gas mixes. A few footer fields get
        /// fixed values instead of bytes from the record.
        /// </summary>
        private DiveLog parseClosingRecord0(byte[] logData, UInt32 offset, DiveLog diveLog)
        {
            // The footer dive number is always set to 0. The number taken from the data is the
            // header's, read from opening record 0.
            diveLog.DiveLogFooter.DiveNumber = 0;
            // Max depth uses the same tenths scaling as sample depth, so 0x01 and 0x2C give 30.0f.
            diveLog.DiveLogFooter.MaxDiveDepth = Convert.ToInt32((logData[(Int32) offset + FOOTER_MAX_DIVE_DEPTH_1ST_BYTE] << 8) | logData[(Int32) offset + FOOTER_MAX_DIVE_DEPTH_2ND_BYTE]) * 0.1f;

            //a bit of off-by and on bit shifting
            diveLog.DiveLogFooter.DiveTimeInSeconds = Convert.ToInt32(((logData[(Int32) offset + FOOTER_DIVE_TIME_OFFSET_3RD_BYTE] & 0xFF) | ((logData[(Int32) offset + FOOTER_DIVE_TIME_OFFSET_2ND_BYTE] & 0xFF) << 8)) | ((logData[(Int32) offset + FOOTER_DIVE_TIME_OFFSET_1ST_BYTE] & 0x0F) << 16));
            // Same tenths scaling as the header's internal battery voltage.
            diveLog.DiveLogFooter.InternalBatteryVoltage = logData[(Int32) offset + FOOTER_INTERNAL_BATTERY_VOLTAGE_OFFSET] * 0.1f;
            diveLog.DiveLogFooter.CnsPercent = Convert.ToInt32((logData[(Int32) offset + FOOTER_CNS_PERCENT_OFFSET_1ST_BYTE] << 8) | logData[(Int32) offset + FOOTER_CNS_PERCENT_OFFSET_2ND_BYTE]);
            // Same 4-byte big-endian assembly as the header timestamp, with each shifted byte cast
            // to UInt32 so a high top byte keeps its bits.
            diveLog.DiveLogFooter.Timestamp = (UInt32) (logData[(Int32) offset + FOOTER_TIME_STAMP_OFFSET_1ST_BYTE] << 24) | (UInt32) (logData[(Int32) offset + FOOTER_TIME_STAMP_OFFSET_2ND_BYTE] << 16) | (UInt32) (logData[(Int32) offset + FOOTER_TIME_STAMP_OFFSET_3RD_BYTE] << 8) | logData[(Int32) offset + FOOTER_TIME_STAMP_OFFSET_4TH_BYTE];
            // The three status bits are decoded as in opening record 0, using the shared sensor
            // masks.
            diveLog.DiveLogFooter.O2Sensor1Status = Convert.ToBoolean(logData[(Int32) offset + FOOTER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_1_MASK);
            diveLog.DiveLogFooter.O2Sensor2Status = Convert.ToBoolean(logData[(Int32) offset + FOOTER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_2_MASK);
            diveLog.DiveLogFooter.O2Sensor3Status = Convert.ToBoolean(logData[(Int32) offset + FOOTER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_3_MASK);
            // Setpoints are bytes in hundredths, so 130 becomes 1.30f.
            diveLog.DiveLogFooter.LowPPO2Setpoint = (logData[(Int32) offset + FOOTER_LOW_PPO2_SET_POINT_OFFSET]) / 100.0f;
            diveLog.DiveLogFooter.HighPPO2Setpoint = (logData[(Int32) offset + FOOTER_HIGH_PPO2_SET_POINT_OFFSET]) / 100.0f;
            // The footer firmware version is set to an empty string. The firmware byte taken from
            // the data is the header's, read from opening record 0.
            diveLog.DiveLogFooter.FirmwareVersion = "";
            // Ten O2 bytes and the first two helium bytes, in the same order as opening record 0.
            diveLog.DiveLogFooter.OcGas0O2Percent = logData[(Int32) offset + FOOTER_OC_GAS_0_O2PERCENT_OFFSET];
            diveLog.DiveLogFooter.OcGas1O2Percent = logData[(Int32) offset + FOOTER_OC_GAS_1_O2PERCENT_OFFSET];
            diveLog.DiveLogFooter.OcGas2O2Percent = logData[(Int32) offset + FOOTER_OC_GAS_2_O2PERCENT_OFFSET];
            diveLog.DiveLogFooter.OcGas3O2Percent = logData[(Int32) offset + FOOTER_OC_GAS_3_O2PERCENT_OFFSET];
            diveLog.DiveLogFooter.OcGas4O2Percent = logData[(Int32) offset + FOOTER_OC_GAS_4_O2PERCENT_OFFSET];
            diveLog.DiveLogFooter.CcGas0O2Percent = logData[(Int32) offset + FOOTER_CC_GAS_0_O2PERCENT_OFFSET];
            diveLog.DiveLogFooter.CcGas1O2Percent = logData[(Int32) offset + FOOTER_CC_GAS_1_O2PERCENT_OFFSET];
            diveLog.DiveLogFooter.CcGas2O2Percent = logData[(Int32) offset + FOOTER_CC_GAS_2_O2PERCENT_OFFSET];
            diveLog.DiveLogFooter.CcGas3O2Percent = logData[(Int32) offset + FOOTER_CC_GAS_3_O2PERCENT_OFFSET];
            diveLog.DiveLogFooter.CcGas4O2Percent = logData[(Int32) offset + FOOTER_CC_GAS_4_O2PERCENT_OFFSET];
            diveLog.DiveLogFooter.OcGas0HePercent = logData[(Int32) offset + FOOTER_OC_GAS_0_HEPERCENT_OFFSET];
            diveLog.DiveLogFooter.OcGas1HePercent = logData[(Int32) offset + FOOTER_OC_GAS_1_HEPERCENT_OFFSET];

            return diveLog;
        }

        /// <summary>
        /// Fills footer helium percentages, switch settings, sensor mode, gradient factors and
        /// surface pressure from closing record 1. Unlike opening record 1, no serial number is
        /// read here.
        /// </summary>
        private DiveLog parseClosingRecord1(byte[] logData, UInt32 offset, DiveLog diveLog)
        {
            // Completes the helium values for gases 2 to 4 and the five closed-circuit gases.
            diveLog.DiveLogFooter.OcGas2HePercent = logData[(Int32) offset + FOOTER_OC_GAS_2_HEPERCENT_OFFSET];
            diveLog.DiveLogFooter.OcGas3HePercent = logData[(Int32) offset + FOOTER_OC_GAS_3_HEPERCENT_OFFSET];
            diveLog.DiveLogFooter.OcGas4HePercent = logData[(Int32) offset + FOOTER_OC_GAS_4_HEPERCENT_OFFSET];
            diveLog.DiveLogFooter.CcGas0HePercent = logData[(Int32) offset + FOOTER_CC_GAS_0_HEPERCENT_OFFSET];
            diveLog.DiveLogFooter.CcGas1HePercent = logData[(Int32) offset + FOOTER_CC_GAS_1_HEPERCENT_OFFSET];
            diveLog.DiveLogFooter.CcGas2HePercent = logData[(Int32) offset + FOOTER_CC_GAS_2_HEPERCENT_OFFSET];
            diveLog.DiveLogFooter.CcGas3HePercent = logData[(Int32) offset + FOOTER_CC_GAS_3_HEPERCENT_OFFSET];
            diveLog.DiveLogFooter.CcGas4HePercent = logData[(Int32) offset + FOOTER_CC_GAS_4_HEPERCENT_OFFSET];
            diveLog.DiveLogFooter.SwitchUpSetting = logData[(Int32) offset + FOOTER_SWITCH_UP_SETTING_OFFSET];
            diveLog.DiveLogFooter.SwitchUpDepth = logData[(Int32) offset + FOOTER_SWITCH_UP_DEPTH_OFFSET];
            diveLog.DiveLogFooter.SwitchDownSetting = logData[(Int32) offset + FOOTER_SWITCH_DOWN_SETTING_OFFSET];
            diveLog.DiveLogFooter.SwitchDownDepth = logData[(Int32) offset + FOOTER_SWITCH_DOWN_DEPTH_OFFSET];
            diveLog.DiveLogFooter.O2SensorMode = logData[(Int32) offset + FOOTER_O2_SENSOR_MODE_OFFSET];
            // The footer's gradient factors come from this record, while the header's come from
            // opening record 0.
            diveLog.DiveLogFooter.GradientFactorLow = logData[(Int32) offset + FOOTER_GRADIENT_FACTOR_LOW];
            diveLog.DiveLogFooter.GradientFactorHigh = logData[(Int32) offset + FOOTER_GRADIENT_FACTOR_HIGH];
            // 16-bit big-endian surface pressure, read the same way as in opening record 1.
            diveLog.DiveLogFooter.SurfacePressure = Convert.ToInt32(logData[(Int32) offset + FOOTER_SURFACE_PRESSURE_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + FOOTER_SURFACE_PRESSURE_2ND_BYTE_OFFSET];

            return diveLog;
        }

        /// <summary>
        /// Fills the footer error and ack lists and the deco and PPO2 settings from closing record
        /// 2, in the same layout as parseOpeningRecord2.
        /// </summary>
        private DiveLog parseClosingRecord2(byte[] logData, UInt32 offset, DiveLog diveLog)
        {
            // A fresh list for each group means a repeated closing record 2 replaces rather than
            // extends. Each list holds getErrorCodes' output for its four bytes in order.
            diveLog.DiveLogFooter.ErrorFlags0 = new List<bool> { };
            diveLog.DiveLogFooter.ErrorFlags0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_0_1ST_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_0_2ND_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_0_3RD_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_0_4TH_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorFlags1 = new List<bool> { };
            diveLog.DiveLogFooter.ErrorFlags1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_1_1ST_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_1_2ND_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_1_3RD_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_1_4TH_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorAcks0 = new List<bool> { };
            diveLog.DiveLogFooter.ErrorAcks0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_0_1ST_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_0_2ND_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_0_3RD_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_0_4TH_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorAcks1 = new List<bool> { };
            diveLog.DiveLogFooter.ErrorAcks1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_1_1ST_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_1_2ND_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_1_3RD_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_1_4TH_BYTE_OFFSET));

            // The deco model is one raw byte.
            diveLog.DiveLogFooter.DecoModel = logData[(Int32) offset + FOOTER_DECO_MODEL];
            // The footer conservatism is always 0. Only the header reads the conservatism byte, at
            // offset 0x13 of opening record 2.
            diveLog.DiveLogFooter.VpmbConservatism = 0;
            // Any non-zero byte means true, as in the header.
            diveLog.DiveLogFooter.SolenoidDepthCompensation = (logData[(Int32) offset + FOOTER_SOLENOID_DEPTH_COMPENSATION] != 0) ? true : false;
            // The five PPO2 limits are bytes in hundredths, so 160 becomes 1.60f.
            diveLog.DiveLogFooter.OcMinimumPPO2 = logData[(Int32) offset + FOOTER_OCSC_MINIMUM_PPO2] / 100.0f;
            diveLog.DiveLogFooter.OcMaximumPPO2 = logData[(Int32) offset + FOOTER_OCSC_MAXIMUM_PPO2] / 100.0f;
            diveLog.DiveLogFooter.OcDecoPPO2 = logData[(Int32) offset + FOOTER_OCSC_DECO_PPO2] / 100.0f;
            diveLog.DiveLogFooter.CcMinimumPPO2 = logData[(Int32) offset + FOOTER_CC_MINIMUM_PPO2] / 100.0f;
            diveLog.DiveLogFooter.CcMaximumPPO2 = logData[(Int32) offset + FOOTER_CC_MAXIMUM_PPO2] / 100.0f;
            diveLog.DiveLogFooter.SensorDisplay = logData[(Int32) offset + FOOTER_SENSOR_DISPLAY];
            diveLog.DiveLogFooter.DecoViolatedDisplayed = (logData[(Int32) offset + FOOTER_DECO_VIOLATED_MESSAGE] != 0) ? true : false;
            diveLog.DiveLogFooter.LastStopDepth = logData[(Int32) offset + FOOTER_LAST_STOP_DEPTH];
            // Big-endian 16-bit delay.
            diveLog.DiveLogFooter.EndDiveDelay = Convert.ToInt32((logData[(Int32) offset + FOOTER_END_DIVE_DELAY_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + FOOTER_END_DIVE_DELAY_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.ClockFormat = logData[(Int32) offset + FOOTER_CLOCK_FORMAT];

            return diveLog;
        }

        /// <summary>
        /// Fills footer display, salinity, calibration and CO2 and temperature monitor fields from
        /// closing record 3, in the same layout as opening record 3.
        /// </summary>
        private DiveLog parseClosingRecord3(byte[] logData, UInt32 offset, DiveLog diveLog)
        {
            diveLog.DiveLogFooter.TitleColor = logData[(Int32) offset + FOOTER_TITLE_COLOUR];
            diveLog.DiveLogFooter.ShowOCOnlyPPO2 = (logData[(Int32) offset + FOOTER_SHOW_PPO2_IN_OC_MODE] != 0) ? true : false;
            diveLog.DiveLogFooter.Salinity = Convert.ToInt32((logData[(Int32) offset + FOOTER_SALINITY_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + FOOTER_SALINITY_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.Gfs = logData[(Int32) offset + FOOTER_GFS_VALUE];
            // Uses the shared sensor masks 0x1, 0x2 and 0x4 on the calibration byte. A byte of
            // 0x06 gives sensors 2 and 3 calibrated.
            diveLog.DiveLogFooter.Sensor1Calibrated = Convert.ToBoolean(logData[(Int32) offset + FOOTER_CALIBRATION_STATUS] & O2_SENSOR_1_MASK);
            diveLog.DiveLogFooter.Sensor2Calibrated = Convert.ToBoolean(logData[(Int32) offset + FOOTER_CALIBRATION_STATUS] & O2_SENSOR_2_MASK);
            diveLog.DiveLogFooter.Sensor3Calibrated = Convert.ToBoolean(logData[(Int32) offset + FOOTER_CALIBRATION_STATUS] & O2_SENSOR_3_MASK);
            // Calibration values are big-endian 16-bit, with the shift inside Convert.ToInt32 and
            // the OR outside.
            diveLog.DiveLogFooter.Sensor1CalibrationValue = Convert.ToInt32(logData[(Int32) offset + FOOTER_SENSOR_1_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + FOOTER_SENSOR_1_CALIBRATION_VALUE_2ND_BYTE_OFFSET];
            diveLog.DiveLogFooter.Sensor2CalibrationValue = Convert.ToInt32(logData[(Int32) offset + FOOTER_SENSOR_2_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + FOOTER_SENSOR_2_CALIBRATION_VALUE_2ND_BYTE_OFFSET];
            diveLog.DiveLogFooter.Sensor3CalibrationValue = Convert.ToInt32(logData[(Int32) offset + FOOTER_SENSOR_3_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + FOOTER_SENSOR_3_CALIBRATION_VALUE_2ND_BYTE_OFFSET];
            diveLog.DiveLogFooter.Sensor1ADCOffset = logData[(Int32) offset + FOOTER_SENSOR_1_ADC_OFFSET];
            diveLog.DiveLogFooter.Sensor2ADCOffset = logData[(Int32) offset + FOOTER_SENSOR_2_ADC_OFFSET];
            diveLog.DiveLogFooter.Sensor3ADCOffset = logData[(Int32) offset + FOOTER_SENSOR_3_ADC_OFFSET];
            diveLog.DiveLogFooter.Co2TempEnabled = logData[(Int32) offset + FOOTER_RMS_TEMP_ENABLED];
            diveLog.DiveLogFooter.Co2TempWarmupFlags = logData[(Int32) offset + FOOTER_RMS_WARMUP_FLAGS];
            diveLog.DiveLogFooter.Co2TempReadyFlags = logData[(Int32) offset + FOOTER_RMS_READY_FLAGS];
            diveLog.DiveLogFooter.Co2TempScrubberState = logData[(Int32) offset + FOOTER_RMS_SCRUBBER_STATE];
            // Six 16-bit RCT and RST values, each combined high byte first.
            diveLog.DiveLogFooter.Co2TempCurrentRct = Convert.ToInt32((logData[(Int32) offset + FOOTER_CURRENT_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + FOOTER_CURRENT_RCT_IN_MINUTES_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.Co2TempCurrentRst = Convert.ToInt32((logData[(Int32) offset + FOOTER_CURRENT_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + FOOTER_CURRENT_RST_IN_MINUTES_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.Co2TempMinimumRct = Convert.ToInt32((logData[(Int32) offset + FOOTER_MINIMUM_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + FOOTER_MINIMUM_RCT_IN_MINUTES_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.Co2TempMinimumRctDiveMinutes = Convert.ToInt32((logData[(Int32) offset + FOOTER_DIVE_TIME_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + FOOTER_DIVE_TIME_RCT_IN_MINUTES_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.Co2TempMinimumRst = Convert.ToInt32((logData[(Int32) offset + FOOTER_MINIMUM_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + FOOTER_MINIMUM_RST_IN_MINUTES_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.Co2TempMinimumRstDiveMinutes = Convert.ToInt32((logData[(Int32) offset + FOOTER_DIVE_TIME_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + FOOTER_DIVE_TIME_RST_IN_MINUTES_2ND_BYTE_OFFSET]);

            return diveLog;
        }

        /// <summary>
        /// Fills footer mode, battery, log version, gas state, temperature units, third error
        /// groups and AI settings from closing record 4. Unlike the header parser, it does not
        /// touch FinalLog or DiveSampleUnitSystem.
        /// </summary>
        private DiveLog parseClosingRecord4(byte[] logData, UInt32 offset, DiveLog diveLog)
        {
            diveLog.DiveLogFooter.Mode = logData[(Int32) offset + FOOTER_O2_DECOMPRESSION_MODE];
            diveLog.DiveLogFooter.Co2TempGender = logData[(Int32) offset + FOOTER_REVO_CO2_TEMP_GENDER];
            diveLog.DiveLogFooter.Co2TempWeight = Convert.ToInt32(logData[(Int32) offset + FOOTER_CO2_TEMP_WEIGHT_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + FOOTER_CO2_TEMP_WEIGHT_2ND_BYTE_OFFSET];
            // Hundredths with rounding. A raw 395 becomes 3.95.
            diveLog.DiveLogFooter.InternalBatteryVoltage_d100 = UnitConverter.Round2DecimalPlaces((logData[(Int32) offset + FOOTER_BATTERY_VOLTAGE_1ST_BYTE_OFFSET] << 8 | logData[(Int32) offset + FOOTER_BATTERY_VOLTAGE_2ND_BYTE_OFFSET]) * 0.01f);
            diveLog.DiveLogFooter.BatteryGuageAvailable = logData[(Int32) offset + FOOTER_BATTERY_GUAGE_AVAILABLE] == 0 ? false : true;
            diveLog.DiveLogFooter.BatteryPercentage = logData[(Int32) offset + FOOTER_BATTERY_PERCENTAGE];
            diveLog.DiveLogFooter.BatteryType = logData[(Int32) offset + FOOTER_BATTERY_TYPE];
            diveLog.DiveLogFooter.BatterySetting = logData[(Int32) offset + FOOTER_BATTERY_TYPE_SETTING];
            diveLog.DiveLogFooter.BatteryWarningLevel = Convert.ToInt32((logData[(Int32) offset + FOOTER_BATTERY_WARNING_LEVEL_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + FOOTER_BATTERY_WARNING_LEVEL_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.BatteryCriticalLevel = Convert.ToInt32((logData[(Int32) offset + FOOTER_BATTERY_CRITICAL_LEVEL_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + FOOTER_BATTERY_CRITICAL_LEVEL_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.HSI_Trim_Location = logData[(Int32) offset + FOOTER_HSI_TRIM_LOCATION_SETTING];
            // The footer log version stays in the footer only. FinalLog.LogVersion is set from the
            // header or from the final record.
            diveLog.DiveLogFooter.LogVersion = logData[(Int32) offset + FOOTER_LOG_VERSION];
            diveLog.DiveLogFooter.GasState = Convert.ToInt32((logData[(Int32) offset + FOOTER_GAS_STATE_1ST_BYTE_OFFSET] << 8) | logData[(Int32) offset + FOOTER_GAS_STATE_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.TempUnitSystem = logData[(Int32) offset + FOOTER_CURRENT_TEMPERATURE_UNITS];

            // New list per parse, built from bytes 0x14 to 0x17. ErrorAcks2 below uses 0x18 to
            // 0x1B.
            diveLog.DiveLogFooter.ErrorFlags2 = new List<bool> { };
            diveLog.DiveLogFooter.ErrorFlags2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_2_1ST_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_2_2ND_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_2_3RD_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_2_4TH_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorAcks2 = new List<bool> { };
            diveLog.DiveLogFooter.ErrorAcks2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_2_1ST_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_2_2ND_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_2_3RD_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_2_4TH_BYTE_OFFSET));

            // AI mode, GTR mode and AI unit are raw bytes, as in the header.
            diveLog.DiveLogFooter.AI_Mode = logData[(Int32) offset + FOOTER_AI_MODE];
            diveLog.DiveLogFooter.GTR_Mode = logData[(Int32) offset + FOOTER_GTR_MODE];
            diveLog.DiveLogFooter.AI_Unit = logData[(Int32) offset + FOOTER_AI_UNIT];

            return diveLog;
        }

        /// <summary>
        /// Reads the first sixteen bytes of a final record into a new FinalLog and makes it the
        /// log's FinalLog. GetDiveLog calls it only after confirming the 0xff 0xfd marker, and then
        /// skips the rest of the 128-byte record.
        /// </summary>
        private DiveLog parseFinalLog(byte[] logData, UInt32 offset, DiveLog diveLog)
        {
            // A brand-new object replaces the existing FinalLog. This drops the Product of -1 and
            // any SoftwareVersion or LogVersion copied in by opening records 0 and 4 before this
            // point.
            FinalLog finalLog = new FinalLog();
            // The serial number comes from ParseSWByteUtil.GetFinalLogSerialNumber, given the
            // buffer and the record start.
            finalLog.ComputerSerialNum = ParseSWByteUtil.GetFinalLogSerialNumber(logData, offset);
            // 24-bit big-endian address. Bytes 0x01, 0x02 and 0x03 give 0x010203 = 66051. The int
            // is never negative, so Convert.ToUInt32 cannot overflow here.
            finalLog.NextEEPROMAddress = Convert.ToUInt32(logData[(Int32) offset + FINAL_LOG_NEXT_EEPROM_ADDRESS_1] << 16 | logData[(Int32) offset + FINAL_LOG_NEXT_EEPROM_ADDRESS_2] << 8 | logData[(Int32) offset + FINAL_LOG_NEXT_EEPROM_ADDRESS_3]);
            // The checksum byte is stored as read, and no checksum is computed in this parser.
            finalLog.LogChecksum = logData[(Int32) offset + FINAL_LOG_CHECKSUM];
            finalLog.SoftwareVersion = logData[(Int32) offset + FINAL_LOG_SOFTWARE_VERSION];
            finalLog.ComputerModel = logData[(Int32) offset + FINAL_LOG_COMPUTER_MODEL];
            finalLog.LogVersion = logData[(Int32) offset + FINAL_LOG_LOG_VERSION];
            // Replaces the -1 set in GetDiveLog's initializer with the product byte, from 0 to
            // 255.
            finalLog.Product = logData[(Int32) offset + FINAL_LOG_PRODUCT];
            // Two feature bytes combined high byte first into a value from 0 to 65535.
            finalLog.Features = Convert.ToInt32(logData[(Int32) offset + FINAL_LOG_FEATURES_1] << 8 | logData[(Int32) offset + FINAL_LOG_FEATURES_2]);

            diveLog.FinalLog = finalLog;

            return diveLog;
        }

        /// <summary>
        /// Fills the footer's two tank descriptions from closing record 5, in the same layout and
        /// with the same decoding as parseOpeningRecord5.
        /// </summary>
        private DiveLog parseClosingRecord5(byte[] logData, UInt32 offset, DiveLog diveLog)
        {
            //AI_T1_SerialNumber
            diveLog.DiveLogFooter.AI_T1_SerialNumber = logData[(Int32) offset + FOOTER_AI_T1_SERIAL_NUMBER_1ST_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                                                       logData[(Int32) offset + FOOTER_AI_T1_SERIAL_NUMBER_2ND_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                                                       logData[(Int32) offset + FOOTER_AI_T1_SERIAL_NUMBER_3RD_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT);

            //AI_T1_TankSize
            diveLog.DiveLogFooter.AI_T1_TankSize = Convert.ToInt32(logData[(Int32) offset + FOOTER_AI_T1_TANK_SIZE_1ST_BYTE_OFFSET] << 8) |
                                                   logData[(Int32) offset + FOOTER_AI_T1_TANK_SIZE_2ND_BYTE_OFFSET];

            //AI_T1_MaxPressure
            diveLog.DiveLogFooter.AI_T1_MaxPressure = Convert.ToInt32(logData[(Int32) offset + FOOTER_AI_T1_MAX_PRESSURE_1ST_BYTE_OFFSET] << 8) |
                                                      logData[(Int32) offset + FOOTER_AI_T1_MAX_PRESSURE_2ND_BYTE_OFFSET];

            //AI_T1_ReservePressure
            diveLog.DiveLogFooter.AI_T1_ReservePressure = Convert.ToInt32(logData[(Int32) offset + FOOTER_AI_T1_RESERVE_PRESSURE_1ST_BYTE_OFFSET] << 8) |
                                                          logData[(Int32) offset + FOOTER_AI_T1_RESERVE_PRESSURE_2ND_BYTE_OFFSET];

            //AI_T2_SerialNumber
            diveLog.DiveLogFooter.AI_T2_SerialNumber = logData[(Int32) offset + FOOTER_AI_T2_SERIAL_NUMBER_1ST_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                                                       logData[(Int32) offset + FOOTER_AI_T2_SERIAL_NUMBER_2ND_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                                                       logData[(Int32) offset + FOOTER_AI_T2_SERIAL_NUMBER_3RD_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT);

            //AI_T2_TankSize
            diveLog.DiveLogFooter.AI_T2_TankSize = Convert.ToInt32(logData[(Int32) offset + FOOTER_AI_T2_TANK_SIZE_1ST_BYTE_OFFSET] << 8) |
                                                   logData[(Int32) offset + FOOTER_AI_T2_TANK_SIZE_2ND_BYTE_OFFSET];

            //AI_T2_MaxPressure
            diveLog.DiveLogFooter.AI_T2_MaxPressure = Convert.ToInt32(logData[(Int32) offset + FOOTER_AI_T2_MAX_PRESSURE_1ST_BYTE_OFFSET] << 8) |
                                                      logData[(Int32) offset + FOOTER_AI_T2_MAX_PRESSURE_2ND_BYTE_OFFSET];

            //AI_T2_ReservePressure
            diveLog.DiveLogFooter.AI_T2_ReservePressure = Convert.ToInt32(logData[(Int32) offset + FOOTER_AI_T2_RESERVE_PRESSURE_1ST_BYTE_OFFSET] << 8) |
                                                          logData[(Int32) offset + FOOTER_AI_T2_RESERVE_PRESSURE_2ND_BYTE_OFFSET];

            return diveLog;
        }
    }
}
