/// <summary>
/// Hunter jobs as stored in HunterData.job, and rebirth traits as rows of the revive property
/// table.
/// </summary>
public static class StatUnitData
{
    /// <summary>
    /// Jobs 0 and 1 fight in melee (sword, hammer), 2 shoots arrows and 3 casts magic.
    /// </summary>
    public enum eUnit
    {
        SOLDIER_CLASS = 0,
        PRIEST_CLASS = 1,
        WIZARD_CLASS = 3,
    }

    public enum eReivive
    {
        DOUBLE_ATTACK = 1,
        CURSE = 2,
    }
}
