/// <summary>
/// Names for the rows and columns of StatusData.GearProperty, the per-hunter sums of the gear
/// options: the row is the gear property index (as the STATUS_ constants of ConstantData number
/// them), column 0 the plus total and column 1 the minus total.
/// </summary>
public static class StatGearData
{
    public enum PropertyID
    {
        NumberOfMultipleAttacks = 15,
        NumOfCanHeal = 16,
        AdditionalChanOfSkill0 = 26,
        AdditionalValueOfSkill0 = 27,
        CoolTimeSkill0 = 30,
        DamageBurnProbability = 36,
    }

    public enum PropertyIndex
    {
        STATUS_GEAR_PROPERTY_VALUE = 0,
    }
}
