/*
 * Decodes one raw dive log, given as a byte array, into a DiveLog that holds a header, a footer, a
 * final-log summary and a list of samples. GetDiveLog walks the array in fixed 32-byte records. It
 * reads the first byte of each record as its type and hands the record to one parse method per
 * type. The header and footer parsers write fields into the DiveLog object they are passed and
 * return that same object. Dive and freedive samples get a time from the count of decoded samples
 * before them times the header's sample rate, so that rate must already have been read from
 * opening record 5. Unparsed record types are kept as raw 32-byte copies in the sample list, and a
 * two-byte marker starts a 128-byte final record that replaces the FinalLog built so far.
 */
using System;
using System.Collections.Generic;
using DiveLogModels;
using static ShearwaterUtils.SettingDefinitions;
using static ShearwaterUtils.UnitConverter;
using static CoreParserUtilities.DiveLogByteErrorUtil;
using static CoreParserUtilities.ParseSWByteUtil;
namespace DiveLogParser
{
    /// <summary>
    /// Holds no instance fields, only constants, so each call to GetDiveLog starts from a fresh
    /// DiveLog and one instance can parse several logs in turn.
    /// </summary>
    public class PetrelNativeLogV10Parser : IDiveLogParser
    {
        // log record types
        public const uint LOG_RECORD_TYPE_DIVE_SAMPLE = 0x1;
        /// <summary>
        /// In a freedive record, up to four 8-byte samples are packed into one 32-byte record. Each
        /// 8-byte block starts with this same type byte, and parseFreeDiveSample uses that byte to
        /// find where the packed samples end.
        /// </summary>
        const uint LOG_RECORD_TYPE_FREEDIVE_SAMPLE = 0x2;

        /// <summary>
        /// Opening records 0 to 5 fill DiveLogHeader. Types 6 and 7 have no case in GetDiveLog, so
        /// they fall to the default branch and are kept as raw bytes.
        /// </summary>
        const uint LOG_RECORD_TYPE_OPENING_0 = 0x10;
        const uint LOG_RECORD_TYPE_OPENING_1 = 0x11;
        const uint LOG_RECORD_TYPE_OPENING_2 = 0x12;
        const uint LOG_RECORD_TYPE_OPENING_3 = 0x13;
        const uint LOG_RECORD_TYPE_OPENING_4 = 0x14;
        const uint LOG_RECORD_TYPE_OPENING_5 = 0x15;
        const uint LOG_RECORD_TYPE_OPENING_6 = 0x16;
        const uint LOG_RECORD_TYPE_OPENING_7 = 0x17;

        /// <summary>
        /// Closing records 0 to 5 fill DiveLogFooter with end-of-dive values, and many of their
        /// field offsets match the opening record with the same low digit. Closing types 6 and 7,
        /// like opening 6 and 7, are stored raw.
        /// </summary>
        public const uint LOG_RECORD_TYPE_CLOSING_0 = 0x20;
        const uint LOG_RECORD_TYPE_CLOSING_1 = 0x21;
        const uint LOG_RECORD_TYPE_CLOSING_2 = 0x22;
        const uint LOG_RECORD_TYPE_CLOSING_3 = 0x23;
        const uint LOG_RECORD_TYPE_CLOSING_4 = 0x24;
        const uint LOG_RECORD_TYPE_CLOSING_5 = 0x25;
        const uint LOG_RECORD_TYPE_CLOSING_6 = 0x26;
        const uint LOG_RECORD_TYPE_CLOSING_7 = 0x27;

        /// <summary>
        /// These event, tissue and validity-map types are named only so GetDiveLog can list them
        /// next to default. Their records are copied raw, not decoded. The surface PPO2 and
        /// opening-0 validity-map types have no case at all and reach default the same way.
        /// </summary>
        const uint LOG_RECORD_TYPE_INFO_EVENT = 0x30;
        const uint LOG_RECORD_TYPE_DIVECAN_EVENT = 0x40;
        const uint LOG_RECORD_TYPE_BUTTON_PUSH = 0x50;
        const uint LOG_RECORD_TYPE_SURFACE_PPO2 = 0x60;

        const uint LOG_RECORD_TYPE_TISSUES_0 = 0x70;
        const uint LOG_RECORD_TYPE_TISSUES_1 = 0x71;
        const uint LOG_RECORD_TYPE_TISSUES_4 = 0x74;

        const uint LOG_RECORD_TYPE_OPENING_0_VALIDITY_MAP = 0x80;
        const uint LOG_RECORD_TYPE_OPENING_7_VALIDITY_MAP = 0x87;
        const uint LOG_RECORD_TYPE_DIVE_SAMPLE_VALIDITY_MAP = 0x88;

        /// <summary>
        /// The final record is recognised only when 0xFF is followed directly by 0xFD. A 0xFF with
        /// any other next byte is skipped like an empty record.
        /// </summary>
        const uint LOG_RECORD_TYPE_FINAL_LOG_BYTE_1 = 0xFF;
        const uint LOG_RECORD_TYPE_FINAL_LOG_BYTE_2 = 0xFD;

        /// <summary>
        /// These masks are applied after the sample's flag byte at GAS_OFFSET has been shifted
        /// right. The one-bit masks isolate single flags and the two-bit mask isolates the solenoid
        /// count in the top two bits.
        /// </summary>
        const uint CIRCUIT_MASK = 0x01;
        const uint GASSWITCH_MASK = 0x01;
        const uint SETPOINTTYPE_MASK = 0x01;
        const uint EXTERNALPPO2_MASK = 0x01;
        const uint SOLENOIDFIREDCOUNT_MASK = 0x03;

        const uint BATTERYVOLTAGE_MASK = 0xff;

        //Dive Sample Field Offsets
        const uint DIVE_SAMPLE_IDENTIFIER_OFFSET = 0x00;
        /// <summary>
        /// Offsets inside a 32-byte dive sample record, counted from the type byte at 0x00. For
        /// each two-byte field, 1ST_BYTE is the high byte and 2ND_BYTE the low byte, so values are
        /// read big-endian.
        /// </summary>
        const uint DEPTH_1ST_BYTE_OFFSET = 0x01;
        const uint DEPTH_2ND_BYTE_OFFSET = 0x02;
        const uint NEXTSTOPDEPTH_1ST_BYTE_OFFSET = 0x03;
        const uint NEXTSTOPDEPTH_2ND_BYTE_OFFSET = 0x04;
        const uint TIMETOSURFACE_1ST_BYTE_OFFSET = 0x05;
        const uint TIMETOSURFACE_2ND_BYTE_OFFSET = 0x06;
        const uint AVERAGEPPO2_OFFSET = 0x07;
        const uint CURRENTGASO2PERCENT_OFFSET = 0x08;
        const uint CURRENTGASHEPERCENT_OFFSET = 0x09;
        /// <summary>
        /// Byte 0x0A has two meanings: parseDiveSample stores it as the no-deco limit when the next
        /// stop depth is zero, and as the next stop time otherwise.
        /// </summary>
        const uint CURRENTNODECOLIMIT_OFFSET = 0x0A;
        /// <summary>
        /// GAS_OFFSET holds packed bit flags, not a gas number. parseDiveSample splits it into six
        /// separate fields.
        /// </summary>
        const uint GAS_OFFSET = 0x0C;
        /// <summary>
        /// The sensor millivolt bytes are not contiguous: the water temperature byte at 0x0E sits
        /// between sensor 1 and sensor 2.
        /// </summary>
        const uint SENSOR1MILLIVOLTS_OFFSET = 0x0D;
        const uint WATERTEMPERATURE_OFFSET = 0x0E;
        const uint SENSOR2MILLIVOLTS_OFFSET = 0x0F;
        const uint SENSOR3MILLIVOLTS_OFFSET = 0x10;
        const uint BATTERYVOLTAGE_OFFSET_MSB = 0x11;
        const uint BATTERYVOLTAGE_OFFSET_LSB = 0x12;
        const uint CURRENTPPO2SETPOINT_OFFSET = 0x13;
        /// <summary>
        /// WAI sensor 1 comes before the gas-time-remaining byte and WAI sensor 0 sits later at
        /// 0x1C, so the offset order does not follow the sensor numbers.
        /// </summary>
        const uint WAI_SENSOR_1_1ST_BYTE_OFFSET = 0x14;
        const uint WAI_SENSOR_1_2ND_BYTE_OFFSET = 0x15;
        const uint WAI_GAS_TIME_REMAIN_SENSOR_OFFSET = 0x16;
        const uint WAI_SENSOR_0_1ST_BYTE_OFFSET = 0x1C;
        const uint WAI_SENSOR_0_2ND_BYTE_OFFSET = 0x1D;
        const uint CENTRALNERVOUSSYSTEMPERCENTAGE_OFFSET = 0x17;
        const uint DECOCEILING_OFFSET = 0x18;
        const uint GF99_OFFSET = 0x19;
        const uint ATPLUSFIVE_1ST_BYTE_OFFSET = 0x1A;
        const uint ATPLUSFIVE_2ND_BYTE_OFFSET = 0x1B;
        const uint RESPIRATORY_MINUTE_VOLUME_1ST_BYTE_OFFSET = 0x1E;
        const uint RESPIRATORY_MINUTE_VOLUME_2ND_BYTE_OFFSET = 0x1F;

        // Closing Record 0 Field Offsets
        const uint FOOTER_DIVE_NUMBER_OFFSET_1ST_BYTE = 0x02;
        /// <summary>
        /// Closing record 0 offsets, read relative to the start of the closing record with its type
        /// byte at 0x00.
        /// </summary>
        const uint FOOTER_DIVE_NUMBER_OFFSET_2ND_BYTE = 0x03;
        const uint FOOTER_MAX_DIVE_DEPTH_1ST_BYTE = 0x04;
        const uint FOOTER_MAX_DIVE_DEPTH_2ND_BYTE = 0x05;
        /// <summary>
        /// Dive time spans three bytes, but parseClosingRecord0 keeps only the low four bits of the
        /// first byte, which gives a 20-bit count of seconds.
        /// </summary>
        const uint FOOTER_DIVE_TIME_OFFSET_1ST_BYTE = 0x06;
        const uint FOOTER_DIVE_TIME_OFFSET_2ND_BYTE = 0x07;
        const uint FOOTER_DIVE_TIME_OFFSET_3RD_BYTE = 0x08;
        const uint FOOTER_INTERNAL_BATTERY_VOLTAGE_OFFSET = 0x09;
        const uint FOOTER_CNS_PERCENT_OFFSET_1ST_BYTE = 0x0A;
        const uint FOOTER_CNS_PERCENT_OFFSET_2ND_BYTE = 0x0B;
        /// <summary>
        /// The four timestamp bytes are combined big-endian into one unsigned 32-bit value.
        /// </summary>
        const uint FOOTER_TIME_STAMP_OFFSET_1ST_BYTE = 0x0C;
        const uint FOOTER_TIME_STAMP_OFFSET_2ND_BYTE = 0x0D;
        const uint FOOTER_TIME_STAMP_OFFSET_3RD_BYTE = 0x0E;
        const uint FOOTER_TIME_STAMP_OFFSET_4TH_BYTE = 0x0F;
        const uint FOOTER_O2_SENSOR_STATUS_OFFSET = 0x10;
        const uint FOOTER_LOW_PPO2_SET_POINT_OFFSET = 0x11;
        const uint FOOTER_HIGH_PPO2_SET_POINT_OFFSET = 0x12;
        const uint FOOTER_FIRMWARE_VERSION_OFFSET = 0x13;
        const uint FOOTER_OC_GAS_0_O2PERCENT_OFFSET = 0x14;
        const uint FOOTER_OC_GAS_1_O2PERCENT_OFFSET = 0x15;
        const uint FOOTER_OC_GAS_2_O2PERCENT_OFFSET = 0x16;
        const uint FOOTER_OC_GAS_3_O2PERCENT_OFFSET = 0x17;
        const uint FOOTER_OC_GAS_4_O2PERCENT_OFFSET = 0x18;
        const uint FOOTER_CC_GAS_0_O2PERCENT_OFFSET = 0x19;
        const uint FOOTER_CC_GAS_1_O2PERCENT_OFFSET = 0x1A;
        const uint FOOTER_CC_GAS_2_O2PERCENT_OFFSET = 0x1B;
        const uint FOOTER_CC_GAS_3_O2PERCENT_OFFSET = 0x1C;
        const uint FOOTER_CC_GAS_4_O2PERCENT_OFFSET = 0x1D;
        const uint FOOTER_OC_GAS_0_HEPERCENT_OFFSET = 0x1E;
        const uint FOOTER_OC_GAS_1_HEPERCENT_OFFSET = 0x1F;

