/// <summary>
/// Achievement rows named by their number, like the MISSION_ constants: 11 counts completed
/// requests and 28 town hall upgrades.
/// </summary>
public enum ConstantAchieve
{
    Normal11 = 11,
    Normal28 = 28,
}
