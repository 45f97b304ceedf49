/// <summary>
/// Indices shared by the hunter detail popup: its tabs, the extra inventory slots after the seven
/// gear slots, the rebirth traits as rows of the revive property table, and the two skill slots.
/// </summary>
public static class ENUM
{
    /// <summary>
    /// Tab order of HunterDetailPop; TabAction(0..2) opens them in this order.
    /// </summary>
    public enum HUNTER_DETAIL_TAB
    {
        STATUS = 0,
        SKILL = 1,
        COSTUME = 2,
    }

    /// <summary>
    /// Default slot art after the seven gear slots 0..6 (weapon, neck, ring, helmet, armor, glove,
    /// boots); ShopRandPop also shows slot 7 for a costume.
    /// </summary>
    public enum HUNTER_INVENTORY_INDEX
    {
        COSTUME = 7,
        FAIRY = 8,
    }

    /// <summary>
    /// Rows of the revive property table. StatusData reads quicken at 0 and stone skin at 3, and
    /// the hunters read curse at 2.
    /// </summary>
    public enum HUNTER_REVIVE
    {
        QUICKEN = 0,
        DOUBLEATTACK = 1,
        CURSE = 2,
        STONESKIN = 3,
    }

    /// <summary>
    /// Keys of a hunter's skill dictionary: "0" is the attack skill (job * 2), "1" the defence
    /// skill (job * 2 + 1).
    /// </summary>
    public enum HUNTER_SKILL_LEVEL
    {
        FIRST = 0,
        END = 1,
    }
}
