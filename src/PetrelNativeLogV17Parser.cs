/*
 * Decodes a binary dive log into a DiveLog made of header, footer, final-log and sample parts. The
 * input is read as consecutive 32-byte records, and the first byte of each record picks its
 * handler in one forward pass. Opening records fill DiveLogHeader, closing records fill
 * DiveLogFooter, and dive, freedive and Avelo records each add DiveLogSample entries. A two-byte
 * FF FD marker starts a 128-byte final record that replaces FinalLog. Sample decoding reads
 * SampleRateMs, AI_Mode and DecoModel from the header as it stands when the sample is reached, so
 * the opening records that set them must come earlier in the buffer. Two public delegate fields
 * let a caller inspect each raw record and each decoded sample.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CoreParserUtilities;
using DiveLogModels;
using ShearwaterUtils;
using static ShearwaterUtils.SettingDefinitions;

namespace DiveLogParser
{
    /// <summary>
    /// A Parser specifically for the Predator Native Log Firmware Version >= 17
    /// </summary>
    public class PetrelNativeLogV17Parser : IDiveLogParser
    {
        /// <summary>
        /// Record Type indicator on the first byte for Dive Samples 
        /// </summary>
        public const uint LOG_RECORD_TYPE_DIVE_SAMPLE = 0x01;

        /// <summary>
        /// Record Type indicator on the first byte for Freedive Samples
        /// </summary>
        const uint LOG_RECORD_TYPE_FREEDIVE_SAMPLE = 0x02;

        /// <summary>
        /// Record Type indicator on the first byte for Dive Sample Extensions
        /// </summary>
        const uint LOG_RECORD_TYPE_DIVE_SAMPLE_EXT = 0xE1;

        /// <summary>
        /// Record Type indicator on the first byte for Avelo Samples
        /// </summary>
        const uint LOG_RECORD_TYPE_AVELO_SAMPLE = 0x03;


        /// <summary>
        /// Record Type indicator on the first byte for Opening Records (and its subtypes)
        /// </summary>
        const uint LOG_RECORD_TYPE_OPENING_0 = 0x10;
        /// <summary>
        /// Opening subtypes 0x11 to 0x19 each have their own case in the switch and their own
        /// parseOpeningRecordN method. The low nibble is the record index, and each record carries
        /// a different slice of the header, so a maintainer adding a subtype needs a new case, a
        /// new method and a new set of offsets.
        /// </summary>
        const uint LOG_RECORD_TYPE_OPENING_1 = 0x11;
        const uint LOG_RECORD_TYPE_OPENING_2 = 0x12;
        const uint LOG_RECORD_TYPE_OPENING_3 = 0x13;
        const uint LOG_RECORD_TYPE_OPENING_4 = 0x14;
        const uint LOG_RECORD_TYPE_OPENING_5 = 0x15;
        const uint LOG_RECORD_TYPE_OPENING_6 = 0x16;
        const uint LOG_RECORD_TYPE_OPENING_7 = 0x17;
        const uint LOG_RECORD_TYPE_OPENING_8 = 0x18;
        const uint LOG_RECORD_TYPE_OPENING_9 = 0x19;


        /// <summary>
        /// Record Type indicator on the first byte for Closing Records (and its subtypes)
        /// </summary>
        public const uint LOG_RECORD_TYPE_CLOSING_0 = 0x20;
        /// <summary>
        /// Closing subtypes mirror the opening ones and dispatch to parseClosingRecordN. Closing
        /// record 8 (0x28) shares a case with 0x00 that does nothing, so neither adds to the footer
        /// nor to the sample list. Both still reach the ParseRecord callback at the end of the
        /// loop.
        /// </summary>
        const uint LOG_RECORD_TYPE_CLOSING_1 = 0x21;
        const uint LOG_RECORD_TYPE_CLOSING_2 = 0x22;
        const uint LOG_RECORD_TYPE_CLOSING_3 = 0x23;
        const uint LOG_RECORD_TYPE_CLOSING_4 = 0x24;
        const uint LOG_RECORD_TYPE_CLOSING_5 = 0x25;
        const uint LOG_RECORD_TYPE_CLOSING_6 = 0x26;
        const uint LOG_RECORD_TYPE_CLOSING_7 = 0x27;
        const uint LOG_RECORD_TYPE_CLOSING_8 = 0x28;
        const uint LOG_RECORD_TYPE_CLOSING_9 = 0x29;


        /// <summary>
        /// Record Type indicator on the first byte for Info Event Records
        /// </summary>
        const uint LOG_RECORD_TYPE_INFO_EVENT = 0x30;

        /// <summary>
        /// Record Type indicator on the first byte for DiveCAN Events
        /// </summary>
        const uint LOG_RECORD_TYPE_DIVECAN_EVENT = 0x40;

        /// <summary>
        /// Record Type indicator on the first byte for Button Push Events
        /// </summary>
        const uint LOG_RECORD_TYPE_BUTTON_PUSH = 0x50;

        /// <summary>
        /// Record Type indicator on the first byte for Surface PPO2 Records
        /// </summary>
        const uint LOG_RECORD_TYPE_SURFACE_PPO2 = 0x60;

        /// <summary>
        /// Record Type indicator on the first byte for Tissues Records (and it's subtypes)
        /// </summary>
        const uint LOG_RECORD_TYPE_TISSUES_0 = 0x70;
        /// <summary>
        /// No switch case matches the tissue types, or the info event, DiveCAN, button push and
        /// surface PPO2 types. Records with these leading bytes therefore fall to the default
        /// branch, where parseUnknownRecord keeps their 32 bytes as RawBytes on a DiveLogSample in
        /// the sample list.
        /// </summary>
        const uint LOG_RECORD_TYPE_TISSUES_1 = 0x71;
        const uint LOG_RECORD_TYPE_TISSUES_4 = 0x74;


        /// <summary>
        /// Record Type indicator on the first byte for Opening Validity Records
        /// </summary>
        const uint LOG_RECORD_TYPE_OPENING_0_VALIDITY_MAP = 0x80;
        /// <summary>
        /// Validity-map records (0x80, 0x87, 0x88) also have no case. Like the other unmatched
        /// types, they end up as raw-byte entries in DiveLogSamples and are counted in
        /// nUnknownRecords, which changes the starting time the code gives to any later freedive
        /// records.
        /// </summary>
        const uint LOG_RECORD_TYPE_OPENING_7_VALIDITY_MAP = 0x87;
        const uint LOG_RECORD_TYPE_DIVE_SAMPLE_VALIDITY_MAP = 0x88;


        /// <summary>
        /// The first byte that will appear on the last record (and its subtype) (128 bytes) of binary data
        /// </summary>
        const uint LOG_RECORD_TYPE_FINAL_LOG_BYTE_1 = 0xFF;
        /// <summary>
        /// The second byte that will appear on the last record (and its subtype) (128 bytes) of binary data
        /// </summary>
        const uint LOG_RECORD_TYPE_FINAL_LOG_BYTE_2 = 0xFD;


        /// <summary>
        /// Predator Native Log Format 17 record size in bytes
        /// </summary>
        /// <remarks>
        /// The exception to the rule is the final record which is regarded as only 128 bytes, but
        /// is for convenience is span the size of 4 such recrords as 2 split records.
        /// </remarks>
        const uint SELECTIVE_LOG_DATA_LENGTH = 32;

        /// <summary>
        /// The final record spans 128 bytes, which is four normal 32-byte steps. The loop handles
        /// this by adding 128 - 32 = 96 to the index and then letting its own 32-byte increment
        /// supply the rest. For example, a marker at offset 320 moves the index to 416 and then to
        /// 448, which is 320 + 128.
        /// </summary>
        const uint FINAL_RECORD_LENGTH = 128;

        //------------------------------------------------------
        // Dive Sample Offsets
        //------------------------------------------------------
        const uint DIVE_SAMPLE_IDENTIFIER_OFFSET = 0;
        /// <summary>
        /// Dive-sample fields are read relative to the record start, and two-byte fields are
        /// combined big-endian as (first &lt;&lt; 8 | second). Depth is then scaled by 0.1. For
        /// example, bytes 0x01, 0x2C give 300, which becomes 30.0. Next-stop depth and
        /// time-to-surface use the same pairing but are not scaled.
        /// </summary>
        const uint DEPTH_1ST_BYTE_OFFSET = 1;
        const uint DEPTH_2ND_BYTE_OFFSET = 2;
        const uint NEXTSTOPDEPTH_1ST_BYTE_OFFSET = 3;
        const uint NEXTSTOPDEPTH_2ND_BYTE_OFFSET = 4;
        const uint TIMETOSURFACE_1ST_BYTE_OFFSET = 5;
        const uint TIMETOSURFACE_2ND_BYTE_OFFSET = 6;
        /// <summary>
        /// The average PPO2 byte is multiplied by 0.01, so 0x64 (100) gives 1.00. In freedive
        /// subsamples the same position 7 holds a battery byte divided by 10 instead, because
        /// parseFreeDiveSample reuses these offsets for a different layout.
        /// </summary>
        const uint AVERAGEPPO2_OFFSET = 7;
        const uint CURRENTGASO2PERCENT_OFFSET = 8;
        const uint CURRENTGASHEPERCENT_OFFSET = 9;
        const uint CURRENTNODECOLIMIT_OFFSET = 10;
        const uint BATTERY_PERCENT_REMAINING_OFFSET = 11;
        /// <summary>
        /// The gas byte packs several flags that parseDiveSample pulls out by shifting and masking.
        /// Bit 0 is gas switch needed, bit 1 external PPO2, bit 2 setpoint type, bit 3 circuit
        /// switch type, bit 4 circuit mode, bit 5 CCR mode, and bits 6-7 the solenoid fired count.
        /// For example, 0xC9 (1100 1001) sets the gas switch and circuit switch bits and gives a
        /// solenoid count of 3.
        /// </summary>
        const uint GAS_OFFSET = 12;
        const uint SENSOR1MILLIVOLTS_OFFSET = 13;
        const uint WATERTEMPERATURE_OFFSET = 14;
        const uint SENSOR2MILLIVOLTS_OFFSET = 15;
        const uint SENSOR3MILLIVOLTS_OFFSET = 16;
        /// <summary>
        /// Battery voltage is a big-endian word divided by 100. For example, bytes 0x01, 0x6D give
        /// 365, which becomes 3.65.
        /// </summary>
        const uint BATTERYVOLTAGE_OFFSET_MSB = 17;
        const uint BATTERYVOLTAGE_OFFSET_LSB = 18;
        const uint CURRENTPPO2SETPOINT_OFFSET = 19;

        /// <summary>
        /// Each wireless air-integration word is two bytes combined big-endian. WAIExtractBattery
        /// keeps the top four bits in place, and WAIExtractPressure doubles the low twelve bits.
        /// Sensor 1 sits at bytes 20-21 and sensor 0 at bytes 28-29. Sensors 2 and 3 come only from
        /// an extension record.
        /// </summary>
        const uint WAI_SENSOR_1_1ST_BYTE_OFFSET = 20;
        const uint WAI_SENSOR_1_2ND_BYTE_OFFSET = 21;
        const uint WAI_GAS_TIME_REMAIN_SENSOR_OFFSET = 22;
        const uint WAI_SENSOR_0_1ST_BYTE_OFFSET = 28;
        const uint WAI_SENSOR_0_2ND_BYTE_OFFSET = 29;


        /// <summary>
        /// These masks are applied after the gas byte has been shifted right by the bit position,
        /// so each flag ends up as a 0 or 1 value. The solenoid count mask is two bits wide, so
        /// that count ranges from 0 to 3.
        /// </summary>
        const uint CIRCUIT_MASK = 0x01;
        const uint GASSWITCH_MASK = 0x01;
        const uint SETPOINTTYPE_MASK = 0x01;
        const uint EXTERNALPPO2_MASK = 0x01;
        const uint SOLENOIDFIREDCOUNT_MASK = 0x03;
        const uint BATTERYVOLTAGE_MASK = 0xFF;
        /// <summary>
        /// Bytes 24 and 25 have two meanings, chosen by the header deco model. Under the Bottom CCR
        /// model they hold a safe-ascent depth as an integer byte and a hundredths byte. Under
        /// every other model they hold the deco ceiling and GF99. Byte 23 is the CNS percentage in
        /// both cases.
        /// </summary>
        const uint CENTRALNERVOUSSYSTEMPERCENTAGE_OFFSET = 23;
        const uint DECOCEILING_OFFSET = 24;
        const uint SAFE_ASCENT_DEPTH_INTEGER = 24;
        const uint SAFE_ASCENT_DEPTH_FRACTION = 25;
        const uint GF99_OFFSET = 25;
        const uint ATPLUSFIVE_1ST_BYTE_OFFSET = 26;
        const uint ATPLUSFIVE_2ND_BYTE_OFFSET = 27;

        /// <summary>
        /// Bytes 30-31 form a big-endian word. parseDiveSample stores it raw as sac_data and scaled
        /// by 0.01 as SAC. MutateSampleForAvelo later zeroes both for Avelo samples and reads the
        /// same two bytes as AveloRMV instead.
        /// </summary>
        const uint RESPIRATORY_MINUTE_VOLUME_1ST_BYTE_OFFSET = 30;
        const uint RESPIRATORY_MINUTE_VOLUME_2ND_BYTE_OFFSET = 31;

        /// <summary>
        /// An Avelo sample reuses byte positions that a normal dive sample decodes differently.
        /// Byte 11 is normally battery percent, bytes 12, 13 and 15 are the gas flags and sensor
        /// millivolts, and bytes 30-31 are the RMV word. This overlap is why MutateSampleForAvelo
        /// clears the fields parseDiveSample derived from those bytes before it sets the Avelo
        /// values.
        /// </summary>
        const uint SAMPLE_AVELO_GAS_PERCENT = 11;
        const uint SAMPLE_AVELO_BUOYANCY_1 = 12;
        const uint SAMPLE_AVELO_BUOYANCY_2 = 13;
        const uint SAMPLE_AVELO_PUMPING_STATUS = 15;
        const uint SAMPLE_AVELO_RMV_1 = 30;
        const uint SAMPLE_AVELO_RMV_2 = 31;

        /// <summary>
        /// Opening Record 0 Offsets
        /// </summary>
        const int HEADER_DIVE_NUMBER_OFFSET_1ST_BYTE = 2;
        const int HEADER_DIVE_NUMBER_OFFSET_2ND_BYTE = 3;
        const int HEADER_GRADIENT_FACTOR_LOW_OFFSET = 4;
        const int HEADER_GRADIENT_FACTOR_HIGH_OFFSET = 5;
        const int HEADER_SURFACE_TIME_OFFSET_1ST_BYTE = 6;
        const int HEADER_SURFACE_TIME_OFFSET_2ND_BYTE = 7;
        const int HEADER_UNIT_SYSTEM_OFFSET = 8;
        const int HEADER_INTERNAL_BATTERY_VOLTAGE_OFFSET = 9;
        const int HEADER_CNS_PERCENT_OFFSET_1ST_BYTE = 10;
        const int HEADER_CNS_PERCENT_OFFSET_2ND_BYTE = 11;

        /// <summary>
        /// The four timestamp bytes are combined into one 32-bit unsigned value, most significant
        /// byte first. It is stored as is, with no conversion to a date.
        /// </summary>
        const int HEADER_TIME_STAMP_OFFSET_1ST_BYTE = 12; // not converted
        const int HEADER_TIME_STAMP_OFFSET_2ND_BYTE = 13;
        const int HEADER_TIME_STAMP_OFFSET_3RD_BYTE = 14;
        const int HEADER_TIME_STAMP_OFFSET_4TH_BYTE = 15;

        /// <summary>
        /// The O2 sensor status byte is tested against O2_SENSOR_1_MASK, O2_SENSOR_2_MASK and
        /// O2_SENSOR_3_MASK (bits 0, 1 and 2). Each nonzero result becomes true through
        /// Convert.ToBoolean.
        /// </summary>
        const int HEADER_O2_SENSOR_STATUS_OFFSET = 16;
        /// <summary>
        /// PPO2 setpoints are stored in hundredths, so a byte of 130 becomes 1.30.
        /// </summary>
        const int HEADER_LOW_PPO2_SET_POINT_OFFSET = 17;
        const int HEADER_HIGH_PPO2_SET_POINT_OFFSET = 18;
        /// <summary>
        /// The firmware version byte is decoded by ParseSWByteUtil.VersionFrom2NibbleByte. The
        /// result is then cast to int and copied into FinalLog.SoftwareVersion.
        /// </summary>
        const int HEADER_FIRMWARE_VERSION_OFFSET = 19;
        /// <summary>
        /// Ten O2 percentages follow in order: five open-circuit gases, then five closed-circuit
        /// gases. Only the first two open-circuit helium values fit in record 0. The rest continue
        /// at the start of opening record 1.
        /// </summary>
        const int HEADER_OC_GAS_0_O2PERCENT_OFFSET = 20;
        const int HEADER_OC_GAS_1_O2PERCENT_OFFSET = 21;
        const int HEADER_OC_GAS_2_O2PERCENT_OFFSET = 22;
        const int HEADER_OC_GAS_3_O2PERCENT_OFFSET = 23;
        const int HEADER_OC_GAS_4_O2PERCENT_OFFSET = 24;
        const int HEADER_CC_GAS_0_O2PERCENT_OFFSET = 25;
        const int HEADER_CC_GAS_1_O2PERCENT_OFFSET = 26;
        const int HEADER_CC_GAS_2_O2PERCENT_OFFSET = 27;
        const int HEADER_CC_GAS_3_O2PERCENT_OFFSET = 28;
        const int HEADER_CC_GAS_4_O2PERCENT_OFFSET = 29;
        const int HEADER_OC_GAS_0_HEPERCENT_OFFSET = 30;
        const int HEADER_OC_GAS_1_HEPERCENT_OFFSET = 31;

        /// <summary>
        /// Opening Record 1 Offsets
        /// </summary>
        const int HEADER_OC_GAS_2_HEPERCENT_OFFSET = 1;
        const int HEADER_OC_GAS_3_HEPERCENT_OFFSET = 2;
        const int HEADER_OC_GAS_4_HEPERCENT_OFFSET = 3;
        const int HEADER_CC_GAS_0_HEPERCENT_OFFSET = 4;
        const int HEADER_CC_GAS_1_HEPERCENT_OFFSET = 5;
        const int HEADER_CC_GAS_2_HEPERCENT_OFFSET = 6;
        const int HEADER_CC_GAS_3_HEPERCENT_OFFSET = 7;
        const int HEADER_CC_GAS_4_HEPERCENT_OFFSET = 8;

        const int HEADER_SWITCH_UP_SETTING_OFFSET = 9;
        const int HEADER_SWITCH_UP_DEPTH_OFFSET = 10;
        const int HEADER_SWITCH_DOWN_SETTING_OFFSET = 11;
        const int HEADER_SWITCH_DOWN_DEPTH_OFFSET = 12;

        const int HEADER_O2_SENSOR_MODE_OFFSET = 13;

        /// <summary>
        /// The opening parser takes its gradient factors from record 0 bytes 4-5. These record 1
        /// positions are not read for the header. Only the closing parser reads the matching FOOTER
        /// positions.
        /// </summary>
        const int HEADER_GRADIENT_FACTOR_LOW = 14;
        const int HEADER_GRADIENT_FACTOR_HIGH = 15;

        const int HEADER_SURFACE_PRESSURE_1ST_BYTE_OFFSET = 16;
        const int HEADER_SURFACE_PRESSURE_2ND_BYTE_OFFSET = 17;

        /// <summary>
        /// The computer serial number is four big-endian bytes combined into a uint. For example,
        /// 0x12, 0x34, 0x56, 0x78 gives 0x12345678.
        /// </summary>
        const int HEADER_SERIAL_NUMBER_1ST_BYTE_OFFSET = 18;
        const int HEADER_SERIAL_NUMBER_2ND_BYTE_OFFSET = 19;
        const int HEADER_SERIAL_NUMBER_3RD_BYTE_OFFSET = 20;
        const int HEADER_SERIAL_NUMBER_4TH_BYTE_OFFSET = 21;

        /// <summary>
        /// The dive auto-increment value is the last big-endian word of opening record 1.
        /// </summary>
        const int DIVE_AUTO_INC_VALUE_1ST_BYTE_OFFSET = 30;
        const int DIVE_AUTO_INC_VALUE_2ND_BYTE_OFFSET = 31;

        const int SERIALNUM_2ND_BYTE_OFFSET = 19;
        const int SERIALNUM_3RD_BYTE_OFFSET = 20;
        const int SERIALNUM_4TH_BYTE_OFFSET = 21;

        /// <summary>
        /// Opening Record 2 Offsets
        /// </summary>
        const int HEADER_ERROR_FLAGS_0_1ST_BYTE_OFFSET = 1;
        const int HEADER_ERROR_FLAGS_0_2ND_BYTE_OFFSET = 2;
        const int HEADER_ERROR_FLAGS_0_3RD_BYTE_OFFSET = 3;
        const int HEADER_ERROR_FLAGS_0_4TH_BYTE_OFFSET = 4;

        const int HEADER_ERROR_FLAGS_1_1ST_BYTE_OFFSET = 5;
        const int HEADER_ERROR_FLAGS_1_2ND_BYTE_OFFSET = 6;
        const int HEADER_ERROR_FLAGS_1_3RD_BYTE_OFFSET = 7;
        const int HEADER_ERROR_FLAGS_1_4TH_BYTE_OFFSET = 8;

        const int HEADER_ERROR_ACKS_0_1ST_BYTE_OFFSET = 9;
        const int HEADER_ERROR_ACKS_0_2ND_BYTE_OFFSET = 10;
        const int HEADER_ERROR_ACKS_0_3RD_BYTE_OFFSET = 11;
        const int HEADER_ERROR_ACKS_0_4TH_BYTE_OFFSET = 12;

        const int HEADER_ERROR_ACKS_1_1ST_BYTE_OFFSET = 13;
        const int HEADER_ERROR_ACKS_1_2ND_BYTE_OFFSET = 14;
        const int HEADER_ERROR_ACKS_1_3RD_BYTE_OFFSET = 15;
        const int HEADER_ERROR_ACKS_1_4TH_BYTE_OFFSET = 16;

        /// <summary>
        /// From byte 17, opening record 2 holds single-byte settings. The deco model at byte 18
        /// decides how later dive samples read bytes 24 and 25. The PPO2 limits at bytes 21-25 are
        /// stored in hundredths.
        /// </summary>
        const int PRODUCT_VERSION_OFFSET = 17;
        const int HEADER_DECO_MODEL = 18;
        const int HEADER_VPMB_CONSERVATISM = 19;
        const int HEADER_SOLENOID_DEPTH_COMPENSATION = 20;
        const int HEADER_OCSC_MINIMUM_PPO2 = 21;
        const int HEADER_OCSC_MAXIMUM_PPO2 = 22;
        const int HEADER_OCSC_DECO_PPO2 = 23;
        const int HEADER_CC_MINIMUM_PPO2 = 24;
        const int HEADER_CC_MAXIMUM_PPO2 = 25;
        const int HEADER_SENSOR_DISPLAY = 26;
        const int HEADER_DECO_VIOLATED_MESSAGE = 27;
        const int HEADER_LAST_STOP_DEPTH = 28;
        const int HEADER_END_DIVE_DELAY_1ST_BYTE_OFFSET = 29;
        const int HEADER_END_DIVE_DELAY_2ND_BYTE_OFFSET = 30;
        const int HEADER_CLOCK_FORMAT = 31;

        /// <summary>
        /// Opening Record 3 Offsets
        /// </summary>
        const int HEADER_TITLE_COLOUR = 1;
        const int HEADER_SHOW_PPO2_IN_OC_MODE = 2;
        /// <summary>
        /// Salinity is a big-endian word stored as an integer without scaling.
        /// </summary>
        const int HEADER_SALINITY_1ST_BYTE_OFFSET = 3;
        const int HEADER_SALINITY_2ND_BYTE_OFFSET = 4;
        const int HEADER_GFS_VALUE = 5;
        const int HEADER_CALIBRATION_STATUS = 6;
        const int HEADER_SENSOR_1_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 7;
        const int HEADER_SENSOR_1_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 8;
        const int HEADER_SENSOR_2_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 9;
        const int HEADER_SENSOR_2_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 10;
        const int HEADER_SENSOR_3_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 11;
        const int HEADER_SENSOR_3_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 12;
        const int HEADER_SENSOR_1_ADC_OFFSET = 13;
        const int HEADER_SENSOR_2_ADC_OFFSET = 14;
        const int HEADER_SENSOR_3_ADC_OFFSET = 15;
        const int HEADER_RMS_TEMP_ENABLED = 16;
        const int HEADER_RMS_WARMUP_FLAGS = 17;
        const int HEADER_RMS_READY_FLAGS = 18;
        const int HEADER_RMS_SCRUBBER_STATE = 19;
        const int HEADER_CURRENT_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 20;
        const int HEADER_CURRENT_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 21;
        const int HEADER_CURRENT_RST_IN_MINUTES_1ST_BYTE_OFFSET = 22;
        const int HEADER_CURRENT_RST_IN_MINUTES_2ND_BYTE_OFFSET = 23;
        const int HEADER_MINIMUM_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 24;
        const int HEADER_MINIMUM_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 25;
        const int HEADER_DIVE_TIME_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 26;
        const int HEADER_DIVE_TIME_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 27;
        const int HEADER_MINIMUM_RST_IN_MINUTES_1ST_BYTE_OFFSET = 28;
        const int HEADER_MINIMUM_RST_IN_MINUTES_2ND_BYTE_OFFSET = 29;
        const int HEADER_DIVE_TIME_RST_IN_MINUTES_1ST_BYTE_OFFSET = 30;
        const int HEADER_DIVE_TIME_RST_IN_MINUTES_2ND_BYTE_OFFSET = 31;

        /// <summary>
        /// Opening Record 4 Offsets
        /// </summary>
        const int HEADER_O2_DECOMPRESSION_MODE = 1;
        const int HEADER_REVO_CO2_TEMP_GENDER = 2;
        const int HEADER_CO2_TEMP_WEIGHT_1ST_BYTE_OFFSET = 3;
        const int HEADER_CO2_TEMP_WEIGHT_2ND_BYTE_OFFSET = 4;
        const int HEADER_BATTERY_VOLTAGE_1ST_BYTE_OFFSET = 5;
        const int HEADER_BATTERY_VOLTAGE_2ND_BYTE_OFFSET = 6;
        const int HEADER_BATTERY_GUAGE_AVAILABLE = 7;
        const int HEADER_BATTERY_PERCENTAGE = 8;
        const int HEADER_BATTERY_TYPE = 9;
        const int HEADER_BATTERY_TYPE_SETTING = 10;
        const int HEADER_BATTERY_WARNING_LEVEL_1ST_BYTE_OFFSET = 11;
        const int HEADER_BATTERY_WARNING_LEVEL_2ND_BYTE_OFFSET = 12;
        const int HEADER_BATTERY_CRITICAL_LEVEL_1ST_BYTE_OFFSET = 13;
        const int HEADER_BATTERY_CRITICAL_LEVEL_2ND_BYTE_OFFSET = 14;
        const int HEADER_HSI_TRIM_LOCATION_SETTING = 15;
        /// <summary>
        /// The log version byte goes into both the header and FinalLog.LogVersion. A later final
        /// record replaces FinalLog as a whole, so this copy survives only if no final record
        /// follows.
        /// </summary>
        const int HEADER_LOG_VERSION = 16;
        const int HEADER_GAS_STATE_1ST_BYTE_OFFSET = 17;
        const int HEADER_GAS_STATE_2ND_BYTE_OFFSET = 18;
        const int HEADER_CURRENT_TEMPERATURE_UNITS = 19;

        const int HEADER_ERROR_FLAGS_2_1ST_BYTE_OFFSET = 20;
        const int HEADER_ERROR_FLAGS_2_2ND_BYTE_OFFSET = 21;
        const int HEADER_ERROR_FLAGS_2_3RD_BYTE_OFFSET = 22;
        const int HEADER_ERROR_FLAGS_2_4TH_BYTE_OFFSET = 23;
        const int HEADER_ERROR_ACKS_2_1ST_BYTE_OFFSET = 24;
        const int HEADER_ERROR_ACKS_2_2ND_BYTE_OFFSET = 25;
        const int HEADER_ERROR_ACKS_2_3RD_BYTE_OFFSET = 26;
        const int HEADER_ERROR_ACKS_2_4TH_BYTE_OFFSET = 27;

        /// <summary>
        /// The AI mode byte at position 28 is stored in the header. Every later dive and Avelo
        /// sample receives it as an argument.
        /// </summary>
        const int HEADER_AI_MODE = 28;
        const int HEADER_GTR_MODE = 29;
        const int HEADER_AI_UNIT = 30;
        const int HEADER_OEM = 31;


        /// <summary>
        /// Opening Record 5 Offsets
        /// </summary>
        const int HEADER_AI_T1_SERIAL_NUMBER_1ST_BYTE_OFFSET = 1;
        const int HEADER_AI_T1_SERIAL_NUMBER_2ND_BYTE_OFFSET = 2;
        /// <summary>
        /// The serial is formatted as hex from the third byte down to the first, two digits per
        /// byte. For example, stored bytes 0x12, 0x34, 0x56 give the string "563412".
        /// </summary>
        const int HEADER_AI_T1_SERIAL_NUMBER_3RD_BYTE_OFFSET = 3;
        const int HEADER_AI_T1_TANK_SIZE_1ST_BYTE_OFFSET = 4;
        const int HEADER_AI_T1_TANK_SIZE_2ND_BYTE_OFFSET = 5;
        const int HEADER_AI_T1_MAX_PRESSURE_1ST_BYTE_OFFSET = 6;
        const int HEADER_AI_T1_MAX_PRESSURE_2ND_BYTE_OFFSET = 7;
        const int HEADER_AI_T1_RESERVE_PRESSURE_1ST_BYTE_OFFSET = 8;
        const int HEADER_AI_T1_RESERVE_PRESSURE_2ND_BYTE_OFFSET = 9;
        const int HEADER_AI_T2_SERIAL_NUMBER_1ST_BYTE_OFFSET = 10;
        const int HEADER_AI_T2_SERIAL_NUMBER_2ND_BYTE_OFFSET = 11;
        const int HEADER_AI_T2_SERIAL_NUMBER_3RD_BYTE_OFFSET = 12;
        const int HEADER_AI_T2_TANK_SIZE_1ST_BYTE_OFFSET = 13;
        const int HEADER_AI_T2_TANK_SIZE_2ND_BYTE_OFFSET = 14;
        const int HEADER_AI_T2_MAX_PRESSURE_1ST_BYTE_OFFSET = 15;
        const int HEADER_AI_T2_MAX_PRESSURE_2ND_BYTE_OFFSET = 16;
        const int HEADER_AI_T2_RESERVE_PRESSURE_1ST_BYTE_OFFSET = 17;
        const int HEADER_AI_T2_RESERVE_PRESSURE_2ND_BYTE_OFFSET = 18;
        /// <summary>
        /// The sample-rate word is the multiplier for sample times. The loop computes each dive
        /// sample's Time as the count of earlier dive samples times this value.
        /// </summary>
        const uint SAMPLE_RATE_OFFSET_1ST_BYTE = 23;
        const uint SAMPLE_RATE_OFFSET_2ND_BYTE = 24;
        /// <summary>
        /// The time zone offset is four bytes shifted into an int, so a set top bit makes it
        /// negative. For example, FF FF FF C4 gives -60.
        /// </summary>
        const uint TIME_ZONE_OFFSET_BYTE_1 = 26;
        const uint TIME_ZONE_OFFSET_BYTE_2 = 27;
        const uint TIME_ZONE_OFFSET_BYTE_3 = 28;
        const uint TIME_ZONE_OFFSET_BYTE_4 = 29;

        const uint DAYLIGHT_SAVINGS = 30;

        const uint HEADER_LANGUAGE = 31;

        /// <summary>
        /// Opening Record 6 Offsets
        /// </summary>
        const uint TOTAL_STACK_TIME_IN_SECONDS_OFFSET_BYTE_1 = 1;
        const uint TOTAL_STACK_TIME_IN_SECONDS_OFFSET_BYTE_2 = 2;
        const uint REMAINING_STACK_TIME_IN_SECONDS_OFFSET_BYTE_1 = 3;
        const uint REMAINING_STACK_TIME_IN_SECONDS_OFFSET_BYTE_2 = 4;
        const uint OC_REC_SUBMODE_OFFSET = 5;
        const uint TOTAL_ON_TIME_OFFSET_BYTE_1 = 6;
        const uint TOTAL_ON_TIME_OFFSET_BYTE_2 = 7;
        const uint TOTAL_ON_TIME_OFFSET_BYTE_3 = 8;
        const uint TOTAL_ON_TIME_OFFSET_BYTE_4 = 9;
        /// <summary>
        /// The depth alert value is a big-endian word scaled by 0.1, so 0x00, 0x64 gives 10.0.
        /// </summary>
        const int DEPTH_ALERT_ENABLED_OFFSET = 10;
        const int DEPTH_ALERT_VALUE_OFFSET_BYTE_1 = 11;
        const int DEPTH_ALERT_VALUE_OFFSET_BYTE_2 = 12;
        const int TIME_ALERT_ENABLED_OFFSET = 13;
        const int TIME_ALERT_VALUE_IN_MINUTES_OFFSET_BYTE_1 = 14;
        const int TIME_ALERT_VALUE_IN_MINUTES_OFFSET_BYTE_2 = 15;
        const int LOW_NDL_ENABLED_OFFSET = 16;
        const int LOW_NDL_VALUE_IN_MINUTES_OFFSET_BYTE_1 = 17;
        const int LOW_NDL_VALUE_IN_MINUTES_OFFSET_BYTE_2 = 18;
        const int BLOCK6_AI_T1_ON = 19;
        /// <summary>
        /// Tank names are read by ParsingUtil.ParseAsciiToString. It receives the record offset
        /// plus the first and last name-byte positions, here bytes 20 and 21.
        /// </summary>
        const int BLOCK6_AI_T1_NAME_OFFSET_BYTE_1 = 20;
        const int BLOCK6_AI_T1_NAME_OFFSET_BYTE_2 = 21;
        const int BLOCK6_AI_T2_ON = 22;
        const int BLOCK6_AI_T2_NAME_OFFSET_BYTE_1 = 23;
        const int BLOCK6_AI_T2_NAME_OFFSET_BYTE_2 = 24;
        /// <summary>
        /// The tank 3 serial follows the same reversed-hex rule as tanks 1 and 2: the third byte is
        /// printed first.
        /// </summary>
        const int BLOCK6_AI_T3_SERIALNUMBER_BYTE_1 = 25;
        const int BLOCK6_AI_T3_SERIALNUMBER_BYTE_2 = 26;
        const int BLOCK6_AI_T3_SERIALNUMBER_BYTE_3 = 27;
        /// <summary>
        /// The rated and reserve pressures are read with ParsingUtil.ParseWord starting at the
        /// first byte of each pair. Only the _BYTE_1 constants are passed to it.
        /// </summary>
        const int BLOCK6_AI_T3_RATED_PRESSURE_BYTE_1 = 28;
        const int BLOCK6_AI_T3_RATED_PRESSURE_BYTE_2 = 29;
        const int BLOCK6_AI_T3_RESERVE_PRESSURE_BYTE_1 = 30;
        const int BLOCK6_AI_T3_RESERVE_PRESSURE_BYTE_3 = 31;

        /// <summary>
        /// Opening Record 7 Offsets
        /// </summary>
        const int BLOCK7_AI_T3_ON = 1;
        const int BLOCK7_AI_T3_NAME_OFFSET_BYTE_1 = 2;
        const int BLOCK7_AI_T3_NAME_OFFSET_BYTE_2 = 3;
        const int BLOCK7_AI_T4_SERIALNUMBER_BYTE_1 = 4;
        const int BLOCK7_AI_T4_SERIALNUMBER_BYTE_2 = 5;
        const int BLOCK7_AI_T4_SERIALNUMBER_BYTE_3 = 6;
        const int BLOCK7_AI_T4_RATED_PRESSURE_BYTE_1 = 7;
        const int BLOCK7_AI_T4_RATED_PRESSURE_BYTE_2 = 8;
        const int BLOCK7_AI_T4_RESERVE_PRESSURE_BYTE_1 = 9;
        const int BLOCK7_AI_T4_RESERVE_PRESSURE_BYTE_3 = 10;
        const int BLOCK7_AI_T4_ON = 11;
        const int BLOCK7_AI_T4_NAME_OFFSET_BYTE_1 = 12;
        const int BLOCK7_AI_T4_NAME_OFFSET_BYTE_2 = 13;
        const int BLOCK7_SIDEMOUNT_SWITCH_PRESSURE_BYTE_1 = 14;
        const int BLOCK7_SIDEMOUNT_SWITCH_PRESSURE_BYTE_2 = 15;
        /// <summary>
        /// For the third error flag and ack groups, only the first byte's offset is handed to
        /// getErrorCodes. The results are appended to the existing lists rather than to freshly
        /// created ones.
        /// </summary>
        const int BLOCK7_ERROR_FLAGS3_BYTE_1 = 16;
        const int BLOCK7_ERROR_FLAGS3_BYTE_2 = 17;
        const int BLOCK7_ERROR_FLAGS3_BYTE_3 = 18;
        const int BLOCK7_ERROR_FLAGS3_BYTE_4 = 19;
        const int BLOCK7_ERROR_ACKS3_BYTE_1 = 20;
        const int BLOCK7_ERROR_ACKS3_BYTE_2 = 21;
        const int BLOCK7_ERROR_ACKS3_BYTE_3 = 22;
        const int BLOCK7_ERROR_ACKS3_BYTE_4 = 23;
        /// <summary>
        /// The byte at position 24 is stored as ExtendedDiveSampleIndicator on both the header and
        /// the footer.
        /// </summary>
        const int BLOCK7_EXTENDED_DIVE_SAMPLES_INDICATOR = 24;
        const int BLOCK7_VIBRATION_ENABLED = 25;
        const int BLOCK7_VIBRATION_BATTERY_SUPPORT_INDICATOR = 26;
        const int BLOCK7_SENSITIVITY_SETTING_BUTTON_LEFT = 27;
        const int BLOCK7_SENSITIVITY_SETTING_BUTTON_RIGHT = 28;
        const int BLOCK7_SHOW_CENTER_CONFIG_DISPLAY_VALUE_LEFT = 29;
        const int BLOCK7_SHOW_CENTER_CONFIG_DISPLAY_VALUE_RIGHT = 30;
        const int BLOCK7_SHOW_CENTER_CONFIG_DISPLAY_VALUE_MINI_1_TOP = 31;
        /// <summary>
        /// Opening Record 8 Offsets
        /// </summary>
        const int BLOCK8_SHOW_CENTER_CONFIG_DISPLAY_VALUE_MINI_1_CENTER = 1;
        const int BLOCK8_SHOW_CENTER_CONFIG_DISPLAY_VALUE_MINI_1_BOTTOM = 2;
        const int BLOCK8_SHOW_CENTER_CONFIG_DISPLAY_VALUE_MINI_2_TOP = 3;
        const int BLOCK8_SHOW_CENTER_CONFIG_DISPLAY_VALUE_MINI_2_CENTER = 4;
        const int BLOCK8_SHOW_CENTER_CONFIG_DISPLAY_VALUE_MINI_2_BOTTOM = 5;
        const int BLOCK8_ALTERNATIVE_NDL_TOP_DISPLAY_VALUE_MINI = 6;
        const int BLOCK8_ALTERNATIVE_NDL_TOP_DISPLAY_VALUE_MINI_TOP = 7;
        const int BLOCK8_ALTERNATIVE_NDL_TOP_DISPLAY_VALUE_MINI_CENTER = 8;
        const int BLOCK8_ALTERNATIVE_NDL_TOP_DISPLAY_VALUE_MINI_BOTTOM = 9;
        const int BLOCK8_OC_REC_CONFIGURABLE_DISPLAY_VALUE_BOTTOM_LEFT = 10;
        const int BLOCK8_OC_REC_CONFIGURABLE_DISPLAY_VALUE_BOTTOM_RIGHT = 11;
        const int BLOCK8_OC_REC_CONFIGURABLE_DISPLAY_VALUE_MINI_1_BOTTOM_TOP = 12;
        const int BLOCK8_OC_REC_CONFIGURABLE_DISPLAY_VALUE_MINI_1_BOTTOM_CENTER = 13;
        const int BLOCK8_OC_REC_CONFIGURABLE_DISPLAY_VALUE_MINI_1_BOTTOM_BOTTOM = 14;
        const int BLOCK8_OC_REC_CONFIGURABLE_DISPLAY_VALUE_MINI_2_BOTTOM_TOP = 15;
        const int BLOCK8_OC_REC_CONFIGURABLE_DISPLAY_VALUE_MINI_2_BOTTOM_CENTER = 16;
        const int BLOCK8_OC_REC_CONFIGURABLE_DISPLAY_VALUE_MINI_2_BOTTOM_BOTTOM = 17;
        const int BLOCK8_PART_NUMBER_1 = 18;
        const int BLOCK8_PART_NUMBER_2 = 19;
        const int BLOCK8_PART_NUMBER_3 = 20;
        const int BLOCK8_PART_NUMBER_4 = 21;
        const int BLOCK8_PART_NUMBER_5 = 22;
        const int BLOCK8_PART_NUMBER_6 = 23;
        const int BLOCK8_PART_NUMBER_7 = 24;
        const int BLOCK8_PART_NUMBER_8 = 25;
        const int BLOCK8_DISPLAY_SCREEN_MODEL = 26;
        const int BLOCK8_MCU_MODEL = 27;


        /// <summary>
        /// Opening Record AVELO AI Mode Header Indexes.
        /// </summary>
        public const uint HEADER_AVELO_TANK_SIZE = 1;
        public const uint HEADER_AVELO_UNITS = 2;
        public const uint HEADER_AVELO_BODY_WEIGHT_1 = 3;
        public const uint HEADER_AVELO_BODY_WEIGHT_2 = 4;
        public const uint HEADER_AVELO_ADDITIONAL_WEIGHT_1 = 5;
        public const uint HEADER_AVELO_ADDITIONAL_WEIGHT_2 = 6;
        public const uint HEADER_AVELO_EXPOSURE_SUIT_1 = 7;
        public const uint HEADER_AVELO_EXPOSURE_SUIT_2 = 8;
        public const uint HEADER_AVELO_TIDAL_VOLUME_1 = 9;
        public const uint HEADER_AVELO_TIDAL_VOLUME_2 = 10;
        public const uint HEADER_AVELO_USER_BUOYANCY_OFFSET_1 = 11;
        public const uint HEADER_AVELO_USER_BUOYANCY_OFFSET_2 = 12;
        public const uint HEADER_AVELO_DIVE_AVERAGE_RMV_OFFSET_1 = 13;
        public const uint HEADER_AVELO_DIVE_AVERAGE_RMV_OFFSET_2 = 14;
        public const uint HEADER_GNSS_BUILDTYPE = 15;
        public const uint HEADER_GNSS_STATUS = 16;
        public const uint HEADER_GNSS_LAST_TIMESTAMP_1 = 17;
        public const uint HEADER_GNSS_LAST_TIMESTAMP_2 = 18;
        public const uint HEADER_GNSS_LAST_TIMESTAMP_3 = 19;
        public const uint HEADER_GNSS_LAST_TIMESTAMP_4 = 20;
        public const uint HEADER_GNSS_LATITUDE_1 = 21;
        public const uint HEADER_GNSS_LATITUDE_2 = 22;
        public const uint HEADER_GNSS_LATITUDE_3 = 23;
        public const uint HEADER_GNSS_LATITUDE_4 = 24;
        public const uint HEADER_GNSS_LONGITUDE_1 = 25;
        public const uint HEADER_GNSS_LONGITUDE_2 = 26;
        public const uint HEADER_GNSS_LONGITUDE_3 = 27;
        public const uint HEADER_GNSS_LONGITUDE_4 = 28;

        /// <summary>
        /// Opening Record AVELO Footer Indexes.
        /// </summary>
        public const uint FOOTER_AVELO_TANK_SIZE = 1;
        public const uint FOOTER_AVELO_UNITS = 2;
        public const uint FOOTER_AVELO_BODY_WEIGHT_1 = 3;
        public const uint FOOTER_AVELO_BODY_WEIGHT_2 = 4;
        public const uint FOOTER_AVELO_ADDITIONAL_WEIGHT_1 = 5;
        public const uint FOOTER_AVELO_ADDITIONAL_WEIGHT_2 = 6;
        public const uint FOOTER_AVELO_EXPOSURE_SUIT_1 = 7;
        public const uint FOOTER_AVELO_EXPOSURE_SUIT_2 = 8;
        public const uint FOOTER_AVELO_TIDAL_VOLUME_1 = 9;
        public const uint FOOTER_AVELO_TIDAL_VOLUME_2 = 10;
        public const uint FOOTER_AVELO_USER_BUOYANCY_OFFSET_1 = 11;
        public const uint FOOTER_AVELO_USER_BUOYANCY_OFFSET_2 = 12;
        public const uint FOOTER_AVELO_DIVE_AVERAGE_RMV_OFFSET_1 = 13;
        public const uint FOOTER_AVELO_DIVE_AVERAGE_RMV_OFFSET_2 = 14;
        public const uint FOOTER_GNSS_BUILDTYPE = 15;
        public const uint FOOTER_GNSS_STATUS = 16;
        public const uint FOOTER_GNSS_LAST_TIMESTAMP_1 = 17;
        public const uint FOOTER_GNSS_LAST_TIMESTAMP_2 = 18;
        public const uint FOOTER_GNSS_LAST_TIMESTAMP_3 = 19;
        public const uint FOOTER_GNSS_LAST_TIMESTAMP_4 = 20;
        public const uint FOOTER_GNSS_LATITUDE_1 = 21;
        public const uint FOOTER_GNSS_LATITUDE_2 = 22;
        public const uint FOOTER_GNSS_LATITUDE_3 = 23;
        public const uint FOOTER_GNSS_LATITUDE_4 = 24;
        public const uint FOOTER_GNSS_LONGITUDE_1 = 25;
        public const uint FOOTER_GNSS_LONGITUDE_2 = 26;
        public const uint FOOTER_GNSS_LONGITUDE_3 = 27;
        public const uint FOOTER_GNSS_LONGITUDE_4 = 28;

        /// <summary>
        /// Closing Record 0 Offsets
        /// </summary>
        const uint FOOTER_DIVE_NUMBER_OFFSET_1ST_BYTE = 2;
        const uint FOOTER_DIVE_NUMBER_OFFSET_2ND_BYTE = 3;
        const uint FOOTER_MAX_DIVE_DEPTH_1ST_BYTE = 4;
        const uint FOOTER_MAX_DIVE_DEPTH_2ND_BYTE = 5;
        /// <summary>
        /// Dive time takes the low four bits of the first byte plus the next two bytes, which is 20
        /// bits in total. For example, 0x00, 0x0E, 0x10 gives 3600 seconds.
        /// </summary>
        const uint FOOTER_DIVE_TIME_OFFSET_1ST_BYTE = 6;
        const uint FOOTER_DIVE_TIME_OFFSET_2ND_BYTE = 7;
        const uint FOOTER_DIVE_TIME_OFFSET_3RD_BYTE = 8;
        const uint FOOTER_INTERNAL_BATTERY_VOLTAGE_OFFSET = 9;
        const uint FOOTER_CNS_PERCENT_OFFSET_1ST_BYTE = 10;
        const uint FOOTER_CNS_PERCENT_OFFSET_2ND_BYTE = 11;
        const uint FOOTER_TIME_STAMP_OFFSET_1ST_BYTE = 12; // Not converted
        const uint FOOTER_TIME_STAMP_OFFSET_2ND_BYTE = 13;
        const uint FOOTER_TIME_STAMP_OFFSET_3RD_BYTE = 14;
        const uint FOOTER_TIME_STAMP_OFFSET_4TH_BYTE = 15;

        const uint FOOTER_O2_SENSOR_STATUS_OFFSET = 16;
        const uint FOOTER_LOW_PPO2_SET_POINT_OFFSET = 17;
        const uint FOOTER_HIGH_PPO2_SET_POINT_OFFSET = 18;
        const uint FOOTER_FIRMWARE_VERSION_OFFSET = 19;
        const uint FOOTER_OC_GAS_0_O2PERCENT_OFFSET = 20;
        const uint FOOTER_OC_GAS_1_O2PERCENT_OFFSET = 21;
        const uint FOOTER_OC_GAS_2_O2PERCENT_OFFSET = 22;
        const uint FOOTER_OC_GAS_3_O2PERCENT_OFFSET = 23;
        const uint FOOTER_OC_GAS_4_O2PERCENT_OFFSET = 24;
        const uint FOOTER_CC_GAS_0_O2PERCENT_OFFSET = 25;
        const uint FOOTER_CC_GAS_1_O2PERCENT_OFFSET = 26;
        const uint FOOTER_CC_GAS_2_O2PERCENT_OFFSET = 27;
        const uint FOOTER_CC_GAS_3_O2PERCENT_OFFSET = 28;
        const uint FOOTER_CC_GAS_4_O2PERCENT_OFFSET = 29;
        const uint FOOTER_OC_GAS_0_HEPERCENT_OFFSET = 30;
        const uint FOOTER_OC_GAS_1_HEPERCENT_OFFSET = 31;

        /// <summary>
        /// Closing Record 1 Offsets
        /// </summary>
        const uint FOOTER_OC_GAS_2_HEPERCENT_OFFSET = 1;
        const uint FOOTER_OC_GAS_3_HEPERCENT_OFFSET = 2;
        const uint FOOTER_OC_GAS_4_HEPERCENT_OFFSET = 3;
        const uint FOOTER_CC_GAS_0_HEPERCENT_OFFSET = 4;
        const uint FOOTER_CC_GAS_1_HEPERCENT_OFFSET = 5;
        const uint FOOTER_CC_GAS_2_HEPERCENT_OFFSET = 6;
        const uint FOOTER_CC_GAS_3_HEPERCENT_OFFSET = 7;
        const uint FOOTER_CC_GAS_4_HEPERCENT_OFFSET = 8;

        /// <summary>
        /// Closing record 1 mirrors opening record 1 up to byte 17. From byte 22 it adds four
        /// signed descent and ascent rate words in place of the opening record's auto-increment
        /// value.
        /// </summary>
        const uint FOOTER_SWITCH_UP_SETTING_OFFSET = 9;
        const uint FOOTER_SWITCH_UP_DEPTH_OFFSET = 10;
        const uint FOOTER_SWITCH_DOWN_SETTING_OFFSET = 11;
        const uint FOOTER_SWITCH_DOWN_DEPTH_OFFSET = 12;

        const uint FOOTER_O2_SENSOR_MODE_OFFSET = 13;
        const uint FOOTER_GRADIENT_FACTOR_LOW = 14;
        const uint FOOTER_GRADIENT_FACTOR_HIGH = 15;
        const uint FOOTER_SURFACE_PRESSURE_1ST_BYTE_OFFSET = 16;
        const uint FOOTER_SURFACE_PRESSURE_2ND_BYTE_OFFSET = 17;

        const uint FOOTER_SERIAL_BYTE_1 = 18;
        const uint FOOTER_SERIAL_BYTE_2 = 19;
        const uint FOOTER_SERIAL_BYTE_3 = 20;
        const uint FOOTER_SERIAL_BYTE_4 = 21;

        /// <summary>
        /// Each rate word is cast to short, so 0xFF, 0x9C gives -100 rather than 65436.
        /// </summary>
        const uint FOOTER_MAX_DESCENT_RATE_BYTE_1 = 22;
        const uint FOOTER_MAX_DESCENT_RATE_BYTE_2 = 23;
        const uint FOOTER_AVG_DESCENT_RATE_BYTE_1 = 24;
        const uint FOOTER_AVG_DESCENT_RATE_BYTE_2 = 25;
        const uint FOOTER_MAX_ASCENT_RATE_BYTE_1 = 26;
        const uint FOOTER_MAX_ASCENT_RATE_BYTE_2 = 27;
        const uint FOOTER_AVG_ASCENT_RATE_BYTE_1 = 28;
        const uint FOOTER_AVG_ASCENT_RATE_BYTE_2 = 29;

        /// <summary>
        /// Closing Record 2 Offsets
        /// </summary>
        const uint FOOTER_ERROR_FLAGS_0_1ST_BYTE_OFFSET = 1;
        const uint FOOTER_ERROR_FLAGS_0_2ND_BYTE_OFFSET = 2;
        const uint FOOTER_ERROR_FLAGS_0_3RD_BYTE_OFFSET = 3;
        const uint FOOTER_ERROR_FLAGS_0_4TH_BYTE_OFFSET = 4;

        const uint FOOTER_ERROR_FLAGS_1_1ST_BYTE_OFFSET = 5;
        const uint FOOTER_ERROR_FLAGS_1_2ND_BYTE_OFFSET = 6;
        const uint FOOTER_ERROR_FLAGS_1_3RD_BYTE_OFFSET = 7;
        const uint FOOTER_ERROR_FLAGS_1_4TH_BYTE_OFFSET = 8;

        const uint FOOTER_ERROR_ACKS_0_1ST_BYTE_OFFSET = 9;
        const uint FOOTER_ERROR_ACKS_0_2ND_BYTE_OFFSET = 10;
        const uint FOOTER_ERROR_ACKS_0_3RD_BYTE_OFFSET = 11;
        const uint FOOTER_ERROR_ACKS_0_4TH_BYTE_OFFSET = 12;

        const uint FOOTER_ERROR_ACKS_1_1ST_BYTE_OFFSET = 13;
        const uint FOOTER_ERROR_ACKS_1_2ND_BYTE_OFFSET = 14;
        const uint FOOTER_ERROR_ACKS_1_3RD_BYTE_OFFSET = 15;
        const uint FOOTER_ERROR_ACKS_1_4TH_BYTE_OFFSET = 16;

        const uint FOOTER_DECO_MODEL = 18;
        const uint FOOTER_VPMB_CONSERVATISM = 19;
        const uint FOOTER_SOLENOID_DEPTH_COMPENSATION = 20;
        const uint FOOTER_OCSC_MINIMUM_PPO2 = 21;
        const uint FOOTER_OCSC_MAXIMUM_PPO2 = 22;
        const uint FOOTER_OCSC_DECO_PPO2 = 23;
        const uint FOOTER_CC_MINIMUM_PPO2 = 24;
        const uint FOOTER_CC_MAXIMUM_PPO2 = 25;
        const uint FOOTER_SENSOR_DISPLAY = 26;
        const uint FOOTER_DECO_VIOLATED_MESSAGE = 27;
        const uint FOOTER_LAST_STOP_DEPTH = 28;
        const uint FOOTER_END_DIVE_DELAY_1ST_BYTE_OFFSET = 29;
        const uint FOOTER_END_DIVE_DELAY_2ND_BYTE_OFFSET = 30;
        const uint FOOTER_CLOCK_FORMAT = 31;

        /// <summary>
        /// Closing Record 3 Offsets
        /// </summary>
        const uint FOOTER_TITLE_COLOUR = 1;
        const uint FOOTER_SHOW_PPO2_IN_OC_MODE = 2;
        const uint FOOTER_SALINITY_1ST_BYTE_OFFSET = 3;
        const uint FOOTER_SALINITY_2ND_BYTE_OFFSET = 4;
        const uint FOOTER_GFS_VALUE = 5;
        const uint FOOTER_CALIBRATION_STATUS = 6;
        const uint FOOTER_SENSOR_1_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 7;
        const uint FOOTER_SENSOR_1_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 8;
        const uint FOOTER_SENSOR_2_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 9;
        const uint FOOTER_SENSOR_2_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 10;
        const uint FOOTER_SENSOR_3_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 11;
        const uint FOOTER_SENSOR_3_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 12;
        const uint FOOTER_SENSOR_1_ADC_OFFSET = 13;
        const uint FOOTER_SENSOR_2_ADC_OFFSET = 14;
        const uint FOOTER_SENSOR_3_ADC_OFFSET = 15;
        const uint FOOTER_RMS_TEMP_ENABLED = 16;
        const uint FOOTER_RMS_WARMUP_FLAGS = 17;
        const uint FOOTER_RMS_READY_FLAGS = 18;
        const uint FOOTER_RMS_SCRUBBER_STATE = 19;
        const uint FOOTER_CURRENT_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 20;
        const uint FOOTER_CURRENT_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 21;
        const uint FOOTER_CURRENT_RST_IN_MINUTES_1ST_BYTE_OFFSET = 22;
        const uint FOOTER_CURRENT_RST_IN_MINUTES_2ND_BYTE_OFFSET = 23;
        const uint FOOTER_MINIMUM_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 24;
        const uint FOOTER_MINIMUM_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 25;
        const uint FOOTER_DIVE_TIME_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 26;
        const uint FOOTER_DIVE_TIME_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 27;
        const uint FOOTER_MINIMUM_RST_IN_MINUTES_1ST_BYTE_OFFSET = 28;
        const uint FOOTER_MINIMUM_RST_IN_MINUTES_2ND_BYTE_OFFSET = 29;
        const uint FOOTER_DIVE_TIME_RST_IN_MINUTES_1ST_BYTE_OFFSET = 30;
        const uint FOOTER_DIVE_TIME_RST_IN_MINUTES_2ND_BYTE_OFFSET = 31;

        /// <summary>
        /// Closing Record 4 Offsets
        /// </summary>
        const uint FOOTER_O2_DECOMPRESSION_MODE = 1;
        const uint FOOTER_REVO_CO2_TEMP_GENDER = 2;
        const uint FOOTER_CO2_TEMP_WEIGHT_1ST_BYTE_OFFSET = 3;
        const uint FOOTER_CO2_TEMP_WEIGHT_2ND_BYTE_OFFSET = 4;
        const uint FOOTER_BATTERY_VOLTAGE_1ST_BYTE_OFFSET = 5;
        const uint FOOTER_BATTERY_VOLTAGE_2ND_BYTE_OFFSET = 6;
        const uint FOOTER_BATTERY_GUAGE_AVAILABLE = 7;
        const uint FOOTER_BATTERY_PERCENTAGE = 8;
        const uint FOOTER_BATTERY_TYPE = 9;
        const uint FOOTER_BATTERY_TYPE_SETTING = 10;
        const uint FOOTER_BATTERY_WARNING_LEVEL_1ST_BYTE_OFFSET = 11;
        const uint FOOTER_BATTERY_WARNING_LEVEL_2ND_BYTE_OFFSET = 12;
        const uint FOOTER_BATTERY_CRITICAL_LEVEL_1ST_BYTE_OFFSET = 13;
        const uint FOOTER_BATTERY_CRITICAL_LEVEL_2ND_BYTE_OFFSET = 14;
        const uint FOOTER_HSI_TRIM_LOCATION_SETTING = 15;
        const uint FOOTER_LOG_VERSION = 16;
        const uint FOOTER_GAS_STATE_1ST_BYTE_OFFSET = 17;
        const uint FOOTER_GAS_STATE_2ND_BYTE_OFFSET = 18;
        const uint FOOTER_CURRENT_TEMPERATURE_UNITS = 19;

        const uint FOOTER_ERROR_FLAGS_2_1ST_BYTE_OFFSET = 20;
        const uint FOOTER_ERROR_FLAGS_2_2ND_BYTE_OFFSET = 21;
        const uint FOOTER_ERROR_FLAGS_2_3RD_BYTE_OFFSET = 22;
        const uint FOOTER_ERROR_FLAGS_2_4TH_BYTE_OFFSET = 23;
        const uint FOOTER_ERROR_ACKS_2_1ST_BYTE_OFFSET = 24;
        const uint FOOTER_ERROR_ACKS_2_2ND_BYTE_OFFSET = 25;
        const uint FOOTER_ERROR_ACKS_2_3RD_BYTE_OFFSET = 26;
        const uint FOOTER_ERROR_ACKS_2_4TH_BYTE_OFFSET = 27;

        const uint FOOTER_AI_MODE = 28;
        const uint FOOTER_GTR_MODE = 29;
        const uint FOOTER_AI_UNIT = 30;
        const uint FOOTER_UNUSED = 31;

        /// <summary>
        /// Closing Record 5 Offsets
        /// </summary>
        const uint FOOTER_AI_T1_SERIAL_NUMBER_1ST_BYTE_OFFSET = 1;
        const uint FOOTER_AI_T1_SERIAL_NUMBER_2ND_BYTE_OFFSET = 2;
        const uint FOOTER_AI_T1_SERIAL_NUMBER_3RD_BYTE_OFFSET = 3;
        const uint FOOTER_AI_T1_TANK_SIZE_1ST_BYTE_OFFSET = 4;
        const uint FOOTER_AI_T1_TANK_SIZE_2ND_BYTE_OFFSET = 5;
        const uint FOOTER_AI_T1_MAX_PRESSURE_1ST_BYTE_OFFSET = 6;
        const uint FOOTER_AI_T1_MAX_PRESSURE_2ND_BYTE_OFFSET = 7;
        const uint FOOTER_AI_T1_RESERVE_PRESSURE_1ST_BYTE_OFFSET = 8;
        const uint FOOTER_AI_T1_RESERVE_PRESSURE_2ND_BYTE_OFFSET = 9;

        const uint FOOTER_AI_T2_SERIAL_NUMBER_1ST_BYTE_OFFSET = 10;
        const uint FOOTER_AI_T2_SERIAL_NUMBER_2ND_BYTE_OFFSET = 11;
        const uint FOOTER_AI_T2_SERIAL_NUMBER_3RD_BYTE_OFFSET = 12;
        const uint FOOTER_AI_T2_TANK_SIZE_1ST_BYTE_OFFSET = 13;
        const uint FOOTER_AI_T2_TANK_SIZE_2ND_BYTE_OFFSET = 14;
        const uint FOOTER_AI_T2_MAX_PRESSURE_1ST_BYTE_OFFSET = 15;
        const uint FOOTER_AI_T2_MAX_PRESSURE_2ND_BYTE_OFFSET = 16;
        const uint FOOTER_AI_T2_RESERVE_PRESSURE_1ST_BYTE_OFFSET = 17;
        const uint FOOTER_AI_T2_RESERVE_PRESSURE_2ND_BYTE_OFFSET = 18;

        /// <summary>
        /// For example, 0x05, 0xDC gives 1500, which is stored as 15.00.
        /// </summary>
        const uint FOOTER_BLOCK5_AVERAGE_SAC_1ST_BYTE_OFFSET = 19;
        const uint FOOTER_BLOCK5_AVERAGE_SAC_2ND_BYTE_OFFSET = 20;


        /// <summary>
        /// Closing Record 6 Offsets
        /// </summary>
        const uint FOOTER_TOTAL_STACK_TIME_IN_SECONDS_OFFSET_BYTE_1 = 1;
        const uint FOOTER_TOTAL_STACK_TIME_IN_SECONDS_OFFSET_BYTE_2 = 2;
        const uint FOOTER_REMAINING_STACK_TIME_IN_SECONDS_OFFSET_BYTE_1 = 3;
        const uint FOOTER_REMAINING_STACK_TIME_IN_SECONDS_OFFSET_BYTE_2 = 4;
        const uint FOOTER_OC_REC_SUBMODE_OFFSET = 5;
        const uint FOOTER_TOTAL_ON_TIME_OFFSET_BYTE_1 = 6;
        const uint FOOTER_TOTAL_ON_TIME_OFFSET_BYTE_2 = 7;
        const uint FOOTER_TOTAL_ON_TIME_OFFSET_BYTE_3 = 8;
        const uint FOOTER_TOTAL_ON_TIME_OFFSET_BYTE_4 = 9;
        const uint FOOTER_DEPTH_ALERT_ENABLED_OFFSET = 10;
        const uint FOOTER_DEPTH_ALERT_VALUE_OFFSET_BYTE_1 = 11;
        const uint FOOTER_DEPTH_ALERT_VALUE_OFFSET_BYTE_2 = 12;
        const uint FOOTER_TIME_ALERT_ENABLED_OFFSET = 13;
        const uint FOOTER_TIME_ALERT_VALUE_IN_MINUTES_OFFSET_BYTE_1 = 14;
        const uint FOOTER_TIME_ALERT_VALUE_IN_MINUTES_OFFSET_BYTE_2 = 15;
        const uint FOOTER_LOW_NDL_ENABLED_OFFSET = 16;
        const uint FOOTER_LOW_NDL_VALUE_IN_MINUTES_OFFSET_BYTE_1 = 17;
        const uint FOOTER_LOW_NDL_VALUE_IN_MINUTES_OFFSET_BYTE_2 = 18;


        //------------------------------------------------------
        // Final Log Read Only Data Offsets
        //------------------------------------------------------
        const int FINAL_LOG_RECORD_ID_1 = 0;
        const int FINAL_LOG_RECORD_ID_2 = 1;

        const int FINAL_LOG_SERIAL_1 = 2;
        const int FINAL_LOG_SERIAL_2 = 3;
        const int FINAL_LOG_SERIAL_3 = 4;
        const int FINAL_LOG_SERIAL_4 = 5;

        /// <summary>
        /// The next EEPROM address is three big-endian bytes combined into a 24-bit value. For
        /// example, 0x01, 0x02, 0x03 gives 0x010203.
        /// </summary>
        const int FINAL_LOG_NEXT_EEPROM_ADDRESS_1 = 6;
        const int FINAL_LOG_NEXT_EEPROM_ADDRESS_2 = 7;
        const int FINAL_LOG_NEXT_EEPROM_ADDRESS_3 = 8;

        const int FINAL_LOG_CHECKSUM = 9;
        const int FINAL_LOG_SOFTWARE_VERSION = 10;
        const int FINAL_LOG_COMPUTER_MODEL = 11;

        const int FINAL_LOG_LOG_VERSION = 12;

        const int FINAL_LOG_PRODUCT = 13;

        const int FINAL_LOG_FEATURES_1 = 14;
        const int FINAL_LOG_FEATURES_2 = 15;

        /// <summary>
        /// "X2" formats a byte as two uppercase hex digits with a leading zero, so 0x0A becomes
        /// "0A". Serial strings rely on this to keep each byte exactly two characters wide.
        /// </summary>
        const string HEXADECIMAL_FORMAT = "X2";

        /// <summary>
        /// The Maximum value of the RevoNumber
        /// </summary>
        const uint DIVE_NUMBER_VALID = 0xFF;

        const uint INFO_EVENTS_LENGTH = 80 * SELECTIVE_LOG_DATA_LENGTH;  // 80 pairs of 32 bytes = 40 info events
        const int RECORD_TIME_INCREMENT = 10; // 10 seconds since the last record update

        /// <summary>
        /// These bit masks test O2 sensor status bytes in both the opening and closing record 0.
        /// </summary>
        const uint O2_SENSOR_1_MASK = 1; //0x01
        const uint O2_SENSOR_2_MASK = 2; //0x02
        const uint O2_SENSOR_3_MASK = 4; //0x04

        /// <summary>
        /// Offsets for the battery voltage and status bytes in the EEPROM
        /// archive entry for a predator format 6 dive.
        /// </summary>
        const uint PREDATOR_FRMT_6_SELECTIVE_BATTERYVOLTAGE_1ST_BYTE_OFFSET = 16;
        const uint PREDATOR_FRMT_6_SELECTIVE_BATTERYVOLTAGE_2ND_BYTE_OFFSET = 17;

        /// <summary>
        /// This bit is swapped to from the cloud format, meaning circuitType is different here.
        /// </summary>
        const uint PREDATOR_FRMT_6_CIRCUIT_MASK = 0x01;

        /// <summary>
        /// Predator Native Log Format Size
        /// Defined as 32 bytes
        /// </summary>
        const uint PNF_RECORD_SIZE = 32;

        /// <summary>
        /// A 0xE1 extension record adds to the most recent sample. Bytes 1-4 are the sensor 2 and
        /// sensor 3 words, and bytes 5-8 are two high-pressure words that Pnf14_GetHpDilPressure
        /// and Pnf14_GetHpO2Pressure double.
        /// </summary>
        const uint SAMPLE_EXT_WAI_SENSOR_2_1ST_BYTE_OFFSET = 1;
        const uint SAMPLE_EXT_WAI_SENSOR_2_2ST_BYTE_OFFSET = 2;
        const uint SAMPLE_EXT_WAI_SENSOR_3_1ST_BYTE_OFFSET = 3;
        const uint SAMPLE_EXT_WAI_SENSOR_3_2ST_BYTE_OFFSET = 4;
        const uint SAMPLE_EXT_HPDIL_1ST_BYTE_OFFSET = 5;
        const uint SAMPLE_EXT_HPDIL_2ND_BYTE_OFFSET = 6;
        const uint SAMPLE_EXT_HPO2_1ST_BYTE_OFFSET = 7;
        const uint SAMPLE_EXT_HPO2_2ND_BYTE_OFFSET = 8;

        /// <summary>
        /// Creates the header, footer and final log up front, so every parse routine can assign
        /// fields without null checks. Product starts as Unknown and stays that way unless a final
        /// record replaces FinalLog. The same DiveLog instance is then filled by one pass over the
        /// bytes.
        /// </summary>
        public DiveLog GetDiveLog(byte[] byteData)
        {
            DiveLog diveLog = new DiveLog()
            {
                DiveLogHeader = new DiveLogHeader(),
                FinalLog = new FinalLog() { Product = (int)DiveLogEnums.Product.Unknown },
                DiveLogFooter = new DiveLogFooter()
            };

            // The ref parameter lets the loop write back the DiveLog each parse method returns.
            // Here each method returns the same instance it received.
            PopulateDiveLogFromByteRecords(byteData, ref diveLog);

            return diveLog;
        }


        /// <summary>
        /// Walks the buffer once in 32-byte steps and routes each record by its first byte. A
        /// maintainer adding a record type must add a case here, or its bytes will be stored as an
        /// unknown raw sample.
        /// </summary>
        private void PopulateDiveLogFromByteRecords(byte[] byteData, ref DiveLog diveLog)
        {
            // This list collects decoded samples and raw unknown records in buffer order. An
            // extension record modifies the last entry in place instead of adding one. The whole
            // list becomes DiveLogSamples after the loop.
            var logRecords = new List<DiveLogSample>();

            // nSampleRecords counts dive and Avelo samples only and drives their Time values.
            // nUnknownRecords is subtracted from the list size when timing freedive records, so
            // raw entries do not push freedive times forward.
            int nSampleRecords = 0;
            int nUnknownRecords = 0;
            int recordCount = 0;

            // The index is a byte offset that normally advances by 32. The loop expects the buffer
            // to consist of whole records; the final-record branch is the only place that steps
            // further.
            for (uint i = 0; i < byteData.Length; i += SELECTIVE_LOG_DATA_LENGTH)
            {
                ++recordCount;
                // The first byte alone identifies the record type. Subtypes are distinct byte
                // values, such as 0x10-0x19 for opening records, rather than a separate field.
                var firstByte = (uint)byteData[i];

                switch (firstByte)
                {
#region SAMPLES
                    // An extension record carries no sample of its own. It needs at least one
                    // entry already in logRecords, because it adds sensor 2/3 and high-pressure
                    // data to the last entry.
                    case LOG_RECORD_TYPE_DIVE_SAMPLE_EXT:
                        logRecords[logRecords.Count - 1] = ParseSampleExtension(byteData, i, diveLog.DiveLogHeader.AI_Mode, logRecords[logRecords.Count - 1]);
                        // ParseSample is called again for the same sample object, this time with
                        // the 32 bytes of the extension record. A callback can therefore see one
                        // sample twice, once with its base record and once with its extension.
                        ParseSample(byteData.Skip((int)i).Take((int)SELECTIVE_LOG_DATA_LENGTH).ToArray(), logRecords[logRecords.Count - 1]);
                        break;
#endregion SAMPLES

#region FINAL LOG
                    // Byte 0xFF alone is not enough. The next byte must be 0xFD for the record to
                    // count as the final record. Without the FD, the branch does nothing for the
                    // record apart from the ParseRecord callback.
                    case LOG_RECORD_TYPE_FINAL_LOG_BYTE_1:
                        // The last 128 bytes (FINAL_RECORD_LENGTH) starts with "FF FD"
                        // followed by a combination of Final Log and footer bytes
                        // this nees to be skipped
                        if (byteData[i + 1] == LOG_RECORD_TYPE_FINAL_LOG_BYTE_2)
                        {
                            // parseFinalLog builds a new FinalLog and assigns it. This replaces
                            // SoftwareVersion and LogVersion that opening records 0 and 4 copied
                            // in earlier.
                            diveLog = parseFinalLog(byteData, i, diveLog);
                            // Save time by advancing i by (FINAL_RECORD_LENGTH - SELECTIVE_LOG_DATA_LENGTH) bytes
                            i += (FINAL_RECORD_LENGTH - SELECTIVE_LOG_DATA_LENGTH);  // 96
                            // continue skips the ParseRecord callback at the bottom of the loop,
                            // so the final record is never passed to it.
                            continue;
                        }
                        break;
#endregion FINAL LOG
#region HEADER
                    // Each opening record fills part of DiveLogHeader. Later sample cases depend
                    // on record 2 (deco model), record 4 (AI mode) and record 5 (sample rate)
                    // having been seen first.
                    case LOG_RECORD_TYPE_OPENING_0:
                        diveLog = parseOpeningRecord0(byteData, i, diveLog);
                        break;

                    case LOG_RECORD_TYPE_OPENING_1:
                        diveLog = parseOpeningRecord1(byteData, i, diveLog);
                        break;

                    case LOG_RECORD_TYPE_OPENING_2:
                        diveLog = parseOpeningRecord2(byteData, i, diveLog);
                        break;

                    case LOG_RECORD_TYPE_OPENING_3:
                        diveLog = parseOpeningRecord3(byteData, i, diveLog);
                        break;

                    case LOG_RECORD_TYPE_OPENING_4:
                        diveLog = parseOpeningRecord4(byteData, i, diveLog);
                        break;

                    case LOG_RECORD_TYPE_OPENING_5:
                        diveLog = parseOpeningRecord5(byteData, i, diveLog);
                        break;

                    case LOG_RECORD_TYPE_OPENING_6:
                        diveLog = parseOpeningRecord6(byteData, i, diveLog);
                        break;

                    case LOG_RECORD_TYPE_OPENING_7:
                        diveLog = parseOpeningRecord7(byteData, i, diveLog);
                        break;

                    case LOG_RECORD_TYPE_OPENING_8:
                        diveLog = parseOpeningRecord8(byteData, i, diveLog);
                        break;

                    case LOG_RECORD_TYPE_OPENING_9:
                        diveLog = parseOpeningRecord9(byteData, i, diveLog);
                        break;
#endregion HEADER
#region SAMPLES
                    // Time is the index of this dive sample among dive and Avelo samples times
                    // SampleRateMs. For example, with a rate of 10000, the third such sample gets
                    // 20000. If opening record 5 has not been parsed yet, the rate is whatever
                    // DiveLogHeader defaults to.
                    case LOG_RECORD_TYPE_DIVE_SAMPLE:
                        {
                            var diveLogRecord = parseDiveSample(byteData, i, nSampleRecords * diveLog.DiveLogHeader.SampleRateMs, diveLog.DiveLogHeader.AI_Mode, diveLog.DiveLogHeader.DecoModel);

                            // The sample is added before ParseSample runs, so a callback sees an
                            // object that is already in the list. Later changes the callback makes
                            // are visible in DiveLogSamples.
                            logRecords.Add(diveLogRecord);
                            
                            ParseSample(byteData.Skip((int)i).Take((int)SELECTIVE_LOG_DATA_LENGTH).ToArray(), diveLogRecord);
                            nSampleRecords++; // count for stats output
                        }

                        break;

                    // One freedive record yields up to four samples. Their start time is the
                    // number of non-unknown entries in the list times the rate. For example, 5
                    // entries including 1 unknown at rate 1000 start at 4000 and give 4000, 5000,
                    // 6000 and 7000. Note that DepthUnitSystem is passed as the temperature-unit
                    // argument.
                    case LOG_RECORD_TYPE_FREEDIVE_SAMPLE:
                        {
                            var diveLogRecords = parseFreeDiveSample(
                                byteData,
                                i,
                                (logRecords.Count - nUnknownRecords) * diveLog.DiveLogHeader.SampleRateMs,
                                diveLog.DiveLogHeader.SampleRateMs,
                                diveLog.DiveLogHeader.DepthUnitSystem
                            );

                            logRecords.AddRange(diveLogRecords);
                            // Only the first decoded subsample goes to ParseSample, together with
                            // the whole 32-byte record. The other up to three subsamples from the
                            // same record are never passed to the callback.
                            ParseSample(byteData.Skip((int)i).Take((int)SELECTIVE_LOG_DATA_LENGTH).ToArray(), diveLogRecords.ToList()[0]);
                        }

                        break;

                    // An Avelo record is decoded as a normal dive sample first.
                    // MutateSampleForAvelo then clears the fields whose bytes Avelo reuses and
                    // fills the Avelo-specific ones. It shares nSampleRecords with dive samples,
                    // so both kinds form one timeline.
                    case LOG_RECORD_TYPE_AVELO_SAMPLE:
                        {
                            var diveLogRecord = parseDiveSample(
                                byteData,
                                i,
                                nSampleRecords * diveLog.DiveLogHeader.SampleRateMs,
                                diveLog.DiveLogHeader.AI_Mode,
                                diveLog.DiveLogHeader.DecoModel
                            );

                            diveLogRecord = MutateSampleForAvelo(byteData, i, diveLogRecord);

                            logRecords.Add(diveLogRecord);

                            ParseSample(byteData.Skip((int)i).Take((int)SELECTIVE_LOG_DATA_LENGTH).ToArray(), diveLogRecord);
                            nSampleRecords++; // count for stats output
                        }

                        break;
#endregion SAMPLES
#region FOOTER
                    case LOG_RECORD_TYPE_CLOSING_0:
                        diveLog = parseClosingRecord0(byteData, i, diveLog);
                        break;
                    case LOG_RECORD_TYPE_CLOSING_1:
                        diveLog = parseClosingRecord1(byteData, i, diveLog);
                        break;
                    case LOG_RECORD_TYPE_CLOSING_2:
                        diveLog = parseClosingRecord2(byteData, i, diveLog);
                        break;
                    case LOG_RECORD_TYPE_CLOSING_3:
                        diveLog = parseClosingRecord3(byteData, i, diveLog);
                        break;
                    case LOG_RECORD_TYPE_CLOSING_4:
                        diveLog = parseClosingRecord4(byteData, i, diveLog);
                        break;
                    case LOG_RECORD_TYPE_CLOSING_5:
                        diveLog = parseClosingRecord5(byteData, i, diveLog);
                        break;
                    case LOG_RECORD_TYPE_CLOSING_6:
                        diveLog = parseClosingRecord6(byteData, i, diveLog);
                        break;
                    case LOG_RECORD_TYPE_CLOSING_7:
                        diveLog = parseClosingRecord7(byteData, i, diveLog);
                        break;
                    // Records whose first byte is 0x00, and closing record 8, are skipped without
                    // adding anything. Listing them here keeps them out of the default branch, so
                    // they do not become raw samples or change nUnknownRecords.
                    case 0x00:
                    case LOG_RECORD_TYPE_CLOSING_8:
                        break;
                    case LOG_RECORD_TYPE_CLOSING_9:
                        diveLog = parseClosingRecord9(byteData, i, diveLog);
                        break;
#endregion FOOTER
                    // Any unmatched first byte becomes a DiveLogSample holding only RawBytes. This
                    // also counts toward nUnknownRecords, which reduces the start time given to
                    // later freedive records.
                    default:
                        logRecords.Add(parseUnknownRecord(byteData, i, SELECTIVE_LOG_DATA_LENGTH));
                        ++nUnknownRecords; // count for stats output
                        break;
                }

                // Callback for each parsed record
                var record = byteData.Skip((int)i).Take((int)SELECTIVE_LOG_DATA_LENGTH).ToArray();
                // The record callback runs for every record except the final one. It receives the
                // first byte, a fresh 32-byte copy of the record, and the DiveLog as updated by
                // that record's handler.
                ParseRecord(firstByte, record, diveLog);
            }

            // Set Log Samples
            diveLog.DiveLogSamples = logRecords;
        }

#region Parsing procedures
        /// <summary>
        /// Assigns fields through a local reference to the existing header. The later reassignment
        /// of diveLog.DiveLogHeader stores the same object it already held.
        /// </summary>
        private DiveLog parseOpeningRecord0(byte[] logData, uint offset, DiveLog diveLog)
        {
            var header = diveLog.DiveLogHeader;

            #region  HEADER BLOCK 0
            // The dive number is a big-endian word, so 0x01, 0x02 gives 258. The surface time and
            // CNS words below use the same pairing.
            header.DiveNumber = Convert.ToInt32((uint)logData[offset + HEADER_DIVE_NUMBER_OFFSET_1ST_BYTE] << 8 | logData[offset + HEADER_DIVE_NUMBER_OFFSET_2ND_BYTE]);
            header.GradientFactorLow = logData[offset + HEADER_GRADIENT_FACTOR_LOW_OFFSET];
            header.GradientFactorHigh = logData[offset + HEADER_GRADIENT_FACTOR_HIGH_OFFSET];
            header.SurfaceTime = Convert.ToInt32((uint)logData[offset + HEADER_SURFACE_TIME_OFFSET_1ST_BYTE] << 8 | logData[offset + HEADER_SURFACE_TIME_OFFSET_2ND_BYTE]);
            header.DepthUnitSystem = logData[offset + HEADER_UNIT_SYSTEM_OFFSET];
            // The internal battery voltage is stored in tenths, so 37 gives 3.7.
            header.InternalBatteryVoltage = logData[offset + HEADER_INTERNAL_BATTERY_VOLTAGE_OFFSET] * 0.1f; //1/10
            header.CnsPercent = Convert.ToInt32(logData[offset + HEADER_CNS_PERCENT_OFFSET_1ST_BYTE] << 8 | logData[offset + HEADER_CNS_PERCENT_OFFSET_2ND_BYTE]);
            header.Timestamp = ((uint)logData[offset + HEADER_TIME_STAMP_OFFSET_1ST_BYTE] << 24 | (uint)logData[offset + HEADER_TIME_STAMP_OFFSET_2ND_BYTE] << 16 | (uint)logData[offset + HEADER_TIME_STAMP_OFFSET_3RD_BYTE] << 8 | logData[offset + HEADER_TIME_STAMP_OFFSET_4TH_BYTE]);
            header.O2Sensor1Status = Convert.ToBoolean(logData[offset + HEADER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_1_MASK);
            header.O2Sensor2Status = Convert.ToBoolean(logData[offset + HEADER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_2_MASK);
            header.O2Sensor3Status = Convert.ToBoolean(logData[offset + HEADER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_3_MASK);
            header.LowPPO2Setpoint = logData[offset + HEADER_LOW_PPO2_SET_POINT_OFFSET] / 100f; //1/100
            header.HighPPO2Setpoint = logData[offset + HEADER_HIGH_PPO2_SET_POINT_OFFSET] / 100f; //1/100
            header.FirmwareVersion = ParseSWByteUtil.VersionFrom2NibbleByte(logData[offset + HEADER_FIRMWARE_VERSION_OFFSET]);
            // FinalLog.SoftwareVersion takes the parsed firmware version as an int. This lasts
            // only until a final record replaces the FinalLog object.
            diveLog.FinalLog.SoftwareVersion = (int)header.FirmwareVersion;

            header.OcGas0O2Percent = logData[offset + HEADER_OC_GAS_0_O2PERCENT_OFFSET];
            header.OcGas1O2Percent = logData[offset + HEADER_OC_GAS_1_O2PERCENT_OFFSET];
            header.OcGas2O2Percent = logData[offset + HEADER_OC_GAS_2_O2PERCENT_OFFSET];
            header.OcGas3O2Percent = logData[offset + HEADER_OC_GAS_3_O2PERCENT_OFFSET];
            header.OcGas4O2Percent = logData[offset + HEADER_OC_GAS_4_O2PERCENT_OFFSET];
            header.CcGas0O2Percent = logData[offset + HEADER_CC_GAS_0_O2PERCENT_OFFSET];
            header.CcGas1O2Percent = logData[offset + HEADER_CC_GAS_1_O2PERCENT_OFFSET];
            header.CcGas2O2Percent = logData[offset + HEADER_CC_GAS_2_O2PERCENT_OFFSET];
            header.CcGas3O2Percent = logData[offset + HEADER_CC_GAS_3_O2PERCENT_OFFSET];
            header.CcGas4O2Percent = logData[offset + HEADER_CC_GAS_4_O2PERCENT_OFFSET];
            header.OcGas0HePercent = logData[offset + HEADER_OC_GAS_0_HEPERCENT_OFFSET];
            header.OcGas1HePercent = logData[offset + HEADER_OC_GAS_1_HEPERCENT_OFFSET];

            diveLog.DiveLogHeader = header;
            #endregion  HEADER BLOCK0

            return diveLog;
        }
        /// <summary>
        /// Fills the rest of the gas table, the switch settings, O2 sensor mode, surface pressure,
        /// serial and auto-increment value into the existing header.
        /// </summary>
        private DiveLog parseOpeningRecord1(byte[] logData, uint offset, DiveLog diveLog)
        {
            #region  HEADER BLOCK 1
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

            diveLog.DiveLogHeader.SurfacePressure = Convert.ToInt32(logData[offset + HEADER_SURFACE_PRESSURE_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_SURFACE_PRESSURE_2ND_BYTE_OFFSET]);
            // Each byte is shifted in as an int before the final cast to uint. A serial with the
            // top bit set therefore keeps its full unsigned value after the cast.
            diveLog.DiveLogHeader.ComputerSerialNumber = (uint)(logData[offset + HEADER_SERIAL_NUMBER_1ST_BYTE_OFFSET] << 24 | logData[offset + HEADER_SERIAL_NUMBER_2ND_BYTE_OFFSET] << 16 | logData[offset + HEADER_SERIAL_NUMBER_3RD_BYTE_OFFSET] << 8 | logData[offset + HEADER_SERIAL_NUMBER_4TH_BYTE_OFFSET]); //4 bytes need to store - 4294967295
            diveLog.DiveLogHeader.DiveAutoIncValue = Convert.ToInt32(logData[offset + DIVE_AUTO_INC_VALUE_1ST_BYTE_OFFSET] << 8 | logData[offset + DIVE_AUTO_INC_VALUE_2ND_BYTE_OFFSET]);
            #endregion  HEADER BLOCK 1

            return diveLog;
        }
        /// <summary>
        /// Each of the four error lists is replaced with a new List before bytes are appended. A
        /// second opening record 2 in the same buffer would overwrite the earlier lists rather than
        /// extend them.
        /// </summary>
        private DiveLog parseOpeningRecord2(byte[] logData, uint offset, DiveLog diveLog)
        {
            #region  HEADER BLOCK 2
            diveLog.DiveLogHeader.ErrorFlags0 = new List<bool>();
            diveLog.DiveLogHeader.ErrorFlags0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)HEADER_ERROR_FLAGS_0_1ST_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)HEADER_ERROR_FLAGS_0_2ND_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)HEADER_ERROR_FLAGS_0_3RD_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)HEADER_ERROR_FLAGS_0_4TH_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorFlags1 = new List<bool>();
            diveLog.DiveLogHeader.ErrorFlags1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)HEADER_ERROR_FLAGS_1_1ST_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)HEADER_ERROR_FLAGS_1_2ND_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)HEADER_ERROR_FLAGS_1_3RD_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)HEADER_ERROR_FLAGS_1_4TH_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorAcks0 = new List<bool>();
            diveLog.DiveLogHeader.ErrorAcks0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)HEADER_ERROR_ACKS_0_1ST_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)HEADER_ERROR_ACKS_0_2ND_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)HEADER_ERROR_ACKS_0_3RD_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)HEADER_ERROR_ACKS_0_4TH_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorAcks1 = new List<bool>();
            diveLog.DiveLogHeader.ErrorAcks1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)HEADER_ERROR_ACKS_1_1ST_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)HEADER_ERROR_ACKS_1_2ND_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)HEADER_ERROR_ACKS_1_3RD_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)HEADER_ERROR_ACKS_1_4TH_BYTE_OFFSET));

            diveLog.DiveLogHeader.ProductVersion = logData[offset + PRODUCT_VERSION_OFFSET];
            // The deco model set here is read by every later dive and Avelo sample. It decides
            // whether bytes 24 and 25 mean safe-ascent depth or deco ceiling and GF99.
            diveLog.DiveLogHeader.DecoModel = logData[offset + HEADER_DECO_MODEL];
            diveLog.DiveLogHeader.VpmbConservatism = logData[offset + HEADER_VPMB_CONSERVATISM];
            // This and the other flag bytes in the method become true for any nonzero value, not
            // only for 1.
            diveLog.DiveLogHeader.SolenoidDepthCompensation = logData[offset + HEADER_SOLENOID_DEPTH_COMPENSATION] != 0;
            diveLog.DiveLogHeader.OcMinimumPPO2 = logData[offset + HEADER_OCSC_MINIMUM_PPO2] / 100f;
            diveLog.DiveLogHeader.OcMaximumPPO2 = logData[offset + HEADER_OCSC_MAXIMUM_PPO2] / 100f;
            diveLog.DiveLogHeader.OcDecoPPO2 = logData[offset + HEADER_OCSC_DECO_PPO2] / 100f;
            diveLog.DiveLogHeader.CcMinimumPPO2 = logData[offset + HEADER_CC_MINIMUM_PPO2] / 100f;
            diveLog.DiveLogHeader.CcMaximumPPO2 = logData[offset + HEADER_CC_MAXIMUM_PPO2] / 100f;
            diveLog.DiveLogHeader.SensorDisplay = logData[offset + HEADER_SENSOR_DISPLAY];
            diveLog.DiveLogHeader.DecoViolatedDisplayed = (logData[offset + HEADER_DECO_VIOLATED_MESSAGE] != 0);
            diveLog.DiveLogHeader.LastStopDepth = logData[offset + HEADER_LAST_STOP_DEPTH];
            diveLog.DiveLogHeader.EndDiveDelay = Convert.ToInt32(logData[offset + HEADER_END_DIVE_DELAY_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_END_DIVE_DELAY_2ND_BYTE_OFFSET]);
            diveLog.DiveLogHeader.ClockFormat = logData[offset + HEADER_CLOCK_FORMAT];
            #endregion  HEADER BLOCK 2

            return diveLog;
        }
        /// <summary>
        /// Copies display, salinity, calibration and scrubber fields. The calibration status byte
        /// is split into three flags using bits 0, 1 and 2.
        /// </summary>
        private DiveLog parseOpeningRecord3(byte[] logData, uint offset, DiveLog diveLog)
        {
            #region  HEADER BLOCK 3
            diveLog.DiveLogHeader.TitleColor = logData[offset + HEADER_TITLE_COLOUR];
            diveLog.DiveLogHeader.ShowOCOnlyPPO2 = (logData[offset + HEADER_SHOW_PPO2_IN_OC_MODE] != 0);
            // Salinity is the big-endian word as an int, with no scaling applied.
            diveLog.DiveLogHeader.Salinity = (logData[offset + HEADER_SALINITY_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_SALINITY_2ND_BYTE_OFFSET]);
            diveLog.DiveLogHeader.Gfs = (logData[offset + HEADER_GFS_VALUE]);
            diveLog.DiveLogHeader.Sensor1Calibrated = Convert.ToBoolean(logData[offset + HEADER_CALIBRATION_STATUS] & 0x01);
            diveLog.DiveLogHeader.Sensor2Calibrated = Convert.ToBoolean(logData[offset + HEADER_CALIBRATION_STATUS] & 0x02);
            diveLog.DiveLogHeader.Sensor3Calibrated = Convert.ToBoolean(logData[offset + HEADER_CALIBRATION_STATUS] & 0x04);
            diveLog.DiveLogHeader.Sensor1CalibrationValue = Convert.ToInt32(logData[offset + HEADER_SENSOR_1_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_SENSOR_1_CALIBRATION_VALUE_2ND_BYTE_OFFSET]);
            diveLog.DiveLogHeader.Sensor2CalibrationValue = Convert.ToInt32(logData[offset + HEADER_SENSOR_2_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_SENSOR_2_CALIBRATION_VALUE_2ND_BYTE_OFFSET]);
            diveLog.DiveLogHeader.Sensor3CalibrationValue = Convert.ToInt32(logData[offset + HEADER_SENSOR_3_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_SENSOR_3_CALIBRATION_VALUE_2ND_BYTE_OFFSET]);
            diveLog.DiveLogHeader.Sensor1ADCOffset = logData[offset + HEADER_SENSOR_1_ADC_OFFSET];
            diveLog.DiveLogHeader.Sensor2ADCOffset = logData[offset + HEADER_SENSOR_2_ADC_OFFSET];
            diveLog.DiveLogHeader.Sensor3ADCOffset = logData[offset + HEADER_SENSOR_3_ADC_OFFSET];
            diveLog.DiveLogHeader.Co2TempEnabled = logData[offset + HEADER_RMS_TEMP_ENABLED];
            diveLog.DiveLogHeader.Co2TempWarmupFlags = logData[offset + HEADER_RMS_WARMUP_FLAGS];
            diveLog.DiveLogHeader.Co2TempReadyFlags = logData[offset + HEADER_RMS_READY_FLAGS];
            diveLog.DiveLogHeader.Co2TempScrubberState = logData[offset + HEADER_RMS_SCRUBBER_STATE];
            diveLog.DiveLogHeader.Co2TempCurrentRct = Convert.ToInt32(logData[offset + HEADER_CURRENT_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_CURRENT_RCT_IN_MINUTES_2ND_BYTE_OFFSET]);
            diveLog.DiveLogHeader.Co2TempCurrentRst = Convert.ToInt32(logData[offset + HEADER_CURRENT_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_CURRENT_RST_IN_MINUTES_2ND_BYTE_OFFSET]);
            diveLog.DiveLogHeader.Co2TempMinimumRct = Convert.ToInt32(logData[offset + HEADER_MINIMUM_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_MINIMUM_RCT_IN_MINUTES_2ND_BYTE_OFFSET]);
            diveLog.DiveLogHeader.Co2TempMinimumRctDiveMinutes = Convert.ToInt32(logData[offset + HEADER_DIVE_TIME_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_DIVE_TIME_RCT_IN_MINUTES_2ND_BYTE_OFFSET]);
            diveLog.DiveLogHeader.Co2TempMinimumRst = Convert.ToInt32(logData[offset + HEADER_MINIMUM_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_MINIMUM_RST_IN_MINUTES_2ND_BYTE_OFFSET]);
            diveLog.DiveLogHeader.Co2TempMinimumRstDiveMinutes = Convert.ToInt32(logData[offset + HEADER_DIVE_TIME_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_DIVE_TIME_RST_IN_MINUTES_2ND_BYTE_OFFSET]);
            #endregion  HEADER BLOCK 3

            return diveLog;
        }
        /// <summary>
        /// Besides filling header fields, this record sets AI_Mode for later samples and computes
        /// DiveSampleUnitSystem from the mode and the depth unit system.
        /// </summary>
        private DiveLog parseOpeningRecord4(byte[] logData, uint offset, DiveLog diveLog)
        {
            #region  HEADER BLOCK 4
            diveLog.DiveLogHeader.Mode = logData[offset + HEADER_O2_DECOMPRESSION_MODE];
            diveLog.DiveLogHeader.Co2TempGender = logData[offset + HEADER_REVO_CO2_TEMP_GENDER];
            diveLog.DiveLogHeader.Co2TempWeight = Convert.ToInt32((uint)logData[offset + HEADER_CO2_TEMP_WEIGHT_1ST_BYTE_OFFSET] << 8 | (uint)logData[offset + HEADER_CO2_TEMP_WEIGHT_2ND_BYTE_OFFSET]);
            // The two voltage bytes form a hundredths value that UnitConverter.Round2DecimalPlaces
            // then rounds. For example, 0x01, 0x6D gives 365 and then 3.65.
            diveLog.DiveLogHeader.InternalBatteryVoltage_d100 = UnitConverter.Round2DecimalPlaces((logData[offset + HEADER_BATTERY_VOLTAGE_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_BATTERY_VOLTAGE_2ND_BYTE_OFFSET]) * 0.01f);
            diveLog.DiveLogHeader.BatteryGuageAvailable = (logData[offset + HEADER_BATTERY_GUAGE_AVAILABLE] != 0);
            diveLog.DiveLogHeader.BatteryPercentage = logData[offset + HEADER_BATTERY_PERCENTAGE];
            diveLog.DiveLogHeader.BatteryType = logData[offset + HEADER_BATTERY_TYPE];
            diveLog.DiveLogHeader.BatterySetting = logData[offset + HEADER_BATTERY_TYPE_SETTING];
            diveLog.DiveLogHeader.BatteryWarningLevel = Convert.ToInt32(logData[offset + HEADER_BATTERY_WARNING_LEVEL_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_BATTERY_WARNING_LEVEL_2ND_BYTE_OFFSET]);
            diveLog.DiveLogHeader.BatteryCriticalLevel = Convert.ToInt32(logData[offset + HEADER_BATTERY_CRITICAL_LEVEL_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_BATTERY_CRITICAL_LEVEL_2ND_BYTE_OFFSET]);
            diveLog.DiveLogHeader.HSI_Trim_Location = (logData[offset + HEADER_HSI_TRIM_LOCATION_SETTING]);
            diveLog.DiveLogHeader.LogVersion = logData[offset + HEADER_LOG_VERSION];
            diveLog.FinalLog.LogVersion = diveLog.DiveLogHeader.LogVersion;
            diveLog.DiveLogHeader.GasState = Convert.ToInt32(logData[offset + HEADER_GAS_STATE_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_GAS_STATE_2ND_BYTE_OFFSET]);
            diveLog.DiveLogHeader.TempUnitSystem = logData[offset + HEADER_CURRENT_TEMPERATURE_UNITS];
            // ErrorFlags2 and ErrorAcks2 are recreated before four bytes each are appended, the
            // same pattern opening record 2 uses for groups 0 and 1.
            diveLog.DiveLogHeader.ErrorFlags2 = new List<bool>();
            diveLog.DiveLogHeader.ErrorFlags2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_2_1ST_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_2_2ND_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_2_3RD_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_2_4TH_BYTE_OFFSET));

            diveLog.DiveLogHeader.ErrorAcks2 = new List<bool>();
            diveLog.DiveLogHeader.ErrorAcks2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + HEADER_ERROR_ACKS_2_1ST_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + HEADER_ERROR_ACKS_2_2ND_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + HEADER_ERROR_ACKS_2_3RD_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + HEADER_ERROR_ACKS_2_4TH_BYTE_OFFSET));

            // AI_Mode is read when each later sample is parsed and passed on to parseDiveSample
            // and ParseSampleExtension.
            diveLog.DiveLogHeader.AI_Mode = (logData[offset + HEADER_AI_MODE]);
            diveLog.DiveLogHeader.GTR_Mode = logData[offset + HEADER_GTR_MODE];
            diveLog.DiveLogHeader.AI_Unit = logData[offset + HEADER_AI_UNIT];
            diveLog.DiveLogHeader.Oem = (int)logData[offset + HEADER_OEM];
            // In Helmet operating mode, sample units are forced to metres. In every other mode
            // they follow DepthUnitSystem from opening record 0, so that record must come before
            // this one for the value to be set.
            diveLog.DiveLogHeader.DiveSampleUnitSystem = diveLog.DiveLogHeader.Mode == (int)DiveLogEnums.OperatingMode.Helmet ? (int)DiveLogEnums.DepthUnitSystem.Metres : diveLog.DiveLogHeader.DepthUnitSystem;
            #endregion  HEADER BLOCK 4

            return diveLog;
        }
        /// <summary>
        /// Fills two tank blocks, then the sample rate, time zone, daylight-savings flag and
        /// language.
        /// </summary>
        private DiveLog parseOpeningRecord5(byte[] logData, uint offset, DiveLog diveLog)
        {
            #region  HEADER BLOCK 5
            // The serial is printed as hex with the third stored byte first and two digits per
            // byte. Each string therefore has six characters.
            diveLog.DiveLogHeader.AI_T1_SerialNumber = logData[offset + HEADER_AI_T1_SERIAL_NUMBER_3RD_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT)
                + logData[offset + HEADER_AI_T1_SERIAL_NUMBER_2ND_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT)
                + logData[offset + HEADER_AI_T1_SERIAL_NUMBER_1ST_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT);

            diveLog.DiveLogHeader.AI_T1_TankSize = Convert.ToInt32(logData[offset + HEADER_AI_T1_TANK_SIZE_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_AI_T1_TANK_SIZE_2ND_BYTE_OFFSET]);
            diveLog.DiveLogHeader.AI_T1_MaxPressure = Convert.ToInt32(logData[offset + HEADER_AI_T1_MAX_PRESSURE_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_AI_T1_MAX_PRESSURE_2ND_BYTE_OFFSET]);
            diveLog.DiveLogHeader.AI_T1_ReservePressure = Convert.ToInt32(logData[offset + HEADER_AI_T1_RESERVE_PRESSURE_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_AI_T1_RESERVE_PRESSURE_2ND_BYTE_OFFSET]);

            diveLog.DiveLogHeader.AI_T2_SerialNumber = logData[offset + HEADER_AI_T2_SERIAL_NUMBER_3RD_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT)
                + logData[offset + HEADER_AI_T2_SERIAL_NUMBER_2ND_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT)
                + logData[offset + HEADER_AI_T2_SERIAL_NUMBER_1ST_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT);

            diveLog.DiveLogHeader.AI_T2_TankSize = Convert.ToInt32(logData[offset + HEADER_AI_T2_TANK_SIZE_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_AI_T2_TANK_SIZE_2ND_BYTE_OFFSET]);
            diveLog.DiveLogHeader.AI_T2_MaxPressure = Convert.ToInt32(logData[offset + HEADER_AI_T2_MAX_PRESSURE_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_AI_T2_MAX_PRESSURE_2ND_BYTE_OFFSET]);
            diveLog.DiveLogHeader.AI_T2_ReservePressure = Convert.ToInt32(logData[offset + HEADER_AI_T2_RESERVE_PRESSURE_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_AI_T2_RESERVE_PRESSURE_2ND_BYTE_OFFSET]);

            // SampleRateMs is a big-endian word. Every later sample multiplies its index by this
            // value to get its Time.
            diveLog.DiveLogHeader.SampleRateMs = Convert.ToInt32(logData[offset + SAMPLE_RATE_OFFSET_1ST_BYTE] << 8 | logData[offset + SAMPLE_RATE_OFFSET_2ND_BYTE]);

            diveLog.DiveLogHeader.TimeZoneOffsetInMinutes = (logData[offset + TIME_ZONE_OFFSET_BYTE_1] << 24 | logData[offset + TIME_ZONE_OFFSET_BYTE_2] << 16 | logData[offset + TIME_ZONE_OFFSET_BYTE_3] << 8 | logData[offset + TIME_ZONE_OFFSET_BYTE_4]);
            // Any nonzero daylight-savings byte is read as true.
            diveLog.DiveLogHeader.DayLightSavings = (logData[offset + DAYLIGHT_SAVINGS] > 0);
            diveLog.DiveLogHeader.Language = (logData[offset + HEADER_LANGUAGE]);
            #endregion  HEADER BLOCK 5

            return diveLog;
        }
        /// <summary>
        /// Reads stack times, the recreational submode, on-time, alerts, and the tank 1-3 setup for
        /// the header.
        /// </summary>
        private DiveLog parseOpeningRecord6(byte[] logData, uint offset, DiveLog diveLog)
        {
            #region  HEADER BLOCK 6
            diveLog.DiveLogHeader.TotalStackTimeInSeconds = Convert.ToInt32(logData[offset + TOTAL_STACK_TIME_IN_SECONDS_OFFSET_BYTE_1] << 8 | logData[offset + TOTAL_STACK_TIME_IN_SECONDS_OFFSET_BYTE_2]);
            diveLog.DiveLogHeader.RemainingStackTimeInSeconds = Convert.ToInt32(logData[offset + REMAINING_STACK_TIME_IN_SECONDS_OFFSET_BYTE_1] << 8 | logData[offset + REMAINING_STACK_TIME_IN_SECONDS_OFFSET_BYTE_2]);
            diveLog.DiveLogHeader.OCRecSubMode = Convert.ToInt32(logData[offset + OC_REC_SUBMODE_OFFSET]);
            // On-time is four bytes combined big-endian into an int. For example, 0x00, 0x01,
            // 0x51, 0x80 gives 86400.
            diveLog.DiveLogHeader.TotalOnTimeInSeconds = Convert.ToInt32(logData[offset + TOTAL_ON_TIME_OFFSET_BYTE_1] << 24 | logData[offset + TOTAL_ON_TIME_OFFSET_BYTE_2] << 16 | logData[offset + TOTAL_ON_TIME_OFFSET_BYTE_3] << 8 | logData[offset + TOTAL_ON_TIME_OFFSET_BYTE_4]);
            diveLog.DiveLogHeader.DepthAlertEnabled = Convert.ToInt32(logData[offset + DEPTH_ALERT_ENABLED_OFFSET]);
            // For example, 0x01, 0x2C gives 300, which is stored as 30.0.
            diveLog.DiveLogHeader.DepthAlertValue = Convert.ToInt32(logData[offset + DEPTH_ALERT_VALUE_OFFSET_BYTE_1] << 8 | logData[offset + DEPTH_ALERT_VALUE_OFFSET_BYTE_2]) * 0.1f;
            diveLog.DiveLogHeader.TimeAlertEnabled = Convert.ToInt32(logData[offset + TIME_ALERT_ENABLED_OFFSET]);
            diveLog.DiveLogHeader.TimeAlertValueInMinutes = Convert.ToInt32(logData[offset + TIME_ALERT_VALUE_IN_MINUTES_OFFSET_BYTE_1] << 8 | logData[offset + TIME_ALERT_VALUE_IN_MINUTES_OFFSET_BYTE_2]);
            diveLog.DiveLogHeader.LowNdlAlertEnabled = Convert.ToInt32(logData[offset + LOW_NDL_ENABLED_OFFSET]);
            diveLog.DiveLogHeader.LowNdlAlertValueInMinutes = Convert.ToInt32(logData[offset + LOW_NDL_VALUE_IN_MINUTES_OFFSET_BYTE_1] << 8 | logData[offset + LOW_NDL_VALUE_IN_MINUTES_OFFSET_BYTE_2]);
            diveLog.DiveLogHeader.AI_T1_On = (logData[offset + BLOCK6_AI_T1_ON] != 0);
            // The name is built by ParsingUtil.ParseAsciiToString from the record offset and the
            // first and last byte positions of the name.
            diveLog.DiveLogHeader.AI_T1_Name = ParsingUtil.ParseAsciiToString(logData, offset, BLOCK6_AI_T1_NAME_OFFSET_BYTE_1, BLOCK6_AI_T1_NAME_OFFSET_BYTE_2);
            diveLog.DiveLogHeader.AI_T2_On = (logData[offset + BLOCK6_AI_T2_ON] != 0);
            diveLog.DiveLogHeader.AI_T2_Name = ParsingUtil.ParseAsciiToString(logData, offset, BLOCK6_AI_T2_NAME_OFFSET_BYTE_1, BLOCK6_AI_T2_NAME_OFFSET_BYTE_2);
            diveLog.DiveLogHeader.AI_T3_SerialNumber = logData[offset + BLOCK6_AI_T3_SERIALNUMBER_BYTE_3].ToString(HEXADECIMAL_FORMAT)
                + logData[offset + BLOCK6_AI_T3_SERIALNUMBER_BYTE_2].ToString(HEXADECIMAL_FORMAT)
                + logData[offset + BLOCK6_AI_T3_SERIALNUMBER_BYTE_1].ToString(HEXADECIMAL_FORMAT);
            // The rated and reserve pressures are read as words starting at their first byte
            // positions with ParsingUtil.ParseWord.
            diveLog.DiveLogHeader.AI_T3_MaxPressure = (int)ParsingUtil.ParseWord(logData, offset + BLOCK6_AI_T3_RATED_PRESSURE_BYTE_1);
            diveLog.DiveLogHeader.AI_T3_ReservePressure = (int)ParsingUtil.ParseWord(logData, offset + BLOCK6_AI_T3_RESERVE_PRESSURE_BYTE_1);
            #endregion  HEADER BLOCK 6

            return diveLog;
        }
        /// <summary>
        /// Reads the tank 3 state and name, the tank 4 setup, the sidemount switch pressure, the
        /// group 3 error data and the extended-sample indicator.
        /// </summary>
        private DiveLog parseOpeningRecord7(byte[] logData, uint offset, DiveLog diveLog)
        {
            #region  HEADER BLOCK 7
            diveLog.DiveLogHeader.AI_T3_On = (logData[offset + BLOCK7_AI_T3_ON] != 0);
            diveLog.DiveLogHeader.AI_T3_Name = ParsingUtil.ParseAsciiToString(logData, offset, BLOCK7_AI_T3_NAME_OFFSET_BYTE_1, BLOCK7_AI_T3_NAME_OFFSET_BYTE_2);
            diveLog.DiveLogHeader.AI_T4_SerialNumber = logData[offset + BLOCK7_AI_T4_SERIALNUMBER_BYTE_3].ToString(HEXADECIMAL_FORMAT)
                + logData[offset + BLOCK7_AI_T4_SERIALNUMBER_BYTE_2].ToString(HEXADECIMAL_FORMAT)
                + logData[offset + BLOCK7_AI_T4_SERIALNUMBER_BYTE_1].ToString(HEXADECIMAL_FORMAT);
            diveLog.DiveLogHeader.AI_T4_MaxPressure = (int)ParsingUtil.ParseWord(logData, offset + BLOCK7_AI_T4_RATED_PRESSURE_BYTE_1);
            diveLog.DiveLogHeader.AI_T4_ReservePressure = (int)ParsingUtil.ParseWord(logData, offset + BLOCK7_AI_T4_RESERVE_PRESSURE_BYTE_1);
            diveLog.DiveLogHeader.AI_T4_On = (logData[offset + BLOCK7_AI_T4_ON] != 0);
            diveLog.DiveLogHeader.AI_T4_Name = ParsingUtil.ParseAsciiToString(logData, offset, BLOCK7_AI_T4_NAME_OFFSET_BYTE_1, BLOCK7_AI_T4_NAME_OFFSET_BYTE_2);
            diveLog.DiveLogHeader.SideMountSwitchPressure = (int)ParsingUtil.ParseWord(logData, offset + BLOCK7_SIDEMOUNT_SWITCH_PRESSURE_BYTE_1);
            // Unlike groups 0-2, ErrorFlags3 and ErrorAcks3 are not recreated here. The lists must
            // already exist on the header, and a repeated record 7 adds further entries.
            diveLog.DiveLogHeader.ErrorFlags3.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + BLOCK7_ERROR_FLAGS3_BYTE_1));
            diveLog.DiveLogHeader.ErrorAcks3.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + BLOCK7_ERROR_ACKS3_BYTE_1));
            diveLog.DiveLogHeader.ExtendedDiveSampleIndicator = (int)logData[offset + BLOCK7_EXTENDED_DIVE_SAMPLES_INDICATOR];
            var VibrationEnabled = logData[offset + BLOCK7_VIBRATION_ENABLED];
            #endregion  HEADER BLOCK 7

            return diveLog;
        }
        private DiveLog parseOpeningRecord8(byte[] logData, uint offset, DiveLog diveLog)
        {
            #region  HEADER BLOCK 8
            var partNumber = ParsingUtil.ParseAsciiToString(logData, offset, BLOCK8_PART_NUMBER_1, BLOCK8_PART_NUMBER_8);
            var mcuModel = logData[offset + BLOCK8_MCU_MODEL];
            var displayScreenModel = logData[offset + BLOCK8_DISPLAY_SCREEN_MODEL];
            #endregion  HEADER BLOCK 8
            // do not emit anything this record does not have anything in it we want to touch
            return diveLog;
        }
        /// <summary>
        /// Fills the Avelo and GNSS header fields. Weights and suit buoyancy are words divided by
        /// 10, so 755 gives 75.5. Tidal volume and average RMV stay unscaled.
        /// </summary>
        private DiveLog parseOpeningRecord9(byte[] logData, uint offset, DiveLog diveLog)
        {
            #region  HEADER BLOCK 9
            diveLog.DiveLogHeader.AveloTankSize = logData[offset + HEADER_AVELO_TANK_SIZE];
            diveLog.DiveLogHeader.AveloUnits = logData[offset + HEADER_AVELO_UNITS];
            diveLog.DiveLogHeader.AveloBodyWeight = (float)ParsingUtil.ParseWord(logData, offset + HEADER_AVELO_BODY_WEIGHT_1) / 10;
            diveLog.DiveLogHeader.AveloAdditionalWeight = (float)ParsingUtil.ParseWord(logData, offset + HEADER_AVELO_ADDITIONAL_WEIGHT_1) / 10;
            diveLog.DiveLogHeader.AveloExposureSuitBuoyancy = (float)ParsingUtil.ParseWord(logData, offset + HEADER_AVELO_EXPOSURE_SUIT_1) / 10;
            diveLog.DiveLogHeader.AveloTidalVolume = (int)ParsingUtil.ParseWord(logData, offset + (uint)HEADER_AVELO_TIDAL_VOLUME_1);
            // The user buoyancy offset is read as a signed 16-bit word, so 0xFF, 0xCE gives -50.
            diveLog.DiveLogHeader.AveloUserBuoyancyOffset = ParsingUtil.ParseWordAs16BitSigned(logData, offset + HEADER_AVELO_USER_BUOYANCY_OFFSET_1);
            diveLog.DiveLogHeader.AveloDiveAverageRMV = (int)ParsingUtil.ParseWord(logData, offset + HEADER_AVELO_DIVE_AVERAGE_RMV_OFFSET_1);
            diveLog.DiveLogHeader.GnssBuildType = logData[offset + HEADER_GNSS_BUILDTYPE];
            diveLog.DiveLogHeader.GnssStatus = logData[offset + HEADER_GNSS_STATUS];
            diveLog.DiveLogHeader.LastGnssUpdateTimestamp = (int)ParsingUtil.ParseQuad(logData, offset + HEADER_GNSS_LAST_TIMESTAMP_1);
            // Latitude and longitude are signed four-byte values divided by 100000. For example,
            // 4512345 gives 45.12345 and a negative value gives a southern or western coordinate.
            diveLog.DiveLogHeader.GnssLatitude = (float)ParsingUtil.ParseQuadAsSigned(logData, offset + HEADER_GNSS_LATITUDE_1) / 100000;
            diveLog.DiveLogHeader.GnssLongitude = (float)ParsingUtil.ParseQuadAsSigned(logData, offset + HEADER_GNSS_LONGITUDE_1) / 100000;
            #endregion  HEADER BLOCK 9

            return diveLog;
        }

        /// <summary>
        /// The default is a no-op. A caller can assign its own handler before GetDiveLog to receive
        /// each record's first byte, its 32 bytes, and the DiveLog state after that record.
        /// </summary>
        public ParseRecordDelegate ParseRecord = ((recordType, record, diveLog) =>
        {
            return;
        });

        /// <summary>
        /// The default is a no-op. A replacement receives the 32 raw bytes and the matching
        /// DiveLogSample after the sample is decoded and stored.
        /// </summary>
        public ParseSampleDelegate ParseSample = ((record, sample) =>
        {
            return;
        });

        /// <summary>
        /// Decodes one 32-byte sample at the offset. The caller supplies time from its own count,
        /// and the deco model chooses how bytes 24-25 are read. The method is static and public,
        /// and the Avelo path also calls it.
        /// </summary>
        public static DiveLogSample parseDiveSample(byte[] logData, uint offset, int time, int headerAiMode, int headerDecoModel)
        {
            #region  ParseSampleRecords
            var diveLogSampleRecord = new DiveLogSample();

            diveLogSampleRecord.Time = time;
            // Every sample from this method is tagged as a time-based dive sample, including those
            // later changed for Avelo.
            diveLogSampleRecord.DiveSampleIdentifier = (int)DiveLogEnums.RevoSampleIdentifier.DiveSampleTimeBased;
            // Depth is stored in tenths. For example, 0x00, 0xFA gives 250, which becomes 25.0.
            diveLogSampleRecord.Depth = Convert.ToInt32(logData[offset + DEPTH_1ST_BYTE_OFFSET] << 8 | logData[offset + DEPTH_2ND_BYTE_OFFSET]) * 0.1f;
            diveLogSampleRecord.NextStopDepth = Convert.ToInt32(logData[offset + NEXTSTOPDEPTH_1ST_BYTE_OFFSET] << 8 | logData[offset + NEXTSTOPDEPTH_2ND_BYTE_OFFSET]); //0 index if above NDL
            diveLogSampleRecord.TimeToSurface = Convert.ToInt32(logData[offset + TIMETOSURFACE_1ST_BYTE_OFFSET] << 8 | logData[offset + TIMETOSURFACE_2ND_BYTE_OFFSET]);
            diveLogSampleRecord.AveragePPO2 = logData[offset + AVERAGEPPO2_OFFSET] * 0.01f;
            diveLogSampleRecord.CurrentGasO2Percent = (int)logData[offset + CURRENTGASO2PERCENT_OFFSET];
            diveLogSampleRecord.CurrentGasHePercent = (int)logData[offset + CURRENTGASHEPERCENT_OFFSET];
            // Each flag comes from the gas byte: shift right by the bit's position, then mask. For
            // example, with the byte 0x18, bits 3 and 4 give CircuitSwitchType 1 and CircuitMode
            // 1.
            diveLogSampleRecord.GasSwitchNeeded = Convert.ToBoolean(logData[offset + GAS_OFFSET] & GASSWITCH_MASK);
            diveLogSampleRecord.ExternalPPO2 = (int)(logData[offset + GAS_OFFSET] >> 1 & EXTERNALPPO2_MASK);
            diveLogSampleRecord.SetPointType = (int)(logData[offset + GAS_OFFSET] >> 2 & SETPOINTTYPE_MASK);
            diveLogSampleRecord.SolenoidFiredCount = (int)(logData[offset + GAS_OFFSET] >> 6 & SOLENOIDFIREDCOUNT_MASK);
            diveLogSampleRecord.WaterTemperature = (int)(logData[offset + WATERTEMPERATURE_OFFSET]);
            diveLogSampleRecord.CircuitSwitchType = Convert.ToInt32(logData[offset + GAS_OFFSET] >> 3 & CIRCUIT_MASK);
            diveLogSampleRecord.CircuitSwitchType = (int)(logData[offset + GAS_OFFSET] >> 3 & CIRCUIT_MASK);
            diveLogSampleRecord.CircuitMode = (int)(logData[offset + GAS_OFFSET] >> 4 & CIRCUIT_MASK);
            diveLogSampleRecord.CcrMode = (int)(logData[offset + GAS_OFFSET] >> 5 & 0x01);
            diveLogSampleRecord.Sensor1Millivolts = logData[offset + SENSOR1MILLIVOLTS_OFFSET];
            diveLogSampleRecord.Sensor2Millivolts = logData[offset + SENSOR2MILLIVOLTS_OFFSET];
            diveLogSampleRecord.Sensor3Millivolts = logData[offset + SENSOR3MILLIVOLTS_OFFSET];

            //always one of these will be zero.Non zero value will indicate next decompression stop time
            if (diveLogSampleRecord.NextStopDepth == 0)
                diveLogSampleRecord.CurrentNoDecoLimit = (int)logData[offset + CURRENTNODECOLIMIT_OFFSET];
            else
                diveLogSampleRecord.NextStopTime = (int)logData[offset + CURRENTNODECOLIMIT_OFFSET];

            // Once NextStopDepth has been read, byte 10 is stored as the no-deco limit when there
            // is no stop, or as the next stop time when there is one.
            diveLogSampleRecord.BatteryPercentRemaining = Convert.ToInt32(logData[offset + BATTERY_PERCENT_REMAINING_OFFSET]);
            diveLogSampleRecord.CurrentPPO2SetPoint = (int)logData[offset + CURRENTPPO2SETPOINT_OFFSET];
            diveLogSampleRecord.CentralNervousSystemPercentage = (int)logData[offset + CENTRALNERVOUSSYSTEMPERCENTAGE_OFFSET];

            // For example, 0x01, 0x90 gives 400, which becomes 4.00.
            diveLogSampleRecord.BatteryVoltage = (logData[offset + BATTERYVOLTAGE_OFFSET_MSB] << 8 | logData[offset + BATTERYVOLTAGE_OFFSET_LSB]) / 100f;

            // Under the Bottom CCR deco model, the safe-ascent depth is the integer byte minus the
            // hundredths byte. For example, 6 and 25 give 6 - 0.25 = 5.75. DecoCeiling and Gf99
            // then keep their defaults.
            if (headerDecoModel == (int)DiveLogEnums.CCR_DecoModel.Bottom)
            {
                byte safeAscentIntegerValue = logData[offset + SAFE_ASCENT_DEPTH_INTEGER];
                float safeAscentFraction = logData[offset + SAFE_ASCENT_DEPTH_FRACTION] / 100f;
                diveLogSampleRecord.SafeAscentDepth = (safeAscentIntegerValue - safeAscentFraction);
            }
            else
            {
                // For every other model, byte 24 is the deco ceiling and byte 25 is GF99, both
                // stored unscaled.
                diveLogSampleRecord.DecoCeiling = logData[offset + DECOCEILING_OFFSET];
                diveLogSampleRecord.Gf99 = logData[offset + GF99_OFFSET];
            }

            // The AtPlusFive word is stored as an unscaled big-endian int.
            diveLogSampleRecord.AtPlusFive = Convert.ToInt32(logData[offset + ATPLUSFIVE_1ST_BYTE_OFFSET] << 8 | logData[offset + ATPLUSFIVE_2ND_BYTE_OFFSET]);

            diveLogSampleRecord.WAISensorGasTimeRemaining = Convert.ToInt32(logData[offset + WAI_GAS_TIME_REMAIN_SENSOR_OFFSET]);

            // Sensor 0 lives at bytes 28-29. The raw word is kept in sensor0_data, and its battery
            // and pressure parts are split out with the WAIExtract helpers.
            int waiSensor0 = Convert.ToInt32((logData[offset + WAI_SENSOR_0_1ST_BYTE_OFFSET]) << 8) | ((logData[offset + WAI_SENSOR_0_2ND_BYTE_OFFSET]));
            diveLogSampleRecord.sensor0_data = waiSensor0;
            diveLogSampleRecord.WAISensor0Battery = WAIExtractBattery(waiSensor0);
            diveLogSampleRecord.WAISensor0Pressure = WAIExtractPressure(waiSensor0);

            int waiSensor1 = Convert.ToInt32((logData[offset + WAI_SENSOR_1_1ST_BYTE_OFFSET]) << 8 | (logData[offset + WAI_SENSOR_1_2ND_BYTE_OFFSET]));
            diveLogSampleRecord.sensor1_data = waiSensor1;
            diveLogSampleRecord.WAISensor1Battery = WAIExtractBattery(waiSensor1);
            diveLogSampleRecord.WAISensor1Pressure = WAIExtractPressure(waiSensor1);

            //compatibility with V15 samples
            int waiSensor2 = 0xFF << 8 | 0xEF;
            // Sensors 2 and 3 are not in the base record, so both get the fixed word 0xFFEF here.
            // ParseSampleExtension overwrites them when an 0xE1 record follows this sample.
            diveLogSampleRecord.sensor2_data = waiSensor2;
            diveLogSampleRecord.WAISensor2Battery = WAIExtractBattery(waiSensor2);
            diveLogSampleRecord.WAISensor2Pressure = WAIExtractPressure(waiSensor2);

            //compatibility with V15 samples
            int waiSensor3 = 0xFF << 8 | 0xEF;
            diveLogSampleRecord.sensor3_data = waiSensor3;
            diveLogSampleRecord.WAISensor3Battery = WAIExtractBattery(waiSensor3);
            diveLogSampleRecord.WAISensor3Pressure = WAIExtractPressure(waiSensor3);

            // The RMV word is kept raw and also scaled by 0.01. For example, 0x05, 0xDC gives 1500
            // raw and a SAC of 15.00.
            int sac = Convert.ToInt32(logData[offset + RESPIRATORY_MINUTE_VOLUME_1ST_BYTE_OFFSET] << 8) | (logData[offset + RESPIRATORY_MINUTE_VOLUME_2ND_BYTE_OFFSET]);
            diveLogSampleRecord.sac_data = sac;
            diveLogSampleRecord.SAC = sac * 0.01f;
            #endregion  ParseSampleRecords

            return diveLogSampleRecord;
        }
        /// <summary>
        /// Changes the sample returned by parseDiveSample and returns the same object. It zeroes
        /// every field parseDiveSample took from bytes that Avelo reuses, then reads the Avelo gas,
        /// buoyancy, pumping and RMV values.
        /// </summary>
        private static DiveLogSample MutateSampleForAvelo(byte[] logData, uint offset, DiveLogSample diveLogRecord)
        {
            diveLogRecord.BatteryPercentRemaining = 0;

            diveLogRecord.GasSwitchNeeded = false;
            diveLogRecord.ExternalPPO2 = 0;
            diveLogRecord.SetPointType = 0;
            diveLogRecord.SolenoidFiredCount = 0;
            diveLogRecord.CircuitSwitchType = 0;
            diveLogRecord.CircuitMode = 0;
            diveLogRecord.CcrMode = 0;
            diveLogRecord.Sensor1Millivolts = 0;
            diveLogRecord.Sensor2Millivolts = 0;
            diveLogRecord.Sensor3Millivolts = 0;
            diveLogRecord.CurrentPPO2SetPoint = 0;
            diveLogRecord.sensor1_data = 0;
            diveLogRecord.WAISensor1Battery = 0;
            diveLogRecord.WAISensor1Pressure = 0;
            diveLogRecord.sac_data = 0;
            diveLogRecord.SAC = 0;

            diveLogRecord.AveloGasPercentRemaining = (int)logData[offset + SAMPLE_AVELO_GAS_PERCENT];
            // Buoyancy is read as a signed 16-bit word from bytes 12-13, so 0xFF, 0x38 gives -200.
            diveLogRecord.AveloBuoyancyGrams = ParsingUtil.ParseWordAs16BitSigned(logData, offset + SAMPLE_AVELO_BUOYANCY_1);
            diveLogRecord.AveloPumpingStatus = (int)logData[offset + SAMPLE_AVELO_PUMPING_STATUS];
            // AveloRMV is read as an unsigned word from bytes 30-31, the same bytes a dive sample
            // uses for SAC.
            diveLogRecord.AveloRMV = (int)ParsingUtil.ParseWord(logData, offset + SAMPLE_AVELO_RMV_1);

            return diveLogRecord;
        }
        /// <summary>
        /// Masks the word but does not shift it, so the battery bits stay in the top nibble. For
        /// example, 0x3064 gives 0x3000 (12288), not 3.
        /// </summary>
        private static int WAIExtractBattery(int sensorRangeData)
        {
            return (sensorRangeData & 0xF000);
        }
        /// <summary>
        /// Keeps the low 12 bits and doubles them. For example, 0x3064 gives 0x064 = 100, and then
        /// a pressure of 200.
        /// </summary>
        private static int WAIExtractPressure(int sensorRangeData)
        {
            return (sensorRangeData & (0xFFF)) * 2;
        }
        /// <summary>
        /// Overwrites the sensor 2 and sensor 3 words and the two high-pressure values on the
        /// sample passed in, and returns that same object. The loop passes the last entry of its
        /// list.
        /// </summary>
        private static DiveLogSample ParseSampleExtension(byte[] logData, uint offset, int headerAiMode, DiveLogSample diveLogSample)
        {
            // 3 or more WAI found, contains a second sensors data
            var waiSensor2 = Convert.ToInt32((logData[offset + SAMPLE_EXT_WAI_SENSOR_2_1ST_BYTE_OFFSET]) << 8 | (logData[offset + SAMPLE_EXT_WAI_SENSOR_2_2ST_BYTE_OFFSET]));
            diveLogSample.sensor2_data = waiSensor2;
            diveLogSample.WAISensor2Battery = WAIExtractBattery(waiSensor2);
            diveLogSample.WAISensor2Pressure = WAIExtractPressure(waiSensor2);

            var waiSensor3 = Convert.ToInt32((logData[offset + SAMPLE_EXT_WAI_SENSOR_3_1ST_BYTE_OFFSET]) << 8 | (logData[offset + SAMPLE_EXT_WAI_SENSOR_3_2ST_BYTE_OFFSET]));
            diveLogSample.sensor3_data = waiSensor3;
            diveLogSample.WAISensor3Battery = WAIExtractBattery(waiSensor3);
            diveLogSample.WAISensor3Pressure = WAIExtractPressure(waiSensor3);

            // Each high-pressure value comes from a helper that reads a word at record bytes 5 or
            // 7 and doubles it.
            diveLogSample.HpDilPressure = (int)Pnf14_GetHpDilPressure(logData, offset);
            diveLogSample.HpO2Pressure = (int)Pnf14_GetHpO2Pressure(logData, offset);

            return diveLogSample;
        }
        /// <summary>
        /// The offset defaults to 0, so the helper can also be pointed at the start of an extension
        /// record. For example, a word of 1500 becomes 3000.
        /// </summary>
        private static uint Pnf14_GetHpDilPressure(byte[] dataBytes, uint offset = 0)
        {
            return (ParsingUtil.ParseWord(dataBytes, SAMPLE_EXT_HPDIL_1ST_BYTE_OFFSET + offset) * 2);
        }
        private static uint Pnf14_GetHpO2Pressure(byte[] dataBytes, uint offset = 0)
        {
            return (ParsingUtil.ParseWord(dataBytes, SAMPLE_EXT_HPO2_1ST_BYTE_OFFSET + offset) * 2);
        }
        /// <summary>
        /// Splits one 32-byte record into up to four 8-byte subsamples. Each subsample must start
        /// with the freedive identifier, and times step by sampleRate from startingTime.
        /// </summary>
        private IEnumerable<DiveLogSample> parseFreeDiveSample(byte[] logData, uint startingOffset, int startingTime, int sampleRate, int headingTemperatureUnit)
        {
            // in can hold 4 samples per 32 bytes record
            var diveLogRecords = new List<DiveLogSample>();

            uint FREEDIVE_SAMPLE_SIZE = 8;

            var curOffset = startingOffset; // current read offset

            for (var itemIndex = 0; itemIndex < 4; ++itemIndex)
            {
                // The first subsample always passes this check, because the loop reached this
                // method through that same byte. For example, if bytes 24 and up start with 0x00,
                // only three subsamples are returned.
                if (logData[curOffset] != LOG_RECORD_TYPE_FREEDIVE_SAMPLE)
                {
                    // identifier indicated this sample has no more records wit the payload
                    break;
                }
                var record = new DiveLogSample();
                // For example, a starting time of 4000 and a rate of 1000 give 4000, 5000, 6000
                // and 7000.
                record.Time = (int)(startingTime + itemIndex * sampleRate);
                // Unlike a dive sample, the freedive depth word is stored without the 0.1 scaling.
                record.Depth = (float)Convert.ToInt32(logData[curOffset + DEPTH_1ST_BYTE_OFFSET] << 8 | logData[curOffset + DEPTH_2ND_BYTE_OFFSET]);

                // Bytes 3-4 hold tenths of a degree Celsius. The value is converted into the unit
                // derived from the passed unit system, then truncated to an int.
                var temperature = (int)UnitConverter.ConvertTemperature(Convert.ToInt32(logData[curOffset + NEXTSTOPDEPTH_1ST_BYTE_OFFSET] << 8 | logData[curOffset + NEXTSTOPDEPTH_2ND_BYTE_OFFSET]) / 10f, TemperatureUnits.Celsius, ToTemperatureUnits((LengthUnits)headingTemperatureUnit));
                record.WaterTemperature = temperature;
                // The ascent rate is cast to short before dividing by 10, so negatives survive.
                // For example, 0xFF, 0xF6 gives -10, which becomes -1.0.
                record.AscentRate = (short)(logData[curOffset + TIMETOSURFACE_1ST_BYTE_OFFSET] << 8 | logData[curOffset + TIMETOSURFACE_2ND_BYTE_OFFSET]) / 10f;
                // Battery voltage is byte 7 divided by 10, so 38 gives 3.8.
                record.BatteryVoltage = logData[curOffset + AVERAGEPPO2_OFFSET] / 10f;
                diveLogRecords.Add(record);
                // Moves to the next 8-byte subsample. Four steps cover the full 32 bytes.
                curOffset += FREEDIVE_SAMPLE_SIZE;
            }

            return diveLogRecords;
        }
        /// <summary>
        /// Fills footer values from closing record 0. The dive number is always set to 0 here,
        /// while the maximum depth, dive time and the values matching record 0 come from the bytes.
        /// </summary>
        private DiveLog parseClosingRecord0(byte[] logData, uint offset, DiveLog diveLog)
        {
            // difference since opening header
            diveLog.DiveLogFooter.DiveNumber = (0); // not valid at this block, hope that assigned value is correct to begin with!
            // For example, a maximum depth word of 0x01, 0xF4 gives 500, which is stored as 50.0.
            diveLog.DiveLogFooter.MaxDiveDepth = Convert.ToInt32(logData[offset + FOOTER_MAX_DIVE_DEPTH_1ST_BYTE] << 8 | logData[offset + FOOTER_MAX_DIVE_DEPTH_2ND_BYTE]) * 0.1f;
            diveLog.DiveLogFooter.DiveTimeInSeconds = Convert.ToInt32(logData[offset + FOOTER_DIVE_TIME_OFFSET_3RD_BYTE] & 0xFF |
                                                         (logData[offset + FOOTER_DIVE_TIME_OFFSET_2ND_BYTE] & 0xFF) << 8 |
                                                         (logData[offset + FOOTER_DIVE_TIME_OFFSET_1ST_BYTE] & 0x0F) << 16);
            // matching
            diveLog.DiveLogFooter.InternalBatteryVoltage = logData[offset + FOOTER_INTERNAL_BATTERY_VOLTAGE_OFFSET] * 0.1f;
            diveLog.DiveLogFooter.CnsPercent = Convert.ToInt32(logData[offset + FOOTER_CNS_PERCENT_OFFSET_1ST_BYTE] << 8 | logData[offset + FOOTER_CNS_PERCENT_OFFSET_2ND_BYTE]);
            // The footer timestamp is combined exactly like the header timestamp, as four bytes
            // most significant first into a uint.
            diveLog.DiveLogFooter.Timestamp = ((uint)logData[offset + FOOTER_TIME_STAMP_OFFSET_1ST_BYTE] << 24 | (uint)logData[offset + FOOTER_TIME_STAMP_OFFSET_2ND_BYTE] << 16 | (uint)logData[offset + FOOTER_TIME_STAMP_OFFSET_3RD_BYTE] << 8 | logData[offset + FOOTER_TIME_STAMP_OFFSET_4TH_BYTE]);
            diveLog.DiveLogFooter.O2Sensor1Status = Convert.ToBoolean(logData[offset + FOOTER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_1_MASK);
            diveLog.DiveLogFooter.O2Sensor2Status = Convert.ToBoolean(logData[offset + FOOTER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_2_MASK);
            diveLog.DiveLogFooter.O2Sensor3Status = Convert.ToBoolean(logData[offset + FOOTER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_3_MASK);
            diveLog.DiveLogFooter.LowPPO2Setpoint = logData[offset + FOOTER_LOW_PPO2_SET_POINT_OFFSET] / 100f; //1/100

            diveLog.DiveLogFooter.HighPPO2Setpoint = logData[offset + FOOTER_HIGH_PPO2_SET_POINT_OFFSET] / 100f; //1/100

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
        /// Copies the remaining helium percentages, switch settings, sensor mode, gradient factors,
        /// surface pressure and the four signed rate words.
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
            diveLog.DiveLogFooter.SurfacePressure = Convert.ToInt32(logData[offset + FOOTER_SURFACE_PRESSURE_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_SURFACE_PRESSURE_2ND_BYTE_OFFSET]);
            // The descent and ascent rates are signed. Each pair is cast to short, so 0xFF, 0x9C
            // gives -100.
            diveLog.DiveLogFooter.MaxDescentMbarPerMinute = (short)(logData[offset + FOOTER_MAX_DESCENT_RATE_BYTE_1] << 8 | logData[offset + FOOTER_MAX_DESCENT_RATE_BYTE_2]);
            diveLog.DiveLogFooter.AverageDescentMbarPerMinute = (short)(logData[offset + FOOTER_AVG_DESCENT_RATE_BYTE_1] << 8 | logData[offset + FOOTER_AVG_DESCENT_RATE_BYTE_2]);
            diveLog.DiveLogFooter.MaxAscentMbarPerMinute = (short)(logData[offset + FOOTER_MAX_ASCENT_RATE_BYTE_1] << 8 | logData[offset + FOOTER_MAX_ASCENT_RATE_BYTE_2]);
            diveLog.DiveLogFooter.AverageAscentMbarPerMinute = (short)(logData[offset + FOOTER_AVG_ASCENT_RATE_BYTE_1] << 8 | logData[offset + FOOTER_AVG_ASCENT_RATE_BYTE_2]);

            return diveLog;
        }
        /// <summary>
        /// Recreates the four error lists and fills them byte by byte, then reads the closing deco
        /// and PPO2 settings. The PPO2 settings are in hundredths.
        /// </summary>
        private DiveLog parseClosingRecord2(byte[] logData, uint offset, DiveLog diveLog)
        {
            diveLog.DiveLogFooter.ErrorFlags0 = new List<bool>();
            diveLog.DiveLogFooter.ErrorFlags0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)FOOTER_ERROR_FLAGS_0_1ST_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)FOOTER_ERROR_FLAGS_0_2ND_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)FOOTER_ERROR_FLAGS_0_3RD_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)FOOTER_ERROR_FLAGS_0_4TH_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorFlags1 = new List<bool>();
            diveLog.DiveLogFooter.ErrorFlags1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)FOOTER_ERROR_FLAGS_1_1ST_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)FOOTER_ERROR_FLAGS_1_2ND_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)FOOTER_ERROR_FLAGS_1_3RD_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)FOOTER_ERROR_FLAGS_1_4TH_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorAcks0 = new List<bool>();
            diveLog.DiveLogFooter.ErrorAcks0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)FOOTER_ERROR_ACKS_0_1ST_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)FOOTER_ERROR_ACKS_0_2ND_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)FOOTER_ERROR_ACKS_0_3RD_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks0.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)FOOTER_ERROR_ACKS_0_4TH_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorAcks1 = new List<bool>();
            diveLog.DiveLogFooter.ErrorAcks1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)FOOTER_ERROR_ACKS_1_1ST_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)FOOTER_ERROR_ACKS_1_2ND_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)FOOTER_ERROR_ACKS_1_3RD_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks1.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + (uint)FOOTER_ERROR_ACKS_1_4TH_BYTE_OFFSET));

            diveLog.DiveLogFooter.DecoModel = logData[offset + FOOTER_DECO_MODEL];
            diveLog.DiveLogFooter.VpmbConservatism = 0;  // Not used in Predator.
            diveLog.DiveLogFooter.SolenoidDepthCompensation = (logData[offset + FOOTER_SOLENOID_DEPTH_COMPENSATION] != 0);
            diveLog.DiveLogFooter.OcMinimumPPO2 = logData[offset + FOOTER_OCSC_MINIMUM_PPO2] / 100f; //1/100
            diveLog.DiveLogFooter.OcMaximumPPO2 = logData[offset + FOOTER_OCSC_MAXIMUM_PPO2] / 100f; //1/100
            diveLog.DiveLogFooter.OcDecoPPO2 = logData[offset + FOOTER_OCSC_DECO_PPO2] / 100f; //1/100
            diveLog.DiveLogFooter.CcMinimumPPO2 = logData[offset + FOOTER_CC_MINIMUM_PPO2] / 100f; //1/100
            diveLog.DiveLogFooter.CcMaximumPPO2 = logData[offset + FOOTER_CC_MAXIMUM_PPO2] / 100f; //1/100
            diveLog.DiveLogFooter.SensorDisplay = logData[offset + FOOTER_SENSOR_DISPLAY];
            diveLog.DiveLogFooter.DecoViolatedDisplayed = (logData[offset + FOOTER_DECO_VIOLATED_MESSAGE] != 0);
            diveLog.DiveLogFooter.LastStopDepth = logData[offset + FOOTER_LAST_STOP_DEPTH];
            diveLog.DiveLogFooter.EndDiveDelay = Convert.ToInt32(logData[offset + FOOTER_END_DIVE_DELAY_1ST_BYTE_OFFSET] << 8 | (logData[offset + FOOTER_END_DIVE_DELAY_2ND_BYTE_OFFSET]));
            diveLog.DiveLogFooter.ClockFormat = logData[offset + FOOTER_CLOCK_FORMAT];

            return diveLog;
        }
        /// <summary>
        /// Mirrors parseOpeningRecord3 field for field, but writes into DiveLogFooter.
        /// </summary>
        private DiveLog parseClosingRecord3(byte[] logData, uint offset, DiveLog diveLog)
        {
            diveLog.DiveLogFooter.TitleColor = logData[offset + FOOTER_TITLE_COLOUR];
            diveLog.DiveLogFooter.ShowOCOnlyPPO2 = (logData[offset + FOOTER_SHOW_PPO2_IN_OC_MODE] != 0);
            diveLog.DiveLogFooter.Salinity = Convert.ToInt32((logData[offset + FOOTER_SALINITY_1ST_BYTE_OFFSET]) << 8 | logData[offset + FOOTER_SALINITY_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.Gfs = logData[offset + FOOTER_GFS_VALUE];
            diveLog.DiveLogFooter.Sensor1Calibrated = Convert.ToBoolean(logData[offset + FOOTER_CALIBRATION_STATUS] & 0x01);
            diveLog.DiveLogFooter.Sensor2Calibrated = Convert.ToBoolean(logData[offset + FOOTER_CALIBRATION_STATUS] & 0x02);
            diveLog.DiveLogFooter.Sensor3Calibrated = Convert.ToBoolean(logData[offset + FOOTER_CALIBRATION_STATUS] & 0x04);
            diveLog.DiveLogFooter.Sensor1CalibrationValue = Convert.ToInt32(logData[offset + FOOTER_SENSOR_1_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_SENSOR_1_CALIBRATION_VALUE_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.Sensor2CalibrationValue = Convert.ToInt32(logData[offset + FOOTER_SENSOR_2_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_SENSOR_2_CALIBRATION_VALUE_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.Sensor3CalibrationValue = Convert.ToInt32(logData[offset + FOOTER_SENSOR_3_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_SENSOR_3_CALIBRATION_VALUE_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.Sensor1ADCOffset = logData[offset + FOOTER_SENSOR_1_ADC_OFFSET];
            diveLog.DiveLogFooter.Sensor2ADCOffset = logData[offset + FOOTER_SENSOR_2_ADC_OFFSET];
            diveLog.DiveLogFooter.Sensor3ADCOffset = logData[offset + FOOTER_SENSOR_3_ADC_OFFSET];
            diveLog.DiveLogFooter.Co2TempEnabled = logData[offset + FOOTER_RMS_TEMP_ENABLED];
            diveLog.DiveLogFooter.Co2TempWarmupFlags = logData[offset + FOOTER_RMS_WARMUP_FLAGS];
            diveLog.DiveLogFooter.Co2TempReadyFlags = logData[offset + FOOTER_RMS_READY_FLAGS];
            diveLog.DiveLogFooter.Co2TempScrubberState = logData[offset + FOOTER_RMS_SCRUBBER_STATE];
            diveLog.DiveLogFooter.Co2TempCurrentRct = Convert.ToInt32(logData[offset + FOOTER_CURRENT_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_CURRENT_RCT_IN_MINUTES_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.Co2TempCurrentRst = Convert.ToInt32(logData[offset + FOOTER_CURRENT_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_CURRENT_RST_IN_MINUTES_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.Co2TempMinimumRct = Convert.ToInt32(logData[offset + FOOTER_MINIMUM_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_MINIMUM_RCT_IN_MINUTES_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.Co2TempMinimumRctDiveMinutes = Convert.ToInt32(logData[offset + FOOTER_DIVE_TIME_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_DIVE_TIME_RCT_IN_MINUTES_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.Co2TempMinimumRst = Convert.ToInt32(logData[offset + FOOTER_MINIMUM_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_MINIMUM_RST_IN_MINUTES_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.Co2TempMinimumRstDiveMinutes = Convert.ToInt32(logData[offset + FOOTER_DIVE_TIME_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_DIVE_TIME_RST_IN_MINUTES_2ND_BYTE_OFFSET]);

            return diveLog;
        }
        /// <summary>
        /// Mirrors parseOpeningRecord4 but does not recompute DiveSampleUnitSystem and does not
        /// touch FinalLog.
        /// </summary>
        private DiveLog parseClosingRecord4(byte[] logData, uint offset, DiveLog diveLog)
        {
            diveLog.DiveLogFooter.Mode = logData[offset + FOOTER_O2_DECOMPRESSION_MODE];
            diveLog.DiveLogFooter.Co2TempGender = logData[offset + FOOTER_REVO_CO2_TEMP_GENDER];
            diveLog.DiveLogFooter.Co2TempWeight = Convert.ToInt32(logData[offset + FOOTER_CO2_TEMP_WEIGHT_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_CO2_TEMP_WEIGHT_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.InternalBatteryVoltage_d100 = UnitConverter.Round2DecimalPlaces((logData[offset + FOOTER_BATTERY_VOLTAGE_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_BATTERY_VOLTAGE_2ND_BYTE_OFFSET]) * 0.01f);
            diveLog.DiveLogFooter.BatteryGuageAvailable = (logData[offset + FOOTER_BATTERY_GUAGE_AVAILABLE] != 0);
            diveLog.DiveLogFooter.BatteryPercentage = logData[offset + FOOTER_BATTERY_PERCENTAGE];
            diveLog.DiveLogFooter.BatteryType = logData[offset + FOOTER_BATTERY_TYPE];
            diveLog.DiveLogFooter.BatterySetting = logData[offset + FOOTER_BATTERY_TYPE_SETTING];
            diveLog.DiveLogFooter.BatteryWarningLevel = Convert.ToInt32(logData[offset + FOOTER_BATTERY_WARNING_LEVEL_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_BATTERY_WARNING_LEVEL_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.BatteryCriticalLevel = Convert.ToInt32(logData[offset + FOOTER_BATTERY_CRITICAL_LEVEL_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_BATTERY_CRITICAL_LEVEL_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.HSI_Trim_Location = logData[offset + FOOTER_HSI_TRIM_LOCATION_SETTING];
            diveLog.DiveLogFooter.LogVersion = logData[offset + FOOTER_LOG_VERSION];
            diveLog.DiveLogFooter.GasState = Convert.ToInt32(logData[offset + FOOTER_GAS_STATE_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_GAS_STATE_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.TempUnitSystem = logData[offset + FOOTER_CURRENT_TEMPERATURE_UNITS];

            diveLog.DiveLogFooter.ErrorFlags2 = new List<bool>();
            diveLog.DiveLogFooter.ErrorFlags2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_2_1ST_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_2_2ND_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_2_3RD_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_2_4TH_BYTE_OFFSET));

            diveLog.DiveLogFooter.ErrorAcks2 = new List<bool>();
            diveLog.DiveLogFooter.ErrorAcks2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_2_1ST_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_2_2ND_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_2_3RD_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks2.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_2_4TH_BYTE_OFFSET));

            diveLog.DiveLogFooter.AI_Mode = logData[offset + FOOTER_AI_MODE];
            diveLog.DiveLogFooter.GTR_Mode = logData[offset + FOOTER_GTR_MODE];
            diveLog.DiveLogFooter.AI_Unit = logData[offset + FOOTER_AI_UNIT];
            diveLog.DiveLogFooter.Oem = (int)logData[offset + FOOTER_UNUSED];

            return diveLog;
        }
        /// <summary>
        /// Fills the tank 1 and tank 2 blocks like opening record 5, then the average SAC and
        /// language.
        /// </summary>
        private DiveLog parseClosingRecord5(byte[] logData, uint offset, DiveLog diveLog)
        {
            diveLog.DiveLogFooter.AI_T1_SerialNumber = logData[offset + FOOTER_AI_T1_SERIAL_NUMBER_3RD_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT)
                + logData[offset + FOOTER_AI_T1_SERIAL_NUMBER_2ND_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT)
                + logData[offset + FOOTER_AI_T1_SERIAL_NUMBER_1ST_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT);
            diveLog.DiveLogFooter.AI_T1_TankSize = Convert.ToInt32(logData[offset + FOOTER_AI_T1_TANK_SIZE_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_AI_T1_TANK_SIZE_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.AI_T1_MaxPressure = Convert.ToInt32(logData[offset + FOOTER_AI_T1_MAX_PRESSURE_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_AI_T1_MAX_PRESSURE_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.AI_T1_ReservePressure = Convert.ToInt32(logData[offset + FOOTER_AI_T1_RESERVE_PRESSURE_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_AI_T1_RESERVE_PRESSURE_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.AI_T2_SerialNumber = logData[offset + FOOTER_AI_T2_SERIAL_NUMBER_3RD_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT)
                + logData[offset + FOOTER_AI_T2_SERIAL_NUMBER_2ND_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT)
                + logData[offset + FOOTER_AI_T2_SERIAL_NUMBER_1ST_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT);
            diveLog.DiveLogFooter.AI_T2_TankSize = Convert.ToInt32(logData[offset + FOOTER_AI_T2_TANK_SIZE_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_AI_T2_TANK_SIZE_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.AI_T2_MaxPressure = Convert.ToInt32(logData[offset + FOOTER_AI_T2_MAX_PRESSURE_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_AI_T2_MAX_PRESSURE_2ND_BYTE_OFFSET]);
            diveLog.DiveLogFooter.AI_T2_ReservePressure = Convert.ToInt32(logData[offset + FOOTER_AI_T2_RESERVE_PRESSURE_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_AI_T2_RESERVE_PRESSURE_2ND_BYTE_OFFSET]);

            // For example, a SAC word of 1500 gives 15.00. ParseWord reads the word starting at
            // byte 19.
            diveLog.DiveLogFooter.AverageSacPSIPerMin = (int)ParsingUtil.ParseWord(logData, offset + FOOTER_BLOCK5_AVERAGE_SAC_1ST_BYTE_OFFSET) / 100f;

            // Language is byte 31 of this record, addressed through FOOTER_CLOCK_FORMAT because
            // that constant also equals 31.
            diveLog.DiveLogFooter.Language = logData[offset + FOOTER_CLOCK_FORMAT];

            return diveLog;
        }
        /// <summary>
        /// Reads stack and alert values through FOOTER constants. The tank 1-3 fields use the
        /// BLOCK6 offsets shared with the opening record 6 layout.
        /// </summary>
        private DiveLog parseClosingRecord6(byte[] logData, uint offset, DiveLog diveLog)
        {
            diveLog.DiveLogFooter.TotalStackTimeInSeconds = Convert.ToInt32(logData[offset + FOOTER_TOTAL_STACK_TIME_IN_SECONDS_OFFSET_BYTE_1] << 8 | logData[offset + FOOTER_TOTAL_STACK_TIME_IN_SECONDS_OFFSET_BYTE_2]);
            diveLog.DiveLogFooter.RemainingStackTimeInSeconds = Convert.ToInt32(logData[offset + FOOTER_REMAINING_STACK_TIME_IN_SECONDS_OFFSET_BYTE_1] << 8 | logData[offset + FOOTER_REMAINING_STACK_TIME_IN_SECONDS_OFFSET_BYTE_2]);
            diveLog.DiveLogFooter.OCRecSubMode = Convert.ToInt32(logData[offset + FOOTER_OC_REC_SUBMODE_OFFSET]);
            diveLog.DiveLogFooter.TotalOnTimeInSeconds = Convert.ToInt32(logData[offset + FOOTER_TOTAL_ON_TIME_OFFSET_BYTE_1] << 24 | logData[offset + FOOTER_TOTAL_ON_TIME_OFFSET_BYTE_2] << 16 | logData[offset + FOOTER_TOTAL_ON_TIME_OFFSET_BYTE_3] << 8 | logData[offset + FOOTER_TOTAL_ON_TIME_OFFSET_BYTE_4]);
            diveLog.DiveLogFooter.DepthAlertEnabled = Convert.ToInt32(logData[offset + FOOTER_DEPTH_ALERT_ENABLED_OFFSET]);
            diveLog.DiveLogFooter.DepthAlertValue = Convert.ToInt32(logData[offset + FOOTER_DEPTH_ALERT_VALUE_OFFSET_BYTE_1] << 8 | logData[offset + FOOTER_DEPTH_ALERT_VALUE_OFFSET_BYTE_2]) * 0.1f;
            diveLog.DiveLogFooter.TimeAlertEnabled = Convert.ToInt32(logData[offset + FOOTER_TIME_ALERT_ENABLED_OFFSET]);
            diveLog.DiveLogFooter.TimeAlertValueInMinutes = Convert.ToInt32(logData[offset + FOOTER_TIME_ALERT_VALUE_IN_MINUTES_OFFSET_BYTE_1] << 8 | logData[offset + FOOTER_TIME_ALERT_VALUE_IN_MINUTES_OFFSET_BYTE_2]);
            diveLog.DiveLogFooter.LowNdlAlertEnabled = Convert.ToInt32(logData[offset + FOOTER_LOW_NDL_ENABLED_OFFSET]);
            diveLog.DiveLogFooter.LowNdlAlertValueInMinutes = Convert.ToInt32(logData[offset + FOOTER_LOW_NDL_VALUE_IN_MINUTES_OFFSET_BYTE_1] << 8 | logData[offset + FOOTER_LOW_NDL_VALUE_IN_MINUTES_OFFSET_BYTE_2]);
            diveLog.DiveLogFooter.AI_T1_On = (logData[offset + BLOCK6_AI_T1_ON] != 0);
            diveLog.DiveLogFooter.AI_T1_Name = ParsingUtil.ParseAsciiToString(logData, offset, BLOCK6_AI_T1_NAME_OFFSET_BYTE_1, BLOCK6_AI_T1_NAME_OFFSET_BYTE_2);
            diveLog.DiveLogFooter.AI_T2_On = (logData[offset + BLOCK6_AI_T2_ON] != 0);
            diveLog.DiveLogFooter.AI_T2_Name = ParsingUtil.ParseAsciiToString(logData, offset, BLOCK6_AI_T2_NAME_OFFSET_BYTE_1, BLOCK6_AI_T2_NAME_OFFSET_BYTE_2);
            diveLog.DiveLogFooter.AI_T3_SerialNumber = logData[offset + BLOCK6_AI_T3_SERIALNUMBER_BYTE_3].ToString(HEXADECIMAL_FORMAT)
                + logData[offset + BLOCK6_AI_T3_SERIALNUMBER_BYTE_2].ToString(HEXADECIMAL_FORMAT)
                + logData[offset + BLOCK6_AI_T3_SERIALNUMBER_BYTE_1].ToString(HEXADECIMAL_FORMAT);
            diveLog.DiveLogFooter.AI_T3_MaxPressure = (int)ParsingUtil.ParseWord(logData, offset + BLOCK6_AI_T3_RATED_PRESSURE_BYTE_1);
            diveLog.DiveLogFooter.AI_T3_ReservePressure = (int)ParsingUtil.ParseWord(logData, offset + BLOCK6_AI_T3_RESERVE_PRESSURE_BYTE_1);

            return diveLog;
        }
        /// <summary>
        /// Same layout as opening record 7. As in the opening version, ErrorFlags3 and ErrorAcks3
        /// on the footer are extended rather than recreated, so they must already exist.
        /// </summary>
        private DiveLog parseClosingRecord7(byte[] logData, uint offset, DiveLog diveLog)
        {
            diveLog.DiveLogFooter.AI_T3_On = (logData[offset + BLOCK7_AI_T3_ON] != 0);
            diveLog.DiveLogFooter.AI_T3_Name = ParsingUtil.ParseAsciiToString(logData, offset, BLOCK7_AI_T3_NAME_OFFSET_BYTE_1, BLOCK7_AI_T3_NAME_OFFSET_BYTE_2);
            diveLog.DiveLogFooter.AI_T4_SerialNumber = logData[offset + BLOCK7_AI_T4_SERIALNUMBER_BYTE_3].ToString(HEXADECIMAL_FORMAT)
            + logData[offset + BLOCK7_AI_T4_SERIALNUMBER_BYTE_2].ToString(HEXADECIMAL_FORMAT)
            + logData[offset + BLOCK7_AI_T4_SERIALNUMBER_BYTE_1].ToString(HEXADECIMAL_FORMAT);
            diveLog.DiveLogFooter.AI_T4_MaxPressure = (int)ParsingUtil.ParseWord(logData, offset + BLOCK7_AI_T4_RATED_PRESSURE_BYTE_1);
            diveLog.DiveLogFooter.AI_T4_ReservePressure = (int)ParsingUtil.ParseWord(logData, offset + BLOCK7_AI_T4_RESERVE_PRESSURE_BYTE_1);
            diveLog.DiveLogFooter.AI_T4_On = (logData[offset + BLOCK7_AI_T4_ON] != 0);
            diveLog.DiveLogFooter.AI_T4_Name = ParsingUtil.ParseAsciiToString(logData, offset, BLOCK7_AI_T4_NAME_OFFSET_BYTE_1, BLOCK7_AI_T4_NAME_OFFSET_BYTE_2);

            diveLog.DiveLogFooter.SideMountSwitchPressure = (int)ParsingUtil.ParseWord(logData, offset + BLOCK7_SIDEMOUNT_SWITCH_PRESSURE_BYTE_1);
            diveLog.DiveLogFooter.ErrorFlags3.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + BLOCK7_ERROR_FLAGS3_BYTE_1));
            diveLog.DiveLogFooter.ErrorAcks3.AddRange(DiveLogByteErrorUtil.getErrorCodes(logData, offset + BLOCK7_ERROR_ACKS3_BYTE_1));
            diveLog.DiveLogFooter.ExtendedDiveSampleIndicator = (int)logData[offset + BLOCK7_EXTENDED_DIVE_SAMPLES_INDICATOR];
            var VibrationEnabled = logData[offset + BLOCK7_VIBRATION_ENABLED];

            return diveLog;
        }
        /// <summary>
        /// Same decoding as parseOpeningRecord9, with FOOTER indexes equal to the HEADER ones. The
        /// results go to DiveLogFooter.
        /// </summary>
        private DiveLog parseClosingRecord9(byte[] logData, uint offset, DiveLog diveLog)
        {
            diveLog.DiveLogFooter.AveloTankSize = logData[offset + FOOTER_AVELO_TANK_SIZE];
            diveLog.DiveLogFooter.AveloUnits = logData[offset + FOOTER_AVELO_UNITS];
            diveLog.DiveLogFooter.AveloBodyWeight = (float)ParsingUtil.ParseWord(logData, offset + FOOTER_AVELO_BODY_WEIGHT_1) / 10;
            diveLog.DiveLogFooter.AveloAdditionalWeight = (float)ParsingUtil.ParseWord(logData, offset + FOOTER_AVELO_ADDITIONAL_WEIGHT_1) / 10;
            diveLog.DiveLogFooter.AveloExposureSuitBuoyancy = (float)ParsingUtil.ParseWord(logData, offset + FOOTER_AVELO_EXPOSURE_SUIT_1) / 10;
            diveLog.DiveLogFooter.AveloTidalVolume = (int)ParsingUtil.ParseWord(logData, offset + FOOTER_AVELO_TIDAL_VOLUME_1);
            diveLog.DiveLogFooter.AveloUserBuoyancyOffset = ParsingUtil.ParseWordAs16BitSigned(logData, offset + FOOTER_AVELO_USER_BUOYANCY_OFFSET_1);
            diveLog.DiveLogFooter.AveloDiveAverageRMV = (int)ParsingUtil.ParseWord(logData, offset + FOOTER_AVELO_DIVE_AVERAGE_RMV_OFFSET_1);
            diveLog.DiveLogFooter.GnssBuildType = logData[offset + FOOTER_GNSS_BUILDTYPE];
            diveLog.DiveLogFooter.GnssStatus = logData[offset + FOOTER_GNSS_STATUS];
            diveLog.DiveLogFooter.LastGnssUpdateTimestamp = (int)ParsingUtil.ParseQuad(logData, offset + FOOTER_GNSS_LAST_TIMESTAMP_1);
            diveLog.DiveLogFooter.GnssLatitude = (float)ParsingUtil.ParseQuadAsSigned(logData, offset + FOOTER_GNSS_LATITUDE_1) / 100000;
            diveLog.DiveLogFooter.GnssLongitude = (float)ParsingUtil.ParseQuadAsSigned(logData, offset + FOOTER_GNSS_LONGITUDE_1) / 100000;

            return diveLog;
        }

        /// <summary>
        /// The offset points at the FF of the FF FD marker. A new FinalLog replaces the old one, so
        /// values copied from header records, and the default Unknown product, are overwritten.
        /// </summary>
        private DiveLog parseFinalLog(byte[] logData, uint offset, DiveLog diveLog)
        {
            // "Final Record" last 128 bytes of buf
            var finalLog = new FinalLog();
            // Serial extraction is delegated to ParseSWByteUtil.GetFinalLogSerialNumber, which
            // receives the final record's start offset.
            finalLog.ComputerSerialNum = ParseSWByteUtil.GetFinalLogSerialNumber(logData, offset);
            finalLog.NextEEPROMAddress = Convert.ToUInt32(logData[offset + FINAL_LOG_NEXT_EEPROM_ADDRESS_1] << 16 | logData[offset + FINAL_LOG_NEXT_EEPROM_ADDRESS_2] << 8 | logData[offset + FINAL_LOG_NEXT_EEPROM_ADDRESS_3]);
            finalLog.LogChecksum = logData[offset + FINAL_LOG_CHECKSUM];
            finalLog.SoftwareVersion = logData[offset + FINAL_LOG_SOFTWARE_VERSION];
            finalLog.ComputerModel = logData[offset + FINAL_LOG_COMPUTER_MODEL];
            finalLog.LogVersion = logData[offset + FINAL_LOG_LOG_VERSION];
            finalLog.Product = logData[offset + FINAL_LOG_PRODUCT];
            // The features word is big-endian, so 0x01, 0x02 gives 258.
            finalLog.Features = Convert.ToInt32(logData[offset + FINAL_LOG_FEATURES_1] << 8 | logData[offset + FINAL_LOG_FEATURES_2]);
            // The model number string is built by V15ParseLib.ModelNumberAscii from the same
            // offset.
            finalLog.ModelNumberAscii = V15ParseLib.ModelNumberAscii(logData, offset);
            diveLog.FinalLog = finalLog;
            return diveLog;
        }
        /// <summary>
        /// Wraps bytes the parser does not recognise in a DiveLogSample with only RawBytes set. If
        /// fewer than recordSize bytes remain after the offset, Array.Copy throws an
        /// ArgumentException.
        /// </summary>
        private DiveLogSample parseUnknownRecord(byte[] logData, uint offset, uint recordSize)
        {
            // we do not know what this is, just return bytes to user
            var onlyData = new byte[recordSize];
            Array.Copy(logData, offset, onlyData, 0, recordSize);
            var result = new DiveLogSample();
            result.RawBytes = onlyData;
            return result;
        }

#endregion
    }

}