        // Closing Record 1 Field Offsets
        const uint FOOTER_OC_GAS_2_HEPERCENT_OFFSET = 0x01;
        /// <summary>
        /// Closing record 1 offsets. Gas helium percentages continue here from the two that fit at
        /// the end of closing record 0.
        /// </summary>
        const uint FOOTER_OC_GAS_3_HEPERCENT_OFFSET = 0x02;
        const uint FOOTER_OC_GAS_4_HEPERCENT_OFFSET = 0x03;
        const uint FOOTER_CC_GAS_0_HEPERCENT_OFFSET = 0x04;
        const uint FOOTER_CC_GAS_1_HEPERCENT_OFFSET = 0x05;
        const uint FOOTER_CC_GAS_2_HEPERCENT_OFFSET = 0x06;
        const uint FOOTER_CC_GAS_3_HEPERCENT_OFFSET = 0x07;
        const uint FOOTER_CC_GAS_4_HEPERCENT_OFFSET = 0x08;
        const uint FOOTER_SWITCH_UP_SETTING_OFFSET = 0x09;
        const uint FOOTER_SWITCH_UP_DEPTH_OFFSET = 0x0A;
        const uint FOOTER_SWITCH_DOWN_SETTING_OFFSET = 0x0B;
        const uint FOOTER_SWITCH_DOWN_DEPTH_OFFSET = 0x0C;
        const uint FOOTER_O2_SENSOR_MODE_OFFSET = 0x0D;
        const uint FOOTER_GRADIENT_FACTOR_LOW = 0x0E;
        const uint FOOTER_GRADIENT_FACTOR_HIGH = 0x0F;
        const uint FOOTER_SURFACE_PRESSURE_1ST_BYTE_OFFSET = 0x10;
        const uint FOOTER_SURFACE_PRESSURE_2ND_BYTE_OFFSET = 0x11;
        const uint FOOTER_SERIAL_BYTE_1 = 0x12;
        const uint FOOTER_SERIAL_BYTE_2 = 0x13;
        const uint FOOTER_SERIAL_BYTE_3 = 0x14;
        const uint FOOTER_SERIAL_BYTE_4 = 0x15;
        /// <summary>
        /// Descent and ascent rates are two-byte values that parseClosingRecord1 casts to short.
        /// Raw values from 0x8000 upward therefore become negative.
        /// </summary>
        const uint FOOTER_MAX_DESCENT_RATE_BYTE_1 = 0x16;
        const uint FOOTER_MAX_DESCENT_RATE_BYTE_2 = 0x17;
        const uint FOOTER_AVG_DESCENT_RATE_BYTE_1 = 0x18;
        const uint FOOTER_AVG_DESCENT_RATE_BYTE_2 = 0x19;
        const uint FOOTER_MAX_ASCENT_RATE_BYTE_1 = 0x1A;
        const uint FOOTER_MAX_ASCENT_RATE_BYTE_2 = 0x1B;
        const uint FOOTER_AVG_ASCENT_RATE_BYTE_1 = 0x1C;
        const uint FOOTER_AVG_ASCENT_RATE_BYTE_2 = 0x1D;
        /// <summary>
        /// These error flag and acknowledgement offsets are used by parseClosingRecord2 on closing
        /// record 2, even though they are listed here among the closing record 1 offsets.
        /// </summary>
        const uint FOOTER_ERROR_FLAGS_0_1ST_BYTE_OFFSET = 0x1;
        const uint FOOTER_ERROR_FLAGS_0_2ND_BYTE_OFFSET = 0x2;
        const uint FOOTER_ERROR_FLAGS_0_3RD_BYTE_OFFSET = 0x3;
        const uint FOOTER_ERROR_FLAGS_0_4TH_BYTE_OFFSET = 0x4;
        const uint FOOTER_ERROR_FLAGS_1_1ST_BYTE_OFFSET = 0x5;
        const uint FOOTER_ERROR_FLAGS_1_2ND_BYTE_OFFSET = 0x6;
        const uint FOOTER_ERROR_FLAGS_1_3RD_BYTE_OFFSET = 0x7;
        const uint FOOTER_ERROR_FLAGS_1_4TH_BYTE_OFFSET = 0x8;
        const uint FOOTER_ERROR_ACKS_0_1ST_BYTE_OFFSET = 0x9;
        const uint FOOTER_ERROR_ACKS_0_2ND_BYTE_OFFSET = 0xa;
        const uint FOOTER_ERROR_ACKS_0_3RD_BYTE_OFFSET = 0xb;
        const uint FOOTER_ERROR_ACKS_0_4TH_BYTE_OFFSET = 0xc;
        const uint FOOTER_ERROR_ACKS_1_1ST_BYTE_OFFSET = 0xd;
        const uint FOOTER_ERROR_ACKS_1_2ND_BYTE_OFFSET = 0xe;
        const uint FOOTER_ERROR_ACKS_1_3RD_BYTE_OFFSET = 0xf;
        const uint FOOTER_ERROR_ACKS_1_4TH_BYTE_OFFSET = 0x10;

        // Closing Record 2 Field Offsets
        const uint FOOTER_DECO_MODEL = 0x12;
        /// <summary>
        /// In closing record 2 the settings fields start at 0x12, after four 4-byte groups of error
        /// flags and acknowledgements that fill 0x01 to 0x10.
        /// </summary>
        const uint FOOTER_VPMB_CONSERVATISM = 0x13;
        const uint FOOTER_SOLENOID_DEPTH_COMPENSATION = 0x14;
        const uint FOOTER_OCSC_MINIMUM_PPO2 = 0x15;
        const uint FOOTER_OCSC_MAXIMUM_PPO2 = 0x16;
        const uint FOOTER_OCSC_DECO_PPO2 = 0x17;
        const uint FOOTER_CC_MINIMUM_PPO2 = 0x18;
        const uint FOOTER_CC_MAXIMUM_PPO2 = 0x19;
        const uint FOOTER_SENSOR_DISPLAY = 0x1A;
        const uint FOOTER_DECO_VIOLATED_MESSAGE = 0x1B;
        const uint FOOTER_LAST_STOP_DEPTH = 0x1C;
        const uint FOOTER_END_DIVE_DELAY_1ST_BYTE_OFFSET = 0x1D;
        const uint FOOTER_END_DIVE_DELAY_2ND_BYTE_OFFSET = 0x1E;
        const uint FOOTER_CLOCK_FORMAT = 0x1F;

        // Closing Record 3 Field Offsets
        const uint FOOTER_TITLE_COLOUR = 0x1;
        /// <summary>
        /// Closing record 3 offsets: display settings, sensor calibration and the Co2Temp fields.
        /// The minute counts are two-byte big-endian values.
        /// </summary>
        const uint FOOTER_SHOW_PPO2_IN_OC_MODE = 0x2;
        const uint FOOTER_SALINITY_1ST_BYTE_OFFSET = 0x3;
        const uint FOOTER_SALINITY_2ND_BYTE_OFFSET = 0x4;
        const uint FOOTER_GFS_VALUE = 0x5;
        const uint FOOTER_CALIBRATION_STATUS = 0x6;
        const uint FOOTER_SENSOR_1_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 0x7;
        const uint FOOTER_SENSOR_1_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 0x8;
        const uint FOOTER_SENSOR_2_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 0x9;
        const uint FOOTER_SENSOR_2_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 0xa;
        const uint FOOTER_SENSOR_3_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 0xb;
        const uint FOOTER_SENSOR_3_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 0xc;
        const uint FOOTER_SENSOR_1_ADC_OFFSET = 0xd;
        const uint FOOTER_SENSOR_2_ADC_OFFSET = 0xe;
        const uint FOOTER_SENSOR_3_ADC_OFFSET = 0xf;
        const uint FOOTER_RMS_TEMP_ENABLED = 0x10;
        const uint FOOTER_RMS_WARMUP_FLAGS = 0x11;
        const uint FOOTER_RMS_READY_FLAGS = 0x12;
        const uint FOOTER_RMS_SCRUBBER_STATE = 0x13;
        const uint FOOTER_CURRENT_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 0x14;
        const uint FOOTER_CURRENT_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 0x15;
        const uint FOOTER_CURRENT_RST_IN_MINUTES_1ST_BYTE_OFFSET = 0x16;
        const uint FOOTER_CURRENT_RST_IN_MINUTES_2ND_BYTE_OFFSET = 0x17;
        const uint FOOTER_MINIMUM_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 0x18;
        const uint FOOTER_MINIMUM_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 0x19;
        const uint FOOTER_DIVE_TIME_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 0x1A;
        const uint FOOTER_DIVE_TIME_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 0x1B;
        const uint FOOTER_MINIMUM_RST_IN_MINUTES_1ST_BYTE_OFFSET = 0x1C;
        const uint FOOTER_MINIMUM_RST_IN_MINUTES_2ND_BYTE_OFFSET = 0x1D;
        const uint FOOTER_DIVE_TIME_RST_IN_MINUTES_1ST_BYTE_OFFSET = 0x1E;
        const uint FOOTER_DIVE_TIME_RST_IN_MINUTES_2ND_BYTE_OFFSET = 0x1F;

        // Closing Record 4 Field Offsets
        const uint FOOTER_O2_DECOMPRESSION_MODE = 0x1;
        /// <summary>
        /// Closing record 4 offsets: mode, battery and gauge settings, the log version, a third
        /// pair of error words, and air-integration settings.
        /// </summary>
        const uint FOOTER_REVO_CO2_TEMP_GENDER = 0x2;
        const uint FOOTER_CO2_TEMP_WEIGHT_1ST_BYTE_OFFSET = 0x3;
        const uint FOOTER_CO2_TEMP_WEIGHT_2ND_BYTE_OFFSET = 0x4;
        const uint FOOTER_BATTERY_VOLTAGE_1ST_BYTE_OFFSET = 0x5;
        const uint FOOTER_BATTERY_VOLTAGE_2ND_BYTE_OFFSET = 0x6;
        const uint FOOTER_BATTERY_GUAGE_AVAILABLE = 0x7;
        const uint FOOTER_BATTERY_PERCENTAGE = 0x8;
        const uint FOOTER_BATTERY_TYPE = 0x9;
        const uint FOOTER_BATTERY_TYPE_SETTING = 0xa;
        const uint FOOTER_BATTERY_WARNING_LEVEL_1ST_BYTE_OFFSET = 0xb;
        const uint FOOTER_BATTERY_WARNING_LEVEL_2ND_BYTE_OFFSET = 0xc;
        const uint FOOTER_BATTERY_CRITICAL_LEVEL_1ST_BYTE_OFFSET = 0xd;
        const uint FOOTER_BATTERY_CRITICAL_LEVEL_2ND_BYTE_OFFSET = 0xe;
        const uint FOOTER_HSI_TRIM_LOCATION_SETTING = 0xf;
        const uint FOOTER_LOG_VERSION = 0x10;
        const uint FOOTER_GAS_STATE_1ST_BYTE_OFFSET = 0x11;
        const uint FOOTER_GAS_STATE_2ND_BYTE_OFFSET = 0x12;
        const uint FOOTER_CURRENT_TEMPERATURE_UNITS = 0x13;
        const uint FOOTER_ERROR_FLAGS_2_1ST_BYTE_OFFSET = 0x14;
        const uint FOOTER_ERROR_FLAGS_2_2ND_BYTE_OFFSET = 0x15;
        const uint FOOTER_ERROR_FLAGS_2_3RD_BYTE_OFFSET = 0x16;
        const uint FOOTER_ERROR_FLAGS_2_4TH_BYTE_OFFSET = 0x17;
        const uint FOOTER_ERROR_ACKS_2_1ST_BYTE_OFFSET = 0x18;
        const uint FOOTER_ERROR_ACKS_2_2ND_BYTE_OFFSET = 0x19;
        const uint FOOTER_ERROR_ACKS_2_3RD_BYTE_OFFSET = 0x1a;
        const uint FOOTER_ERROR_ACKS_2_4TH_BYTE_OFFSET = 0x1b;
        const uint FOOTER_AI_MODE = 0x1c;
        const uint FOOTER_GTR_MODE = 0x1d;
        const uint FOOTER_AI_UNIT = 0x1e;
        const uint FOOTER_UNUSED = 0x1f;

        // Closing Record 5 Field Offsets
        const uint FOOTER_AI_T1_SERIAL_NUMBER_1ST_BYTE_OFFSET = 0x01;
        /// <summary>
        /// Closing record 5 offsets for two tanks. Each tank has a three-byte serial number
        /// followed by size, max pressure and reserve pressure as two-byte values.
        /// </summary>
        const uint FOOTER_AI_T1_SERIAL_NUMBER_2ND_BYTE_OFFSET = 0x02;
        const uint FOOTER_AI_T1_SERIAL_NUMBER_3RD_BYTE_OFFSET = 0x03;
        const uint FOOTER_AI_T1_TANK_SIZE_1ST_BYTE_OFFSET = 0x04;
        const uint FOOTER_AI_T1_TANK_SIZE_2ND_BYTE_OFFSET = 0x05;
        const uint FOOTER_AI_T1_MAX_PRESSURE_1ST_BYTE_OFFSET = 0x06;
        const uint FOOTER_AI_T1_MAX_PRESSURE_2ND_BYTE_OFFSET = 0x07;
        const uint FOOTER_AI_T1_RESERVE_PRESSURE_1ST_BYTE_OFFSET = 0x08;
        const uint FOOTER_AI_T1_RESERVE_PRESSURE_2ND_BYTE_OFFSET = 0x09;
        const uint FOOTER_AI_T2_SERIAL_NUMBER_1ST_BYTE_OFFSET = 0x0A;
        const uint FOOTER_AI_T2_SERIAL_NUMBER_2ND_BYTE_OFFSET = 0x0B;
        const uint FOOTER_AI_T2_SERIAL_NUMBER_3RD_BYTE_OFFSET = 0x0C;
        const uint FOOTER_AI_T2_TANK_SIZE_1ST_BYTE_OFFSET = 0x0D;
        const uint FOOTER_AI_T2_TANK_SIZE_2ND_BYTE_OFFSET = 0x0E;
        const uint FOOTER_AI_T2_MAX_PRESSURE_1ST_BYTE_OFFSET = 0x0F;
        const uint FOOTER_AI_T2_MAX_PRESSURE_2ND_BYTE_OFFSET = 0x10;
        const uint FOOTER_AI_T2_RESERVE_PRESSURE_1ST_BYTE_OFFSET = 0x11;
        const uint FOOTER_AI_T2_RESERVE_PRESSURE_2ND_BYTE_OFFSET = 0x12;

