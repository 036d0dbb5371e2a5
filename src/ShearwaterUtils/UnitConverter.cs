/*
 * Converts temperatures between the SettingDefinitions units and rounds floats to two decimal
 * places.
 */
using System;

namespace ShearwaterUtils
{
    public class UnitConverter
    {
        public static float ConvertTemperature(float value, SettingDefinitions.TemperatureUnits from, SettingDefinitions.TemperatureUnits to)
        {
            if (from == to)
            {
                return value;
            }
            // Any other pair of differing units is converted to Celsius: 68 becomes (68 - 32) * 5
            // / 9 = 20.
            return to == SettingDefinitions.TemperatureUnits.Fahrenheit ? value * 9f / 5f + 32f : (value - 32f) * 5f / 9f;
        }

        public static float Round2DecimalPlaces(float value)
        {
            return (float)Math.Round(value, 2);
        }
    }
}
