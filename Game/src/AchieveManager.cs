/// <summary>
/// Holds the named achievement rows that callers pass to GameManager.PlusAchieveData.
/// </summary>
public static class AchieveManager
{
    /// <summary>
    /// SkillUp counts skills learned in SkillStudyPop; it sits beside 21, the rebirth traits
    /// learned in RevivePropertyStudyPop.
    /// </summary>
    public enum AchieveType
    {
        SkillUp = 20,
    }
}