        /// <summary>
        /// Opening record 0 offsets are typed int, unlike the footer's uint. Added to the uint
        /// record offset, they still give the same byte index.
        /// </summary>
        const int HEADER_DIVE_NUMBER_OFFSET_1ST_BYTE = 0x02;
        const int HEADER_DIVE_NUMBER_OFFSET_2ND_BYTE = 0x03;
        const int HEADER_GRADIENT_FACTOR_LOW_OFFSET = 0x04;
        const int HEADER_GRADIENT_FACTOR_HIGH_OFFSET = 0x05;
        /// <summary>
        /// Surface time, like the dive number and CNS percent, is a two-byte big-endian value.
        /// </summary>
        const int HEADER_SURFACE_TIME_OFFSET_1ST_BYTE = 0x06;
        const int HEADER_SURFACE_TIME_OFFSET_2ND_BYTE = 0x07;
        /// <summary>
        /// The unit system byte becomes DepthUnitSystem. Later, parseOpeningRecord4 uses it for
        /// DiveSampleUnitSystem, and GetDiveLog passes it to the freedive parser as the temperature
        /// unit selector.
        /// </summary>
        const int HEADER_UNIT_SYSTEM_OFFSET = 0x08;
        const int HEADER_INTERNAL_BATTERY_VOLTAGE_OFFSET = 0x09;
        const int HEADER_CNS_PERCENT_OFFSET_1ST_BYTE = 0x0A;
        const int HEADER_CNS_PERCENT_OFFSET_2ND_BYTE = 0x0B;
        const int HEADER_TIME_STAMP_OFFSET_1ST_BYTE = 0x0C;
        const int HEADER_TIME_STAMP_OFFSET_2ND_BYTE = 0x0D;
        const int HEADER_TIME_STAMP_OFFSET_3RD_BYTE = 0x0E;
        const int HEADER_TIME_STAMP_OFFSET_4TH_BYTE = 0x0F;
        const int HEADER_O2_SENSOR_STATUS_OFFSET = 0x10;
        const int HEADER_LOW_PPO2_SET_POINT_OFFSET = 0x11;
        const int HEADER_HIGH_PPO2_SET_POINT_OFFSET = 0x12;
        const int HEADER_FIRMWARE_VERSION_OFFSET = 0x13;
        const int HEADER_OC_GAS_0_O2PERCENT_OFFSET = 0x14;
        const int HEADER_OC_GAS_1_O2PERCENT_OFFSET = 0x15;
        const int HEADER_OC_GAS_2_O2PERCENT_OFFSET = 0x16;
        const int HEADER_OC_GAS_3_O2PERCENT_OFFSET = 0x17;
        const int HEADER_OC_GAS_4_O2PERCENT_OFFSET = 0x18;
        const int HEADER_CC_GAS_0_O2PERCENT_OFFSET = 0x19;
        const int HEADER_CC_GAS_1_O2PERCENT_OFFSET = 0x1A;
        const int HEADER_CC_GAS_2_O2PERCENT_OFFSET = 0x1B;
        const int HEADER_CC_GAS_3_O2PERCENT_OFFSET = 0x1C;
        const int HEADER_CC_GAS_4_O2PERCENT_OFFSET = 0x1D;
        const int HEADER_OC_GAS_0_HEPERCENT_OFFSET = 0x1E;
        const int HEADER_OC_GAS_1_HEPERCENT_OFFSET = 0x1f;

        //Opening record 1
        const int HEADER_OC_GAS_2_HEPERCENT_OFFSET = 0x1;
        /// <summary>
        /// Opening record 1 offsets continue the helium percentages, then hold switch settings,
        /// surface pressure, a four-byte serial number and a two-byte auto-increment value at 0x1E.
        /// </summary>
        const int HEADER_OC_GAS_3_HEPERCENT_OFFSET = 0x2;
        const int HEADER_OC_GAS_4_HEPERCENT_OFFSET = 0x3;
        const int HEADER_CC_GAS_0_HEPERCENT_OFFSET = 0x4;
        const int HEADER_CC_GAS_1_HEPERCENT_OFFSET = 0x5;
        const int HEADER_CC_GAS_2_HEPERCENT_OFFSET = 0x6;
        const int HEADER_CC_GAS_3_HEPERCENT_OFFSET = 0x7;
        const int HEADER_CC_GAS_4_HEPERCENT_OFFSET = 0x8;
        const int HEADER_SWITCH_UP_SETTING_OFFSET = 0x9;
        const int HEADER_SWITCH_UP_DEPTH_OFFSET = 0x0A;
        const int HEADER_SWITCH_DOWN_SETTING_OFFSET = 0x0B;
        const int HEADER_SWITCH_DOWN_DEPTH_OFFSET = 0x0C;
        const int HEADER_O2_SENSOR_MODE_OFFSET = 0x0D;
        const int HEADER_GRADIENT_FACTOR_LOW = 0x0E;
        const int HEADER_GRADIENT_FACTOR_HIGH = 0x0F;
        const int HEADER_SURFACE_PRESSURE_1ST_BYTE_OFFSET = 0x10;
        const int HEADER_SURFACE_PRESSURE_2ND_BYTE_OFFSET = 0x11;
        const int HEADER_SERIAL_NUMBER_1ST_BYTE_OFFSET = 0x12;
        const int HEADER_SERIAL_NUMBER_2ND_BYTE_OFFSET = 0x13;
        const int HEADER_SERIAL_NUMBER_3RD_BYTE_OFFSET = 0x14;
        const int HEADER_SERIAL_NUMBER_4TH_BYTE_OFFSET = 0x15;
        const int DIVE_AUTO_INC_VALUE_1ST_BYTE_OFFSET = 0x1E;
        const int DIVE_AUTO_INC_VALUE_2ND_BYTE_OFFSET = 0x1F;
        const int SERIALNUM_2ND_BYTE_OFFSET = 0x13;
        const int SERIALNUM_3RD_BYTE_OFFSET = 0x14;
        const int SERIALNUM_4TH_BYTE_OFFSET = 0x15;

        //Opening record 2
        const int HEADER_ERROR_FLAGS_0_1ST_BYTE_OFFSET = 0x1;
        /// <summary>
        /// Opening record 2 begins with four 4-byte groups. Each byte is expanded into flags by
        /// getErrorCodes, and the groups are appended in byte order.
        /// </summary>
        const int HEADER_ERROR_FLAGS_0_2ND_BYTE_OFFSET = 0x2;
        const int HEADER_ERROR_FLAGS_0_3RD_BYTE_OFFSET = 0x3;
        const int HEADER_ERROR_FLAGS_0_4TH_BYTE_OFFSET = 0x4;
        const int HEADER_ERROR_FLAGS_1_1ST_BYTE_OFFSET = 0x5;
        const int HEADER_ERROR_FLAGS_1_2ND_BYTE_OFFSET = 0x6;
        const int HEADER_ERROR_FLAGS_1_3RD_BYTE_OFFSET = 0x7;
        const int HEADER_ERROR_FLAGS_1_4TH_BYTE_OFFSET = 0x8;
        const int HEADER_ERROR_ACKS_0_1ST_BYTE_OFFSET = 0x9;
        const int HEADER_ERROR_ACKS_0_2ND_BYTE_OFFSET = 0xa;
        const int HEADER_ERROR_ACKS_0_3RD_BYTE_OFFSET = 0xb;
        const int HEADER_ERROR_ACKS_0_4TH_BYTE_OFFSET = 0xc;
        const int HEADER_ERROR_ACKS_1_1ST_BYTE_OFFSET = 0xd;
        const int HEADER_ERROR_ACKS_1_2ND_BYTE_OFFSET = 0xe;
        const int HEADER_ERROR_ACKS_1_3RD_BYTE_OFFSET = 0xf;
        const int HEADER_ERROR_ACKS_1_4TH_BYTE_OFFSET = 0x10;
        const int PRODUCT_VERSION_OFFSET = 0x11;
        /// <summary>
        /// PRODUCT_VERSION_OFFSET at 0x11 sits between the last acknowledgement byte and the deco
        /// model byte.
        /// </summary>
        const int HEADER_DECO_MODEL = 0x12;
        const int HEADER_VPMB_CONSERVATISM = 0x13;
        const int HEADER_SOLENOID_DEPTH_COMPENSATION = 0x14;
        const int HEADER_OCSC_MINIMUM_PPO2 = 0x15;
        const int HEADER_OCSC_MAXIMUM_PPO2 = 0x16;
        const int HEADER_OCSC_DECO_PPO2 = 0x17;
        const int HEADER_CC_MINIMUM_PPO2 = 0x18;
        const int HEADER_CC_MAXIMUM_PPO2 = 0x19;
        const int HEADER_SENSOR_DISPLAY = 0x1A;
        const int HEADER_DECO_VIOLATED_MESSAGE = 0x1B;
        const int HEADER_LAST_STOP_DEPTH = 0x1C;
        const int HEADER_END_DIVE_DELAY_1ST_BYTE_OFFSET = 0x1D;
        const int HEADER_END_DIVE_DELAY_2ND_BYTE_OFFSET = 0x1E;
        const int HEADER_CLOCK_FORMAT = 0x1F;

        //Opening record 3
        const int HEADER_TITLE_COLOUR = 0x1;
        /// <summary>
        /// Opening record 3 mirrors closing record 3 offset for offset.
        /// </summary>
        const int HEADER_SHOW_PPO2_IN_OC_MODE = 0x2;
        const int HEADER_SALINITY_1ST_BYTE_OFFSET = 0x3;
        const int HEADER_SALINITY_2ND_BYTE_OFFSET = 0x4;
        const int HEADER_GFS_VALUE = 0x5;
        const int HEADER_CALIBRATION_STATUS = 0x6;
        const int HEADER_SENSOR_1_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 0x7;
        const int HEADER_SENSOR_1_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 0x8;
        const int HEADER_SENSOR_2_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 0x9;
        const int HEADER_SENSOR_2_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 0xa;
        const int HEADER_SENSOR_3_CALIBRATION_VALUE_1ST_BYTE_OFFSET = 0xb;
        const int HEADER_SENSOR_3_CALIBRATION_VALUE_2ND_BYTE_OFFSET = 0xc;
        const int HEADER_SENSOR_1_ADC_OFFSET = 0xd;
        const int HEADER_SENSOR_2_ADC_OFFSET = 0xe;
        const int HEADER_SENSOR_3_ADC_OFFSET = 0xf;
        const int HEADER_RMS_TEMP_ENABLED = 0x10;
        const int HEADER_RMS_WARMUP_FLAGS = 0x11;
        const int HEADER_RMS_READY_FLAGS = 0x12;
        const int HEADER_RMS_SCRUBBER_STATE = 0x13;
        const int HEADER_CURRENT_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 0x14;
        const int HEADER_CURRENT_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 0x15;
        const int HEADER_CURRENT_RST_IN_MINUTES_1ST_BYTE_OFFSET = 0x16;
        const int HEADER_CURRENT_RST_IN_MINUTES_2ND_BYTE_OFFSET = 0x17;
        const int HEADER_MINIMUM_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 0x18;
        const int HEADER_MINIMUM_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 0x19;
        const int HEADER_DIVE_TIME_RCT_IN_MINUTES_1ST_BYTE_OFFSET = 0x1A;
        const int HEADER_DIVE_TIME_RCT_IN_MINUTES_2ND_BYTE_OFFSET = 0x1B;
        const int HEADER_MINIMUM_RST_IN_MINUTES_1ST_BYTE_OFFSET = 0x1C;
        const int HEADER_MINIMUM_RST_IN_MINUTES_2ND_BYTE_OFFSET = 0x1D;
        const int HEADER_DIVE_TIME_RST_IN_MINUTES_1ST_BYTE_OFFSET = 0x1E;
        const int HEADER_DIVE_TIME_RST_IN_MINUTES_2ND_BYTE_OFFSET = 0x1F;

