/// <summary>
/// A hunter's rank in one stat, as HunterManager rolls it: 0 plain, 1 gold, 2 diamond. Plain ints,
/// so they compare directly with the obscured rank fields.
/// </summary>
public class HUNTER_RANKING_TYPE
{
    public static readonly int GOLD = 1;
    public static readonly int DIA = 2;
}
