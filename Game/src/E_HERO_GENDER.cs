/// <summary>
/// The chief chosen in NpcSelectPop and kept in UserData.heroType: 0 for the man, 1 for the
/// woman. A plain int, so it compares directly with the obscured heroType.
/// </summary>
public class E_HERO_GENDER
{
    public static readonly int MEN = 0;
}