        // Opening Record 4 Field Offsets
        const int HEADER_O2_DECOMPRESSION_MODE = 0x1;
        /// <summary>
        /// Opening record 4 holds the mode byte that parseOpeningRecord4 also uses to choose
        /// DiveSampleUnitSystem.
        /// </summary>
        const int HEADER_REVO_CO2_TEMP_GENDER = 0x2;
        const int HEADER_CO2_TEMP_WEIGHT_1ST_BYTE_OFFSET = 0x3;
        const int HEADER_CO2_TEMP_WEIGHT_2ND_BYTE_OFFSET = 0x4;
        const int HEADER_BATTERY_VOLTAGE_1ST_BYTE_OFFSET = 0x5;
        const int HEADER_BATTERY_VOLTAGE_2ND_BYTE_OFFSET = 0x6;
        const int HEADER_BATTERY_GUAGE_AVAILABLE = 0x7;
        const int HEADER_BATTERY_PERCENTAGE = 0x8;
        const int HEADER_BATTERY_TYPE = 0x9;
        const int HEADER_BATTERY_TYPE_SETTING = 0xa;
        const int HEADER_BATTERY_WARNING_LEVEL_1ST_BYTE_OFFSET = 0xb;
        const int HEADER_BATTERY_WARNING_LEVEL_2ND_BYTE_OFFSET = 0xc;
        const int HEADER_BATTERY_CRITICAL_LEVEL_1ST_BYTE_OFFSET = 0xd;
        const int HEADER_BATTERY_CRITICAL_LEVEL_2ND_BYTE_OFFSET = 0xe;
        const int HEADER_HSI_TRIM_LOCATION_SETTING = 0xf;
        /// <summary>
        /// The header log version is also copied into FinalLog.LogVersion.
        /// </summary>
        const int HEADER_LOG_VERSION = 0x10;
        const int HEADER_GAS_STATE_1ST_BYTE_OFFSET = 0x11;
        const int HEADER_GAS_STATE_2ND_BYTE_OFFSET = 0x12;
        const int HEADER_CURRENT_TEMPERATURE_UNITS = 0x13;
        const int HEADER_ERROR_FLAGS_2_1ST_BYTE_OFFSET = 0x14;
        const int HEADER_ERROR_FLAGS_2_2ND_BYTE_OFFSET = 0x15;
        const int HEADER_ERROR_FLAGS_2_3RD_BYTE_OFFSET = 0x16;
        const int HEADER_ERROR_FLAGS_2_4TH_BYTE_OFFSET = 0x17;
        const int HEADER_ERROR_ACKS_2_1ST_BYTE_OFFSET = 0x18;
        const int HEADER_ERROR_ACKS_2_2ND_BYTE_OFFSET = 0x19;
        const int HEADER_ERROR_ACKS_2_3RD_BYTE_OFFSET = 0x1a;
        const int HEADER_ERROR_ACKS_2_4TH_BYTE_OFFSET = 0x1b;
        const int HEADER_AI_MODE = 0x1c;
        const int HEADER_GTR_MODE = 0x1d;
        const int HEADER_AI_UNIT = 0x1e;
        const int HEADER_OEM = 0x1f;

        //Opening Record 5 Field Offsets
        const int HEADER_AI_T1_SERIAL_NUMBER_1ST_BYTE_OFFSET = 0x1;
        /// <summary>
        /// Opening record 5 tank fields, read in the same way as closing record 5.
        /// </summary>
        const int HEADER_AI_T1_SERIAL_NUMBER_2ND_BYTE_OFFSET = 0x2;
        const int HEADER_AI_T1_SERIAL_NUMBER_3RD_BYTE_OFFSET = 0x3;
        const int HEADER_AI_T1_TANK_SIZE_1ST_BYTE_OFFSET = 0x4;
        const int HEADER_AI_T1_TANK_SIZE_2ND_BYTE_OFFSET = 0x5;
        const int HEADER_AI_T1_MAX_PRESSURE_1ST_BYTE_OFFSET = 0x6;
        const int HEADER_AI_T1_MAX_PRESSURE_2ND_BYTE_OFFSET = 0x7;
        const int HEADER_AI_T1_RESERVE_PRESSURE_1ST_BYTE_OFFSET = 0x8;
        const int HEADER_AI_T1_RESERVE_PRESSURE_2ND_BYTE_OFFSET = 0x9;
        const int HEADER_AI_T2_SERIAL_NUMBER_1ST_BYTE_OFFSET = 0xa;
        const int HEADER_AI_T2_SERIAL_NUMBER_2ND_BYTE_OFFSET = 0xb;
        const int HEADER_AI_T2_SERIAL_NUMBER_3RD_BYTE_OFFSET = 0xc;
        const int HEADER_AI_T2_TANK_SIZE_1ST_BYTE_OFFSET = 0xd;
        const int HEADER_AI_T2_TANK_SIZE_2ND_BYTE_OFFSET = 0xe;
        const int HEADER_AI_T2_MAX_PRESSURE_1ST_BYTE_OFFSET = 0xf;
        const int HEADER_AI_T2_MAX_PRESSURE_2ND_BYTE_OFFSET = 0x10;
        const int HEADER_AI_T2_RESERVE_PRESSURE_1ST_BYTE_OFFSET = 0x11;
        const int HEADER_AI_T2_RESERVE_PRESSURE_2ND_BYTE_OFFSET = 0x12;

        //Opening Record 5 Field Offsets
        const uint SAMPLE_RATE_OFFSET_1ST_BYTE = 0x17;
        /// <summary>
        /// Sample rate, time zone, daylight saving and language are also read from opening record
        /// 5, at offsets after the second tank's fields.
        /// </summary>
        const uint SAMPLE_RATE_OFFSET_2ND_BYTE = 0x18;
        /// <summary>
        /// The four time zone bytes form a big-endian value that is cast to int, so a leading 0xFF
        /// byte gives a negative number of minutes.
        /// </summary>
        const uint TIME_ZONE_OFFSET_BYTE_1 = 0x1a;
        const uint TIME_ZONE_OFFSET_BYTE_2 = 0x1b;
        const uint TIME_ZONE_OFFSET_BYTE_3 = 0x1c;
        const uint TIME_ZONE_OFFSET_BYTE_4 = 0x1d;
        const uint DAYLIGHT_SAVINGS = 0x1e;
        const uint HEADER_LANGUAGE = 0x1f;

        // final log record
        const int FINAL_LOG_RECORD_ID_1 = 0x0;
        /// <summary>
        /// Final record offsets are counted from the 0xFF marker byte. The record spans 128 bytes,
        /// but only bytes 0x00 to 0x0F are read.
        /// </summary>
        const int FINAL_LOG_RECORD_ID_2 = 0x1;
        const int FINAL_LOG_SERIAL_1 = 0x2;
        const int FINAL_LOG_SERIAL_2 = 0x3;
        const int FINAL_LOG_SERIAL_3 = 0x4;
        const int FINAL_LOG_SERIAL_4 = 0x5;
        /// <summary>
        /// The next EEPROM address is three bytes combined big-endian into a 24-bit value.
        /// </summary>
        const int FINAL_LOG_NEXT_EEPROM_ADDRESS_1 = 0x6;
        const int FINAL_LOG_NEXT_EEPROM_ADDRESS_2 = 0x7;
        const int FINAL_LOG_NEXT_EEPROM_ADDRESS_3 = 0x8;
        const int FINAL_LOG_CHECKSUM = 0x9;
        const int FINAL_LOG_SOFTWARE_VERSION = 0xa;
        const int FINAL_LOG_COMPUTER_MODEL = 0xb;
        const int FINAL_LOG_LOG_VERSION = 0xc;
        const int FINAL_LOG_PRODUCT = 0xd;
        const int FINAL_LOG_FEATURES_1 = 0xe;
        const int FINAL_LOG_FEATURES_2 = 0xf;

        /// <summary>
        /// "X2" formats a byte as exactly two uppercase hex digits, so a three-byte tank serial
        /// always becomes six characters.
        /// </summary>
        const string HEXADECIMAL_FORMAT = "X2";
        const uint DIVE_NUMBER_VALID = 0xff;
        /// <summary>
        /// Every record except the final one is 32 bytes, and GetDiveLog advances by this length
        /// after each of them, including empty and raw ones.
        /// </summary>
        const uint SELECTIVE_LOG_DATA_LENGTH = 0x20;
        /// <summary>
        /// The final record takes 128 bytes, four ordinary record slots. GetDiveLog jumps over all
        /// of them at once.
        /// </summary>
        const uint FINAL_RECORD_LENGTH = 0x80;
        const uint INFO_EVENTS_LENGTH = 0xA00;

        // Every record types
        const int RECORD_TIME_INCREMENT = 10;

        // Selective Mode Constants
        const uint O2_SENSOR_1_MASK = 0x1;
        /// <summary>
        /// Bits 0, 1 and 2 of the O2 sensor status byte give sensors 1, 2 and 3. For example, a
        /// status byte of 0x05 sets sensors 1 and 3 to true and sensor 2 to false.
        /// </summary>
        const uint O2_SENSOR_2_MASK = 0x2;
        const uint O2_SENSOR_3_MASK = 0x4;

        const uint PREDATOR_FRMT_6_SELECTIVE_BATTERYVOLTAGE_1ST_BYTE_OFFSET = 0x10;
        const uint PREDATOR_FRMT_6_SELECTIVE_BATTERYVOLTAGE_2ND_BYTE_OFFSET = 0x11;
        const uint PREDATOR_FRMT_6_CIRCUIT_MASK = 0x01;
        const uint PNF_RECORD_SIZE = 0x20;//32;

        /// <summary>
        /// Entry point. It scans records in file order, so values from a later record overwrite
        /// earlier ones where two parsers write the same field. The input must hold whole records:
        /// any read past the end of logData throws IndexOutOfRangeException.
        /// </summary>
        public DiveLog GetDiveLog(byte[] logData)
        {
            // FinalLog starts with Product set to -1. It keeps that value unless a final record is
            // parsed, because parseFinalLog replaces the whole FinalLog object.
            DiveLog diveLog = new DiveLog() { 
                DiveLogHeader = new DiveLogHeader(),
                FinalLog = new FinalLog { Product = -1 },
                DiveLogFooter = new DiveLogFooter()
            };

            // Holds decoded dive and freedive samples as well as raw copies of unparsed records.
            // The raw copies are the only entries with RawBytes set.
            List<DiveLogSample> diveLogSamples = new List<DiveLogSample>();
            // i always points at a record's type byte. It grows by 32, or by 128 after a final
            // record, so records stay aligned only if every earlier record had its expected
            // length.
            uint i = 0;
            while (i < logData.Length)
            {
                // The first byte of each record selects its parser. An all-zero byte means an
                // empty slot.
                uint data = logData[i];
                switch (data)
                {
                    // start tag
                    case LOG_RECORD_TYPE_OPENING_0:
                        // Each opening parser fills diveLog.DiveLogHeader in place and returns the
                        // same DiveLog, so the assignment does not swap instances.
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
                    // normal sample + freedive sample
                    case LOG_RECORD_TYPE_DIVE_SAMPLE:
                        // The sample time is the number of earlier non-raw samples times
                        // SampleRateMs. For example, with three earlier samples and a rate of
                        // 10000, the new sample gets time 30000. Raw records are excluded, so they
                        // never shift the time.
                        diveLogSamples.Add(parseDiveSample(logData, i, diveLogSamples.FindAll(s => s.RawBytes == null).Count * diveLog.DiveLogHeader.SampleRateMs));
                        break;
                    // One freedive record can add up to four samples. Each of them counts toward
                    // the next record's starting time, because freedive samples also have no
                    // RawBytes. The header's DepthUnitSystem is passed as the unit selector for
                    // temperature conversion.
                    case LOG_RECORD_TYPE_FREEDIVE_SAMPLE:
                        // récupère tous les records freedive avec le time
                        diveLogSamples.AddRange(parseFreeDiveSample(logData, i, diveLogSamples.FindAll(s => s.RawBytes == null).Count * diveLog.DiveLogHeader.SampleRateMs, diveLog.DiveLogHeader.SampleRateMs, diveLog.DiveLogHeader.DepthUnitSystem));
                        break;
                    // end of record type
                    case LOG_RECORD_TYPE_CLOSING_0:
                        // Closing parsers write into diveLog.DiveLogFooter in the same in-place
                        // way as the opening parsers do for the header.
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
                    // end of log
                    case LOG_RECORD_TYPE_FINAL_LOG_BYTE_1:
                        {
                            // find second end log byte (if it exists)
                            if (logData[i + 1] == LOG_RECORD_TYPE_FINAL_LOG_BYTE_2)
                            {
                                // This check reads byte i + 1, so a 0xFF that is the last byte of
                                // the array makes indexing throw. After a match, the whole
                                // 128-byte record is parsed.
                                diveLog = parseFinalLog(logData, i, diveLog);
                                // Advances past the full 128-byte final record. The continue that
                                // follows skips the common 32-byte step at the loop's end, which
                                // would otherwise add 32 more bytes.
                                i += FINAL_RECORD_LENGTH;
                                continue;
                            }
                            // if not, skip the record like an empty one
                            goto case 0x0;
                        }
                    // empty record
                    case 0x0:
                        // An empty record contributes nothing. The loop still steps over its 32
                        // bytes.
                        break;
                    // Known but undecoded types share the default branch, so each one, and any
                    // unknown type byte, becomes a raw 32-byte entry in the sample list.
                    case LOG_RECORD_TYPE_INFO_EVENT:
                    case LOG_RECORD_TYPE_DIVECAN_EVENT:
                    case LOG_RECORD_TYPE_BUTTON_PUSH:
                    case LOG_RECORD_TYPE_TISSUES_0:
                    case LOG_RECORD_TYPE_TISSUES_1:
                    case LOG_RECORD_TYPE_TISSUES_4:
                    case LOG_RECORD_TYPE_OPENING_7_VALIDITY_MAP:
                    case LOG_RECORD_TYPE_DIVE_SAMPLE_VALIDITY_MAP:
                    default:
                        diveLogSamples.Add(parseUnknownRecord(logData, i, SELECTIVE_LOG_DATA_LENGTH));
                        break;
                }
                // The common step for every record except the final one, which continues before
                // reaching this line.
                i += SELECTIVE_LOG_DATA_LENGTH;
            }
            // The sample list is attached only after the scan, so it holds every dive sample,
            // freedive sample and raw record in file order.
            diveLog.DiveLogSamples = diveLogSamples;
            return diveLog;
        }

