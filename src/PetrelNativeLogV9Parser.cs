namespace DiveLogParser
{
    // Log version 9 shares the V10 layout; V10 adds the sample rate, time zone and ascent rates
    public class PetrelNativeLogV9Parser : PetrelNativeLogV10Parser
    {
    }
}
