namespace ShearwaterUtils
{
    public class SettingDefinitions
    {
        // Values of the unit system byte of the opening record (1 is imperial); Feet_Fsw is the sample unit system of helmet dives
        public enum LengthUnits
        {
            Metres = 0,
            Feet_Fsw = 2
        }

        // Numbered as PredatorStyleLogParser numbers its TempUnitSystem
        public enum TemperatureUnits
        {
            Celsius = 2,
            DegreesCelsius = Celsius,
            Fahrenheit = 3
        }

        public static TemperatureUnits ToTemperatureUnits(LengthUnits lengthUnits)
        {
            return lengthUnits == LengthUnits.Metres ? TemperatureUnits.Celsius : TemperatureUnits.Fahrenheit;
        }
    }
}