        DiveLog parseOpeningRecord0(byte[] logData, uint offset, DiveLog diveLog)
        {
            // Reads the dive number, gradient factors, surface time, unit system, battery, CNS,
            // timestamp, sensor status, setpoints, firmware version and the first gas mixes from
            // opening record 0.
            DiveLogHeader diveLogHeader = diveLog.DiveLogHeader;
            // Two-byte big-endian value: bytes 0x01 and 0x02 give 258.
            diveLogHeader.DiveNumber = Convert.ToInt32(((logData[offset + HEADER_DIVE_NUMBER_OFFSET_1ST_BYTE]) << 8) | (logData[offset + HEADER_DIVE_NUMBER_OFFSET_2ND_BYTE]));
            diveLogHeader.GradientFactorLow = (logData[offset + HEADER_GRADIENT_FACTOR_LOW_OFFSET]);
            diveLogHeader.GradientFactorHigh = (logData[offset + HEADER_GRADIENT_FACTOR_HIGH_OFFSET]);
            diveLogHeader.SurfaceTime = Convert.ToInt32(((logData[offset + HEADER_SURFACE_TIME_OFFSET_1ST_BYTE]) << 8) | (logData[offset + HEADER_SURFACE_TIME_OFFSET_2ND_BYTE]));
            diveLogHeader.DepthUnitSystem = (logData[offset + HEADER_UNIT_SYSTEM_OFFSET]);
            // The battery byte is in tenths of a volt: 37 becomes 3.7.
            diveLogHeader.InternalBatteryVoltage = (logData[offset + HEADER_INTERNAL_BATTERY_VOLTAGE_OFFSET] * 0.1f);
            diveLogHeader.CnsPercent = Convert.ToInt32(((logData[offset + HEADER_CNS_PERCENT_OFFSET_1ST_BYTE]) << 8) | (logData[offset + HEADER_CNS_PERCENT_OFFSET_2ND_BYTE]));
            // The four timestamp bytes are combined high byte first. For example, 0x00 0x01 0x00
            // 0x00 gives 65536.
            diveLogHeader.Timestamp = ((uint)(logData[offset + HEADER_TIME_STAMP_OFFSET_1ST_BYTE]) << 24) | ((uint)(logData[offset + HEADER_TIME_STAMP_OFFSET_2ND_BYTE]) << 16) | ((uint)(logData[offset + HEADER_TIME_STAMP_OFFSET_3RD_BYTE]) << 8) | (logData[offset + HEADER_TIME_STAMP_OFFSET_4TH_BYTE]);
            // Each sensor flag tests one bit of the same status byte. Convert.ToBoolean turns any
            // nonzero masked value into true.
            diveLogHeader.O2Sensor1Status = Convert.ToBoolean(logData[offset + HEADER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_1_MASK);
            diveLogHeader.O2Sensor2Status = Convert.ToBoolean(logData[offset + HEADER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_2_MASK);
            diveLogHeader.O2Sensor3Status = Convert.ToBoolean(logData[offset + HEADER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_3_MASK);
            // Setpoints are stored in hundredths: a byte of 130 becomes 1.3.
            diveLogHeader.LowPPO2Setpoint = logData[offset + HEADER_LOW_PPO2_SET_POINT_OFFSET] / 100f;
            diveLogHeader.HighPPO2Setpoint = logData[offset + HEADER_HIGH_PPO2_SET_POINT_OFFSET] / 100f;
            diveLogHeader.FirmwareVersion = logData[offset + HEADER_FIRMWARE_VERSION_OFFSET];
            // FinalLog.SoftwareVersion gets the header firmware byte here. If a final record
            // follows, parseFinalLog replaces FinalLog and this value is lost.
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
            diveLogHeader.OcGas0HePercent = logData[offset + HEADER_OC_GAS_0_HEPERCENT_OFFSET];
            diveLogHeader.OcGas1HePercent = logData[offset + HEADER_OC_GAS_1_HEPERCENT_OFFSET];
            diveLog.DiveLogHeader = diveLogHeader;
            return diveLog;
        }

        /// <summary>
        /// Reads the remaining helium percentages, switch settings, sensor mode, surface pressure,
        /// serial number and auto-increment value from opening record 1.
        /// </summary>
        DiveLog parseOpeningRecord1(byte[] logData, uint offset, DiveLog diveLog)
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
            // Surface pressure is a two-byte big-endian value stored as read, with no scaling.
            diveLog.DiveLogHeader.SurfacePressure = Convert.ToInt32(((logData[offset + HEADER_SURFACE_PRESSURE_1ST_BYTE_OFFSET]) << 8) | (logData[offset + HEADER_SURFACE_PRESSURE_2ND_BYTE_OFFSET]));
            // Four serial bytes are combined high byte first and cast to uint, so a first byte of
            // 0x80 or more keeps its bit pattern instead of becoming negative.
            diveLog.DiveLogHeader.ComputerSerialNumber = (uint)((logData[offset + HEADER_SERIAL_NUMBER_1ST_BYTE_OFFSET] << 24) | (logData[offset + HEADER_SERIAL_NUMBER_2ND_BYTE_OFFSET] << 16) | (logData[offset + HEADER_SERIAL_NUMBER_3RD_BYTE_OFFSET] << 8) | logData[offset + HEADER_SERIAL_NUMBER_4TH_BYTE_OFFSET]); ;
            diveLog.DiveLogHeader.DiveAutoIncValue = Convert.ToInt32(((logData[offset + DIVE_AUTO_INC_VALUE_1ST_BYTE_OFFSET]) << 8) | (logData[offset + DIVE_AUTO_INC_VALUE_2ND_BYTE_OFFSET]));
            return diveLog;
        }

        /// <summary>
        /// Reads error flags and acknowledgements, product version and deco-related settings from
        /// opening record 2.
        /// </summary>
        DiveLog parseOpeningRecord2(byte[] logData, uint offset, DiveLog diveLog)
        {
            // Each error list is created anew before filling. A second opening record 2 therefore
            // replaces the earlier lists instead of adding to them.
            diveLog.DiveLogHeader.ErrorFlags0 = new List<Boolean>();
            // getErrorCodes is given one byte position at a time. The four results are appended in
            // byte order, so the flags from byte 0x01 come first in the list.
            diveLog.DiveLogHeader.ErrorFlags0.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_0_1ST_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags0.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_0_2ND_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags0.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_0_3RD_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags0.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_0_4TH_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags1 = new List<Boolean>();
            diveLog.DiveLogHeader.ErrorFlags1.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_1_1ST_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags1.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_1_2ND_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags1.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_1_3RD_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags1.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_1_4TH_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks0 = new List<Boolean>();
            diveLog.DiveLogHeader.ErrorAcks0.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_ACKS_0_1ST_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks0.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_ACKS_0_2ND_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks0.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_ACKS_0_3RD_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks0.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_ACKS_0_4TH_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks1 = new List<Boolean>();
            diveLog.DiveLogHeader.ErrorAcks1.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_ACKS_1_1ST_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks1.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_ACKS_1_2ND_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks1.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_ACKS_1_3RD_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks1.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_ACKS_1_4TH_BYTE_OFFSET));
            diveLog.DiveLogHeader.ProductVersion = logData[offset + PRODUCT_VERSION_OFFSET];
            diveLog.DiveLogHeader.DecoModel = logData[offset + HEADER_DECO_MODEL];
            diveLog.DiveLogHeader.VpmbConservatism = logData[offset + HEADER_VPMB_CONSERVATISM];
            // Any nonzero byte counts as enabled.
            diveLog.DiveLogHeader.SolenoidDepthCompensation = logData[offset + HEADER_SOLENOID_DEPTH_COMPENSATION] != 0;
            // The PPO2 limits use the same hundredths scaling as the setpoints: 160 becomes 1.6.
            diveLog.DiveLogHeader.OcMinimumPPO2 = logData[offset + HEADER_OCSC_MINIMUM_PPO2] / 100f;
            diveLog.DiveLogHeader.OcMaximumPPO2 = logData[offset + HEADER_OCSC_MAXIMUM_PPO2] / 100f;
            diveLog.DiveLogHeader.OcDecoPPO2 = logData[offset + HEADER_OCSC_DECO_PPO2] / 100f;
            diveLog.DiveLogHeader.CcMinimumPPO2 = logData[offset + HEADER_CC_MINIMUM_PPO2] / 100f;
            diveLog.DiveLogHeader.CcMaximumPPO2 = logData[offset + HEADER_CC_MAXIMUM_PPO2] / 100f;
            diveLog.DiveLogHeader.SensorDisplay = logData[offset + HEADER_SENSOR_DISPLAY];
            diveLog.DiveLogHeader.DecoViolatedDisplayed = logData[offset + HEADER_DECO_VIOLATED_MESSAGE] != 0;
            diveLog.DiveLogHeader.LastStopDepth = logData[offset + HEADER_LAST_STOP_DEPTH];
            // End dive delay is a two-byte big-endian value stored unscaled.
            diveLog.DiveLogHeader.EndDiveDelay = Convert.ToInt32(((logData[offset + HEADER_END_DIVE_DELAY_1ST_BYTE_OFFSET]) << 8) | (logData[offset + HEADER_END_DIVE_DELAY_2ND_BYTE_OFFSET]));
            diveLog.DiveLogHeader.ClockFormat = logData[offset + HEADER_CLOCK_FORMAT];
            return diveLog;
        }

