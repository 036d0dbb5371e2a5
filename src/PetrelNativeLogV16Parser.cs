namespace DiveLogParser
{
    // Log version 16 shares the V17 layout; V17 adds the Avelo and GNSS records
    public class PetrelNativeLogV16Parser : PetrelNativeLogV17Parser
    {
    }
}