        /// <summary>
        /// Reads display settings, salinity, sensor calibration and the Co2Temp values from opening
        /// record 3.
        /// </summary>
        DiveLog parseOpeningRecord3(byte[] logData, uint offset, DiveLog diveLog)
        {
            diveLog.DiveLogHeader.TitleColor = logData[offset + HEADER_TITLE_COLOUR];
            diveLog.DiveLogHeader.ShowOCOnlyPPO2 = logData[offset + HEADER_SHOW_PPO2_IN_OC_MODE] != 0;
            diveLog.DiveLogHeader.Salinity = Convert.ToInt32(((logData[offset + HEADER_SALINITY_1ST_BYTE_OFFSET]) << 8) | (logData[offset + HEADER_SALINITY_2ND_BYTE_OFFSET]));
            diveLog.DiveLogHeader.Gfs = logData[offset + HEADER_GFS_VALUE];
            // Calibration status uses bits 0, 1 and 2 for sensors 1, 2 and 3, in the same layout
            // as the O2 sensor status byte.
            diveLog.DiveLogHeader.Sensor1Calibrated = Convert.ToBoolean(logData[offset + HEADER_CALIBRATION_STATUS] & 1);
            diveLog.DiveLogHeader.Sensor2Calibrated = Convert.ToBoolean(logData[offset + HEADER_CALIBRATION_STATUS] & 2);
            diveLog.DiveLogHeader.Sensor3Calibrated = Convert.ToBoolean(logData[offset + HEADER_CALIBRATION_STATUS] & 4);
            // Each calibration value is a two-byte big-endian integer, stored unscaled.
            diveLog.DiveLogHeader.Sensor1CalibrationValue = Convert.ToInt32((logData[offset + HEADER_SENSOR_1_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8) | (logData[offset + HEADER_SENSOR_1_CALIBRATION_VALUE_2ND_BYTE_OFFSET]));
            diveLog.DiveLogHeader.Sensor2CalibrationValue = Convert.ToInt32((logData[offset + HEADER_SENSOR_2_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8) | (logData[offset + HEADER_SENSOR_2_CALIBRATION_VALUE_2ND_BYTE_OFFSET]));
            diveLog.DiveLogHeader.Sensor3CalibrationValue = Convert.ToInt32((logData[offset + HEADER_SENSOR_3_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8) | (logData[offset + HEADER_SENSOR_3_CALIBRATION_VALUE_2ND_BYTE_OFFSET]));
            diveLog.DiveLogHeader.Sensor1ADCOffset = logData[offset + HEADER_SENSOR_1_ADC_OFFSET];
            diveLog.DiveLogHeader.Sensor2ADCOffset = logData[offset + HEADER_SENSOR_2_ADC_OFFSET];
            diveLog.DiveLogHeader.Sensor3ADCOffset = logData[offset + HEADER_SENSOR_3_ADC_OFFSET];
            diveLog.DiveLogHeader.Co2TempEnabled = logData[offset + HEADER_RMS_TEMP_ENABLED];
            diveLog.DiveLogHeader.Co2TempWarmupFlags = logData[offset + HEADER_RMS_WARMUP_FLAGS];
            diveLog.DiveLogHeader.Co2TempReadyFlags = logData[offset + HEADER_RMS_READY_FLAGS];
            diveLog.DiveLogHeader.Co2TempScrubberState = logData[offset + HEADER_RMS_SCRUBBER_STATE];
            // The Co2Temp minute counts are two-byte big-endian integers, stored as read.
            diveLog.DiveLogHeader.Co2TempCurrentRct = Convert.ToInt32((logData[offset + HEADER_CURRENT_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | (logData[offset + HEADER_CURRENT_RCT_IN_MINUTES_2ND_BYTE_OFFSET]));
            diveLog.DiveLogHeader.Co2TempCurrentRst = Convert.ToInt32((logData[offset + HEADER_CURRENT_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | (logData[offset + HEADER_CURRENT_RST_IN_MINUTES_2ND_BYTE_OFFSET]));
            diveLog.DiveLogHeader.Co2TempMinimumRct = Convert.ToInt32((logData[offset + HEADER_MINIMUM_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | (logData[offset + HEADER_MINIMUM_RCT_IN_MINUTES_2ND_BYTE_OFFSET]));
            diveLog.DiveLogHeader.Co2TempMinimumRctDiveMinutes = Convert.ToInt32((logData[offset + HEADER_DIVE_TIME_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | (logData[offset + HEADER_DIVE_TIME_RCT_IN_MINUTES_2ND_BYTE_OFFSET]));
            diveLog.DiveLogHeader.Co2TempMinimumRst = Convert.ToInt32((logData[offset + HEADER_MINIMUM_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | (logData[offset + HEADER_MINIMUM_RST_IN_MINUTES_2ND_BYTE_OFFSET]));
            diveLog.DiveLogHeader.Co2TempMinimumRstDiveMinutes = Convert.ToInt32((logData[offset + HEADER_DIVE_TIME_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | (logData[offset + HEADER_DIVE_TIME_RST_IN_MINUTES_2ND_BYTE_OFFSET]));
            return diveLog;
        }

        /// <summary>
        /// Reads mode, battery, log version, gas state, temperature units, the third pair of error
        /// words and air-integration settings from opening record 4.
        /// </summary>
        DiveLog parseOpeningRecord4(byte[] logData, uint offset, DiveLog diveLog)
        {
            diveLog.DiveLogHeader.Mode = logData[offset + HEADER_O2_DECOMPRESSION_MODE];
            diveLog.DiveLogHeader.Co2TempGender = logData[offset + HEADER_REVO_CO2_TEMP_GENDER];
            diveLog.DiveLogHeader.Co2TempWeight = Convert.ToInt32((logData[offset + HEADER_CO2_TEMP_WEIGHT_1ST_BYTE_OFFSET] << 8) | (logData[offset + HEADER_CO2_TEMP_WEIGHT_2ND_BYTE_OFFSET]));
            // Battery voltage is two bytes in hundredths of a volt. For example, 0x01 0x9F gives
            // 415, which becomes 4.15 after Round2DecimalPlaces.
            diveLog.DiveLogHeader.InternalBatteryVoltage_d100 = Round2DecimalPlaces((logData[offset + HEADER_BATTERY_VOLTAGE_1ST_BYTE_OFFSET] << 8 | logData[offset + HEADER_BATTERY_VOLTAGE_2ND_BYTE_OFFSET]) * 0.01f);
            diveLog.DiveLogHeader.BatteryGuageAvailable = logData[offset + HEADER_BATTERY_GUAGE_AVAILABLE] != 0;
            diveLog.DiveLogHeader.BatteryPercentage = logData[offset + HEADER_BATTERY_PERCENTAGE];
            diveLog.DiveLogHeader.BatteryType = logData[offset + HEADER_BATTERY_TYPE];
            diveLog.DiveLogHeader.BatterySetting = logData[offset + HEADER_BATTERY_TYPE_SETTING];
            diveLog.DiveLogHeader.BatteryWarningLevel = Convert.ToInt32((logData[offset + HEADER_BATTERY_WARNING_LEVEL_1ST_BYTE_OFFSET] << 8) | (logData[offset + HEADER_BATTERY_WARNING_LEVEL_2ND_BYTE_OFFSET]));
            diveLog.DiveLogHeader.BatteryCriticalLevel = Convert.ToInt32((logData[offset + HEADER_BATTERY_CRITICAL_LEVEL_1ST_BYTE_OFFSET] << 8) | (logData[offset + HEADER_BATTERY_CRITICAL_LEVEL_2ND_BYTE_OFFSET]));
            diveLog.DiveLogHeader.HSI_Trim_Location = logData[offset + HEADER_HSI_TRIM_LOCATION_SETTING];
            diveLog.DiveLogHeader.LogVersion = logData[offset + HEADER_LOG_VERSION];
            // Copies the log version into FinalLog. Like the software version, it is lost if a
            // final record replaces FinalLog later.
            diveLog.FinalLog.LogVersion = diveLog.DiveLogHeader.LogVersion;
            diveLog.DiveLogHeader.GasState = Convert.ToInt32((logData[offset + HEADER_GAS_STATE_1ST_BYTE_OFFSET] << 8) | (logData[offset + HEADER_GAS_STATE_2ND_BYTE_OFFSET]));
            diveLog.DiveLogHeader.TempUnitSystem = logData[offset + HEADER_CURRENT_TEMPERATURE_UNITS];
            // ErrorFlags2 and ErrorAcks2 are rebuilt from four bytes each, in the same way as in
            // opening record 2.
            diveLog.DiveLogHeader.ErrorFlags2 = new List<Boolean>();
            diveLog.DiveLogHeader.ErrorFlags2.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_2_1ST_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags2.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_2_2ND_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags2.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_2_3RD_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorFlags2.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_FLAGS_2_4TH_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks2 = new List<Boolean>();
            diveLog.DiveLogHeader.ErrorAcks2.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_ACKS_2_1ST_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks2.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_ACKS_2_2ND_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks2.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_ACKS_2_3RD_BYTE_OFFSET));
            diveLog.DiveLogHeader.ErrorAcks2.AddRange(getErrorCodes(logData, offset + HEADER_ERROR_ACKS_2_4TH_BYTE_OFFSET));
            diveLog.DiveLogHeader.AI_Mode = logData[offset + HEADER_AI_MODE];
            diveLog.DiveLogHeader.GTR_Mode = logData[offset + HEADER_GTR_MODE];
            diveLog.DiveLogHeader.AI_Unit = logData[offset + HEADER_AI_UNIT];
            diveLog.DiveLogHeader.Oem = logData[offset + HEADER_OEM];
            // DiveSampleUnitSystem becomes 2 when Mode is 7 and otherwise copies DepthUnitSystem.
            // That makes it depend on opening record 0 having been read first; for example, a Mode
            // of 3 with DepthUnitSystem 1 gives 1.
            diveLog.DiveLogHeader.DiveSampleUnitSystem = diveLog.DiveLogHeader.Mode == 7 ? 2 : diveLog.DiveLogHeader.DepthUnitSystem;
            return diveLog;
        }

        /// <summary>
        /// Reads both tanks' settings, the sample rate, time zone, daylight saving and language
        /// from opening record 5.
        /// </summary>
        DiveLog parseOpeningRecord5(byte[] logData, uint offset, DiveLog diveLog)
        {
            // Three serial bytes become six hex digits: 0x0A, 0x1B, 0x2C give "0A1B2C".
            diveLog.DiveLogHeader.AI_T1_SerialNumber =
                                        logData[offset + HEADER_AI_T1_SERIAL_NUMBER_1ST_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                                        logData[offset + HEADER_AI_T1_SERIAL_NUMBER_2ND_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                                        logData[offset + HEADER_AI_T1_SERIAL_NUMBER_3RD_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT);
            diveLog.DiveLogHeader.AI_T1_TankSize = Convert.ToInt32((logData[offset + HEADER_AI_T1_TANK_SIZE_1ST_BYTE_OFFSET] << 8) | (logData[offset + HEADER_AI_T1_TANK_SIZE_2ND_BYTE_OFFSET]));
            diveLog.DiveLogHeader.AI_T1_MaxPressure = Convert.ToInt32((logData[offset + HEADER_AI_T1_MAX_PRESSURE_1ST_BYTE_OFFSET] << 8) | (logData[offset + HEADER_AI_T1_MAX_PRESSURE_2ND_BYTE_OFFSET]));
            diveLog.DiveLogHeader.AI_T1_ReservePressure = Convert.ToInt32((logData[offset + HEADER_AI_T1_RESERVE_PRESSURE_1ST_BYTE_OFFSET] << 8) | (logData[offset + HEADER_AI_T1_RESERVE_PRESSURE_2ND_BYTE_OFFSET]));
            diveLog.DiveLogHeader.AI_T2_SerialNumber =
                                        logData[offset + HEADER_AI_T2_SERIAL_NUMBER_1ST_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                                        logData[offset + HEADER_AI_T2_SERIAL_NUMBER_2ND_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                                        logData[offset + HEADER_AI_T2_SERIAL_NUMBER_3RD_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT);
            diveLog.DiveLogHeader.AI_T2_TankSize = Convert.ToInt32((logData[offset + HEADER_AI_T2_TANK_SIZE_1ST_BYTE_OFFSET] << 8) | (logData[offset + HEADER_AI_T2_TANK_SIZE_2ND_BYTE_OFFSET]));
            diveLog.DiveLogHeader.AI_T2_MaxPressure = Convert.ToInt32((logData[offset + HEADER_AI_T2_MAX_PRESSURE_1ST_BYTE_OFFSET] << 8) | (logData[offset + HEADER_AI_T2_MAX_PRESSURE_2ND_BYTE_OFFSET]));
            diveLog.DiveLogHeader.AI_T2_ReservePressure = Convert.ToInt32((logData[offset + HEADER_AI_T2_RESERVE_PRESSURE_1ST_BYTE_OFFSET] << 8) | (logData[offset + HEADER_AI_T2_RESERVE_PRESSURE_2ND_BYTE_OFFSET]));
            // SampleRateMs is a two-byte value. GetDiveLog multiplies it by the sample count to
            // time every sample read after this record.
            diveLog.DiveLogHeader.SampleRateMs = Convert.ToInt32((logData[offset + SAMPLE_RATE_OFFSET_1ST_BYTE] << 8) | (logData[offset + SAMPLE_RATE_OFFSET_2ND_BYTE]));
            diveLog.DiveLogHeader.TimeZoneOffsetInMinutes = (int)(logData[offset + TIME_ZONE_OFFSET_BYTE_1] << 24 | logData[offset + TIME_ZONE_OFFSET_BYTE_2] << 16 | logData[offset + TIME_ZONE_OFFSET_BYTE_3] << 8 | logData[offset + TIME_ZONE_OFFSET_BYTE_4]);
            // Any byte above zero means daylight saving is on.
            diveLog.DiveLogHeader.DayLightSavings = logData[offset + DAYLIGHT_SAVINGS] > 0;
            diveLog.DiveLogHeader.Language = logData[offset + HEADER_LANGUAGE];
            return diveLog;
        }

        /// <summary>
        /// Decodes one 32-byte dive sample record. The time is computed by the caller, and every
        /// other field is read at a fixed offset from the record start.
        /// </summary>
        DiveLogSample parseDiveSample(byte[] logData, uint offset, int time)
        {
            DiveLogSample sample = new DiveLogSample();

            // The time comes from GetDiveLog. This method does not track position or rate itself.
            sample.Time = time;
            sample.DiveSampleIdentifier = 0x0;

            // Depth is two bytes in tenths: 0x01 0x2C gives 300, which becomes 30.0.
            sample.Depth = Convert.ToInt32((logData[offset + DEPTH_1ST_BYTE_OFFSET]) << 8 | (logData[offset + DEPTH_2ND_BYTE_OFFSET])) * 0.1f;
            sample.NextStopDepth = Convert.ToInt32((logData[offset + NEXTSTOPDEPTH_1ST_BYTE_OFFSET]) << 8 | (logData[offset + NEXTSTOPDEPTH_2ND_BYTE_OFFSET]));
            sample.TimeToSurface = Convert.ToInt32((logData[offset + TIMETOSURFACE_1ST_BYTE_OFFSET]) << 8 | (logData[offset + TIMETOSURFACE_2ND_BYTE_OFFSET]));
            // Average PPO2 is in hundredths: 130 becomes 1.3.
            sample.AveragePPO2 = logData[offset + AVERAGEPPO2_OFFSET] * 0.01f;
            sample.CurrentGasO2Percent = logData[offset + CURRENTGASO2PERCENT_OFFSET];
            sample.CurrentGasHePercent = logData[offset + CURRENTGASHEPERCENT_OFFSET];
            // The flag byte holds: bit 0 gas switch needed, bit 1 external PPO2, bit 2 setpoint
            // type, bit 3 circuit switch type, bit 4 circuit mode, and bits 6 and 7 the solenoid
            // count. For example, 0xD5 gives 1, 1, 1, 0, 1 for the single bits 0, 2, 4 and so on,
            // and 3 for the count.
            sample.GasSwitchNeeded = Convert.ToBoolean(logData[offset + GAS_OFFSET] & GASSWITCH_MASK);
            sample.ExternalPPO2 = (int)((logData[offset + GAS_OFFSET] >> 1) & EXTERNALPPO2_MASK);
            sample.SetPointType = (int)((logData[offset + GAS_OFFSET] >> 2) & SETPOINTTYPE_MASK);
            sample.SolenoidFiredCount = (int)((logData[offset + GAS_OFFSET] >> 6) & SOLENOIDFIREDCOUNT_MASK);
            sample.WaterTemperature = logData[offset + WATERTEMPERATURE_OFFSET];
            sample.CircuitSwitchType = Convert.ToInt32((logData[offset + GAS_OFFSET] >> 3) & CIRCUIT_MASK);
            sample.CircuitSwitchType = (int)((logData[offset + GAS_OFFSET] >> 3) & CIRCUIT_MASK);
            sample.CircuitMode = (int)((logData[offset + GAS_OFFSET] >> 4) & CIRCUIT_MASK);
            sample.Sensor1Millivolts = logData[offset + SENSOR1MILLIVOLTS_OFFSET];
            sample.Sensor2Millivolts = logData[offset + SENSOR2MILLIVOLTS_OFFSET];
            sample.Sensor3Millivolts = logData[offset + SENSOR3MILLIVOLTS_OFFSET];
            // The byte at 0x0A is stored in one of two properties depending on whether a stop is
            // pending. The property not chosen is left untouched on the new sample.
            if (sample.NextStopDepth == 0)
            {
                sample.CurrentNoDecoLimit = logData[offset + CURRENTNODECOLIMIT_OFFSET];
            }
            else
            {
                sample.NextStopTime = logData[offset + CURRENTNODECOLIMIT_OFFSET];
            }
            // Each WAI word splits into its top four bits, kept in place as battery, and its low
            // twelve bits doubled as pressure. For example, 0xA123 gives battery 0xA000 and
            // pressure 0x123 * 2 = 582.
            int wai_sensor_0_data = Convert.ToInt32((logData[offset + WAI_SENSOR_0_1ST_BYTE_OFFSET] << 8) | logData[offset + WAI_SENSOR_0_2ND_BYTE_OFFSET]);
            sample.sensor0_data = wai_sensor_0_data;
            sample.WAISensor0Battery = wai_sensor_0_data & 0xF000;
            sample.WAISensor0Pressure = (wai_sensor_0_data & 0x0FFF) * 2;
            // Gas time remaining is a single byte, stored unscaled.
            sample.WAISensorGasTimeRemaining = Convert.ToInt32(logData[offset + WAI_GAS_TIME_REMAIN_SENSOR_OFFSET]);
            int wai_sensor_1_data = Convert.ToInt32((logData[offset + WAI_SENSOR_1_1ST_BYTE_OFFSET] << 8) | logData[offset + WAI_SENSOR_1_2ND_BYTE_OFFSET]);
            sample.sensor1_data = wai_sensor_1_data;
            sample.WAISensor1Battery = wai_sensor_1_data & 0xF000;
            sample.WAISensor1Pressure = (wai_sensor_1_data & 0x0FFF) * 2;
            // The SAC value is two bytes in hundredths: 1250 becomes 12.5. The raw word is also
            // kept in sac_data.
            int sac_data = Convert.ToInt32((logData[offset + RESPIRATORY_MINUTE_VOLUME_1ST_BYTE_OFFSET] << 8) | logData[offset + RESPIRATORY_MINUTE_VOLUME_2ND_BYTE_OFFSET]);
            sample.sac_data = sac_data;
            sample.SAC = sac_data * 0.01f;
            sample.CurrentPPO2SetPoint = logData[offset + CURRENTPPO2SETPOINT_OFFSET];
            sample.CentralNervousSystemPercentage = logData[offset + CENTRALNERVOUSSYSTEMPERCENTAGE_OFFSET];
            sample.DecoCeiling = logData[offset + DECOCEILING_OFFSET];
            sample.Gf99 = logData[offset + GF99_OFFSET];
            // AtPlusFive is a two-byte big-endian value stored unscaled.
            sample.AtPlusFive = Convert.ToInt32(((logData[offset + ATPLUSFIVE_1ST_BYTE_OFFSET]) << 8) | (logData[offset + ATPLUSFIVE_2ND_BYTE_OFFSET]));
            // Sample battery voltage is two bytes in hundredths: 0x01 0x9A gives 410, which
            // becomes 4.10.
            sample.BatteryVoltage = ((logData[offset + BATTERYVOLTAGE_OFFSET_MSB] << 8) | logData[offset + BATTERYVOLTAGE_OFFSET_LSB]) / 100f;

            return sample;
        }

        /// <summary>
        /// Splits one freedive record into up to four samples of 8 bytes each and gives them
        /// consecutive times starting at startingTime.
        /// </summary>
        IEnumerable<DiveLogSample> parseFreeDiveSample(byte[] logData, uint startingOffset, int startingTime, int sampleRate, int headingTemperatureUnit)
        {
            List<DiveLogSample> samples = new List<DiveLogSample>();

            // Four 8-byte blocks fill exactly one 32-byte record.
            uint blockSize = 8;
            uint offset = startingOffset;
            // The loop runs at most four times. It stops early at the first block whose first byte
            // is not the freedive type, so a record can yield fewer samples. GetDiveLog still
            // advances by a full 32 bytes afterwards.
            for (int i = 0; i < 4; i++)
            {
                if (logData[offset] != LOG_RECORD_TYPE_FREEDIVE_SAMPLE)
                {
                    break;
                }
                DiveLogSample sample = new DiveLogSample();
                // Block i is placed i sample periods after the record's start. With startingTime
                // 40000 and a rate of 1000, the third block (i = 2) gets 42000.
                sample.Time = startingTime + (i * sampleRate);
                // Freedive depth is the two-byte value as read, with no tenths scaling.
                sample.Depth = Convert.ToInt32(logData[offset + 1u] << 8 | logData[offset + 2u]);
                // Temperature is two bytes in tenths of a degree Celsius: 250 becomes 25.0. It is
                // converted to the unit that ToTemperatureUnits derives from
                // headingTemperatureUnit cast to LengthUnits, and the cast to int then drops the
                // fraction.
                int temperature = (int)ConvertTemperature(Convert.ToInt32((logData[offset + 3u] << 8 | logData[offset + 4u])) / 10.0f, TemperatureUnits.Celsius, ToTemperatureUnits((LengthUnits)headingTemperatureUnit));
                sample.WaterTemperature = temperature;
                // Ascent rate is a signed short in tenths: 0xFF 0xEC is -20, which becomes -2.0.
                sample.AscentRate = ((short)(logData[offset + 5u] << 8 | logData[offset + 6u]) / 10f);
                // A single battery byte in tenths of a volt: 38 becomes 3.8.
                sample.BatteryVoltage = (logData[offset + 7u] / 10f);
                samples.Add(sample);
                offset += blockSize;
            }
            return samples;
        }

        /// <summary>
        /// Reads end-of-dive depth, dive time, battery, CNS, timestamp, sensor status, setpoints
        /// and gas mixes from closing record 0.
        /// </summary>
        DiveLog parseClosingRecord0(byte[] logData, uint offset, DiveLog diveLog)
        {
            // Footer DiveNumber is always set to 0 by this method. The dive number offsets defined
            // for closing record 0 are not read here.
            diveLog.DiveLogFooter.DiveNumber = 0;
            // Max depth is two bytes in tenths: 0x01 0xF4 gives 500, which becomes 50.0.
            diveLog.DiveLogFooter.MaxDiveDepth = Convert.ToInt32((logData[offset + FOOTER_MAX_DIVE_DEPTH_1ST_BYTE] << 8) | (logData[offset + FOOTER_MAX_DIVE_DEPTH_2ND_BYTE])) * 0.1f;
            // The 20-bit dive time is built from three bytes, and only the low nibble of the first
            // one is used. For example, 0xF1 0x02 0x03 gives 0x010203, which is 66051 seconds.
            diveLog.DiveLogFooter.DiveTimeInSeconds = Convert.ToInt32(logData[offset + FOOTER_DIVE_TIME_OFFSET_3RD_BYTE] & 0xff | (logData[offset + FOOTER_DIVE_TIME_OFFSET_2ND_BYTE] & 0xff) << 8 | (logData[offset + FOOTER_DIVE_TIME_OFFSET_1ST_BYTE] & 0x0f) << 16);
            diveLog.DiveLogFooter.InternalBatteryVoltage = (logData[offset + FOOTER_INTERNAL_BATTERY_VOLTAGE_OFFSET] * 0.1f);
            diveLog.DiveLogFooter.CnsPercent = Convert.ToInt32((logData[offset + FOOTER_CNS_PERCENT_OFFSET_1ST_BYTE] << 8) | (logData[offset + FOOTER_CNS_PERCENT_OFFSET_2ND_BYTE]));
            diveLog.DiveLogFooter.Timestamp = ((uint)(logData[offset + FOOTER_TIME_STAMP_OFFSET_1ST_BYTE]) << 24) | ((uint)(logData[offset + FOOTER_TIME_STAMP_OFFSET_2ND_BYTE]) << 16) | ((uint)(logData[offset + FOOTER_TIME_STAMP_OFFSET_3RD_BYTE]) << 8) | (logData[offset + FOOTER_TIME_STAMP_OFFSET_4TH_BYTE]);
            diveLog.DiveLogFooter.O2Sensor1Status = Convert.ToBoolean(logData[offset + FOOTER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_1_MASK);
            diveLog.DiveLogFooter.O2Sensor2Status = Convert.ToBoolean(logData[offset + FOOTER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_2_MASK);
            diveLog.DiveLogFooter.O2Sensor3Status = Convert.ToBoolean(logData[offset + FOOTER_O2_SENSOR_STATUS_OFFSET] & O2_SENSOR_3_MASK);
            diveLog.DiveLogFooter.LowPPO2Setpoint = logData[offset + FOOTER_LOW_PPO2_SET_POINT_OFFSET] / 100f;
            diveLog.DiveLogFooter.HighPPO2Setpoint = logData[offset + FOOTER_HIGH_PPO2_SET_POINT_OFFSET] / 100f;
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
        /// Reads the remaining helium percentages, switch settings, gradient factors, surface
        /// pressure and the four descent and ascent rates from closing record 1.
        /// </summary>
        DiveLog parseClosingRecord1(byte[] logData, uint offset, DiveLog diveLog)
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
            diveLog.DiveLogFooter.SurfacePressure = Convert.ToInt32(((logData[offset + FOOTER_SURFACE_PRESSURE_1ST_BYTE_OFFSET]) << 8) | (logData[offset + FOOTER_SURFACE_PRESSURE_2ND_BYTE_OFFSET]));
            // Each rate is cast to short so it can be negative. For example, 0xFF 0xF6 gives -10
            // mbar per minute.
            diveLog.DiveLogFooter.MaxDescentMbarPerMinute = (short)((logData[offset + FOOTER_MAX_DESCENT_RATE_BYTE_1]) << 8 | (logData[offset + FOOTER_MAX_DESCENT_RATE_BYTE_2]));
            diveLog.DiveLogFooter.AverageDescentMbarPerMinute = (short)((logData[offset + FOOTER_AVG_DESCENT_RATE_BYTE_1]) << 8 | (logData[offset + FOOTER_AVG_DESCENT_RATE_BYTE_2]));
            diveLog.DiveLogFooter.MaxAscentMbarPerMinute = (short)((logData[offset + FOOTER_MAX_ASCENT_RATE_BYTE_1]) << 8 | (logData[offset + FOOTER_MAX_ASCENT_RATE_BYTE_2]));
            diveLog.DiveLogFooter.AverageAscentMbarPerMinute = (short)((logData[offset + FOOTER_AVG_ASCENT_RATE_BYTE_1]) << 8 | (logData[offset + FOOTER_AVG_ASCENT_RATE_BYTE_2]));
            return diveLog;
        }

        /// <summary>
        /// Reads error flags and acknowledgements plus deco and PPO2 settings from closing record
        /// 2. Each list is rebuilt rather than appended to.
        /// </summary>
        DiveLog parseClosingRecord2(byte[] logData, uint offset, DiveLog diveLog)
        {
            diveLog.DiveLogFooter.ErrorFlags0 = new List<Boolean>();
            diveLog.DiveLogFooter.ErrorFlags0.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_0_1ST_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags0.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_0_2ND_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags0.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_0_3RD_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags0.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_0_4TH_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags1 = new List<Boolean>();
            diveLog.DiveLogFooter.ErrorFlags1.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_1_1ST_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags1.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_1_2ND_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags1.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_1_3RD_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags1.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_1_4TH_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks0 = new List<Boolean>();
            diveLog.DiveLogFooter.ErrorAcks0.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_0_1ST_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks0.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_0_2ND_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks0.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_0_3RD_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks0.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_0_4TH_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks1 = new List<Boolean>();
            diveLog.DiveLogFooter.ErrorAcks1.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_1_1ST_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks1.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_1_2ND_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks1.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_1_3RD_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks1.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_1_4TH_BYTE_OFFSET));

            diveLog.DiveLogFooter.DecoModel = logData[offset + FOOTER_DECO_MODEL];
            // Footer VpmbConservatism is always 0 from this method. The byte at
            // FOOTER_VPMB_CONSERVATISM is not read.
            diveLog.DiveLogFooter.VpmbConservatism = 0;
            diveLog.DiveLogFooter.SolenoidDepthCompensation = logData[offset + FOOTER_SOLENOID_DEPTH_COMPENSATION] != 0;
            // The footer PPO2 limits use the same hundredths scaling as the header ones.
            diveLog.DiveLogFooter.OcMinimumPPO2 = logData[offset + FOOTER_OCSC_MINIMUM_PPO2] / 100f;
            diveLog.DiveLogFooter.OcMaximumPPO2 = logData[offset + FOOTER_OCSC_MAXIMUM_PPO2] / 100f;
            diveLog.DiveLogFooter.OcDecoPPO2 = logData[offset + FOOTER_OCSC_DECO_PPO2] / 100f;
            diveLog.DiveLogFooter.CcMinimumPPO2 = logData[offset + FOOTER_CC_MINIMUM_PPO2] / 100f;
            diveLog.DiveLogFooter.CcMaximumPPO2 = logData[offset + FOOTER_CC_MAXIMUM_PPO2] / 100f;
            diveLog.DiveLogFooter.SensorDisplay = logData[offset + FOOTER_SENSOR_DISPLAY];
            diveLog.DiveLogFooter.DecoViolatedDisplayed = logData[offset + FOOTER_DECO_VIOLATED_MESSAGE] != 0;
            diveLog.DiveLogFooter.LastStopDepth = logData[offset + FOOTER_LAST_STOP_DEPTH];
            diveLog.DiveLogFooter.EndDiveDelay = Convert.ToInt32((logData[offset + FOOTER_END_DIVE_DELAY_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_END_DIVE_DELAY_2ND_BYTE_OFFSET]));
            diveLog.DiveLogFooter.ClockFormat = logData[offset + FOOTER_CLOCK_FORMAT];
            return diveLog;
        }

        /// <summary>
        /// Reads display settings, salinity, sensor calibration and the Co2Temp values from closing
        /// record 3, using the same bit and byte layout as opening record 3.
        /// </summary>
        DiveLog parseClosingRecord3(byte[] logData, uint offset, DiveLog diveLog)
        {
            diveLog.DiveLogFooter.TitleColor = logData[offset + FOOTER_TITLE_COLOUR];
            diveLog.DiveLogFooter.ShowOCOnlyPPO2 = logData[offset + FOOTER_SHOW_PPO2_IN_OC_MODE] != 0;
            diveLog.DiveLogFooter.Salinity = Convert.ToInt32((logData[offset + FOOTER_SALINITY_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_SALINITY_2ND_BYTE_OFFSET]));
            diveLog.DiveLogFooter.Gfs = logData[offset + FOOTER_GFS_VALUE];
            diveLog.DiveLogFooter.Sensor1Calibrated = Convert.ToBoolean(logData[offset + FOOTER_CALIBRATION_STATUS] & 1);
            diveLog.DiveLogFooter.Sensor2Calibrated = Convert.ToBoolean(logData[offset + FOOTER_CALIBRATION_STATUS] & 2);
            diveLog.DiveLogFooter.Sensor3Calibrated = Convert.ToBoolean(logData[offset + FOOTER_CALIBRATION_STATUS] & 4);
            diveLog.DiveLogFooter.Sensor1CalibrationValue = Convert.ToInt32((logData[offset + FOOTER_SENSOR_1_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_SENSOR_1_CALIBRATION_VALUE_2ND_BYTE_OFFSET]));
            diveLog.DiveLogFooter.Sensor2CalibrationValue = Convert.ToInt32((logData[offset + FOOTER_SENSOR_2_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_SENSOR_2_CALIBRATION_VALUE_2ND_BYTE_OFFSET]));
            diveLog.DiveLogFooter.Sensor3CalibrationValue = Convert.ToInt32((logData[offset + FOOTER_SENSOR_3_CALIBRATION_VALUE_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_SENSOR_3_CALIBRATION_VALUE_2ND_BYTE_OFFSET]));
            diveLog.DiveLogFooter.Sensor1ADCOffset = logData[offset + FOOTER_SENSOR_1_ADC_OFFSET];
            diveLog.DiveLogFooter.Sensor2ADCOffset = logData[offset + FOOTER_SENSOR_2_ADC_OFFSET];
            diveLog.DiveLogFooter.Sensor3ADCOffset = logData[offset + FOOTER_SENSOR_3_ADC_OFFSET];
            diveLog.DiveLogFooter.Co2TempEnabled = logData[offset + FOOTER_RMS_TEMP_ENABLED];
            diveLog.DiveLogFooter.Co2TempWarmupFlags = logData[offset + FOOTER_RMS_WARMUP_FLAGS];
            diveLog.DiveLogFooter.Co2TempReadyFlags = logData[offset + FOOTER_RMS_READY_FLAGS];
            diveLog.DiveLogFooter.Co2TempScrubberState = logData[offset + FOOTER_RMS_SCRUBBER_STATE];
            diveLog.DiveLogFooter.Co2TempCurrentRct = Convert.ToInt32((logData[offset + FOOTER_CURRENT_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_CURRENT_RCT_IN_MINUTES_2ND_BYTE_OFFSET]));
            diveLog.DiveLogFooter.Co2TempCurrentRst = Convert.ToInt32((logData[offset + FOOTER_CURRENT_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_CURRENT_RST_IN_MINUTES_2ND_BYTE_OFFSET]));
            diveLog.DiveLogFooter.Co2TempMinimumRct = Convert.ToInt32((logData[offset + FOOTER_MINIMUM_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_MINIMUM_RCT_IN_MINUTES_2ND_BYTE_OFFSET]));
            diveLog.DiveLogFooter.Co2TempMinimumRctDiveMinutes = Convert.ToInt32((logData[offset + FOOTER_DIVE_TIME_RCT_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_DIVE_TIME_RCT_IN_MINUTES_2ND_BYTE_OFFSET]));
            diveLog.DiveLogFooter.Co2TempMinimumRst = Convert.ToInt32((logData[offset + FOOTER_MINIMUM_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_MINIMUM_RST_IN_MINUTES_2ND_BYTE_OFFSET]));
            diveLog.DiveLogFooter.Co2TempMinimumRstDiveMinutes = Convert.ToInt32((logData[offset + FOOTER_DIVE_TIME_RST_IN_MINUTES_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_DIVE_TIME_RST_IN_MINUTES_2ND_BYTE_OFFSET]));
            return diveLog;
        }

        /// <summary>
        /// Reads mode, battery, log version, gas state, temperature units, the third error pair and
        /// air-integration settings from closing record 4.
        /// </summary>
        DiveLog parseClosingRecord4(byte[] logData, uint offset, DiveLog diveLog)
        {
            diveLog.DiveLogFooter.Mode = logData[offset + FOOTER_O2_DECOMPRESSION_MODE];
            diveLog.DiveLogFooter.Co2TempGender = logData[offset + FOOTER_REVO_CO2_TEMP_GENDER];
            diveLog.DiveLogFooter.Co2TempWeight = Convert.ToInt32((logData[offset + FOOTER_CO2_TEMP_WEIGHT_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_CO2_TEMP_WEIGHT_2ND_BYTE_OFFSET]));
            diveLog.DiveLogFooter.InternalBatteryVoltage_d100 = Round2DecimalPlaces((logData[offset + FOOTER_BATTERY_VOLTAGE_1ST_BYTE_OFFSET] << 8 | logData[offset + FOOTER_BATTERY_VOLTAGE_2ND_BYTE_OFFSET]) * 0.01f);
            diveLog.DiveLogFooter.BatteryGuageAvailable = logData[offset + FOOTER_BATTERY_GUAGE_AVAILABLE] != 0;
            diveLog.DiveLogFooter.BatteryPercentage = logData[offset + FOOTER_BATTERY_PERCENTAGE];
            diveLog.DiveLogFooter.BatteryType = logData[offset + FOOTER_BATTERY_TYPE];
            diveLog.DiveLogFooter.BatterySetting = logData[offset + FOOTER_BATTERY_TYPE_SETTING];
            diveLog.DiveLogFooter.BatteryWarningLevel = Convert.ToInt32((logData[offset + FOOTER_BATTERY_WARNING_LEVEL_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_BATTERY_WARNING_LEVEL_2ND_BYTE_OFFSET]));
            diveLog.DiveLogFooter.BatteryCriticalLevel = Convert.ToInt32((logData[offset + FOOTER_BATTERY_CRITICAL_LEVEL_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_BATTERY_CRITICAL_LEVEL_2ND_BYTE_OFFSET]));
            diveLog.DiveLogFooter.HSI_Trim_Location = logData[offset + FOOTER_HSI_TRIM_LOCATION_SETTING];
            // Unlike the header log version, the footer log version is not copied into FinalLog.
            diveLog.DiveLogFooter.LogVersion = logData[offset + FOOTER_LOG_VERSION];
            diveLog.DiveLogFooter.GasState = Convert.ToInt32((logData[offset + FOOTER_GAS_STATE_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_GAS_STATE_2ND_BYTE_OFFSET]));
            diveLog.DiveLogFooter.TempUnitSystem = logData[offset + FOOTER_CURRENT_TEMPERATURE_UNITS];
            diveLog.DiveLogFooter.ErrorFlags2 = new List<Boolean>();
            diveLog.DiveLogFooter.ErrorFlags2.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_2_1ST_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags2.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_2_2ND_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags2.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_2_3RD_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorFlags2.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_FLAGS_2_4TH_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks2 = new List<Boolean>();
            diveLog.DiveLogFooter.ErrorAcks2.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_2_1ST_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks2.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_2_2ND_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks2.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_2_3RD_BYTE_OFFSET));
            diveLog.DiveLogFooter.ErrorAcks2.AddRange(getErrorCodes(logData, offset + FOOTER_ERROR_ACKS_2_4TH_BYTE_OFFSET));
            diveLog.DiveLogFooter.AI_Mode = logData[offset + FOOTER_AI_MODE];
            diveLog.DiveLogFooter.GTR_Mode = logData[offset + FOOTER_GTR_MODE];
            diveLog.DiveLogFooter.AI_Unit = logData[offset + FOOTER_AI_UNIT];
            // Oem is read from byte 0x1F of closing record 4, the offset named FOOTER_UNUSED.
            diveLog.DiveLogFooter.Oem = logData[offset + FOOTER_UNUSED];
            return diveLog;
        }

        /// <summary>
        /// Reads both tanks' settings and the language byte from closing record 5.
        /// </summary>
        DiveLog parseClosingRecord5(byte[] logData, uint offset, DiveLog diveLog)
        {
            diveLog.DiveLogFooter.AI_T1_SerialNumber
                = logData[offset + FOOTER_AI_T1_SERIAL_NUMBER_1ST_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                logData[offset + FOOTER_AI_T1_SERIAL_NUMBER_2ND_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                logData[offset + FOOTER_AI_T1_SERIAL_NUMBER_3RD_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT);
            diveLog.DiveLogFooter.AI_T1_TankSize = Convert.ToInt32((logData[offset + FOOTER_AI_T1_TANK_SIZE_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_AI_T1_TANK_SIZE_2ND_BYTE_OFFSET]));
            diveLog.DiveLogFooter.AI_T1_MaxPressure = Convert.ToInt32((logData[offset + FOOTER_AI_T1_MAX_PRESSURE_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_AI_T1_MAX_PRESSURE_2ND_BYTE_OFFSET]));
            diveLog.DiveLogFooter.AI_T1_ReservePressure = Convert.ToInt32((logData[offset + FOOTER_AI_T1_RESERVE_PRESSURE_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_AI_T1_RESERVE_PRESSURE_2ND_BYTE_OFFSET]));
            diveLog.DiveLogFooter.AI_T2_SerialNumber =
                logData[offset + FOOTER_AI_T2_SERIAL_NUMBER_1ST_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                logData[offset + FOOTER_AI_T2_SERIAL_NUMBER_2ND_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT) +
                logData[offset + FOOTER_AI_T2_SERIAL_NUMBER_3RD_BYTE_OFFSET].ToString(HEXADECIMAL_FORMAT);
            diveLog.DiveLogFooter.AI_T2_TankSize = Convert.ToInt32((logData[offset + FOOTER_AI_T2_TANK_SIZE_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_AI_T2_TANK_SIZE_2ND_BYTE_OFFSET]));
            diveLog.DiveLogFooter.AI_T2_MaxPressure = Convert.ToInt32((logData[offset + FOOTER_AI_T2_MAX_PRESSURE_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_AI_T2_MAX_PRESSURE_2ND_BYTE_OFFSET]));
            diveLog.DiveLogFooter.AI_T2_ReservePressure = Convert.ToInt32((logData[offset + FOOTER_AI_T2_RESERVE_PRESSURE_1ST_BYTE_OFFSET] << 8) | (logData[offset + FOOTER_AI_T2_RESERVE_PRESSURE_2ND_BYTE_OFFSET]));
            // Language comes from byte 0x1F of closing record 5, through the same FOOTER_UNUSED
            // offset that parseClosingRecord4 uses for Oem.
            diveLog.DiveLogFooter.Language = logData[offset + FOOTER_UNUSED];
            return diveLog;
        }

        /// <summary>
        /// Decodes the final record that begins at the 0xFF 0xFD marker, then swaps it in for the
        /// whole FinalLog.
        /// </summary>
        DiveLog parseFinalLog(byte[] logData, uint offset, DiveLog diveLog)
        {
            // A new FinalLog object is built, so the SoftwareVersion and LogVersion copied in by
            // opening records 0 and 4, and the initial Product of -1, are all replaced.
            FinalLog finalLog = new FinalLog();

            // GetFinalLogSerialNumber receives the record start, not a field offset, and reads the
            // serial bytes itself.
            finalLog.ComputerSerialNum = GetFinalLogSerialNumber(logData, offset);

            // Three bytes combined high byte first: 0x01 0x00 0x20 gives 65568.
            finalLog.NextEEPROMAddress = Convert.ToUInt32((uint)(logData[offset + FINAL_LOG_NEXT_EEPROM_ADDRESS_1] << 16) | (uint)(logData[offset + FINAL_LOG_NEXT_EEPROM_ADDRESS_2] << 8) | (logData[offset + FINAL_LOG_NEXT_EEPROM_ADDRESS_3]));
            finalLog.LogChecksum = logData[offset + FINAL_LOG_CHECKSUM];
            finalLog.SoftwareVersion = logData[offset + FINAL_LOG_SOFTWARE_VERSION];
            finalLog.ComputerModel = logData[offset + FINAL_LOG_COMPUTER_MODEL];
            finalLog.LogVersion = logData[offset + FINAL_LOG_LOG_VERSION];
            finalLog.Product = logData[offset + FINAL_LOG_PRODUCT];
            // The two feature bytes are combined big-endian into a value from 0 to 65535.
            finalLog.Features = Convert.ToInt32((uint)((logData[offset + FINAL_LOG_FEATURES_1] << 8) | (logData[offset + FINAL_LOG_FEATURES_2])));

            diveLog.FinalLog = finalLog;
            return diveLog;
        }

        /// <summary>
        /// Keeps a record that has no decoder as a DiveLogSample holding only its raw bytes.
        /// GetDiveLog relies on RawBytes being non-null to leave such entries out of sample timing.
        /// </summary>
        DiveLogSample parseUnknownRecord(byte[] logData, uint offset, uint recordSize)
        {
            DiveLogSample sample = new DiveLogSample();
            sample.RawBytes = new byte[recordSize];
            // Copies recordSize bytes starting at offset. If fewer than that remain in logData,
            // Array.Copy throws ArgumentException.
            Array.Copy(logData, offset, sample.RawBytes, 0, recordSize);
            return sample;
        }
    }
}
