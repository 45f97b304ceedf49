/// <summary>
/// Damage types that DamageCtrl tints. A hit carries the index of the skill that dealt it (0 for a
/// normal attack), and the four skill hits are coloured: the burn of fire gear, thunderbolt, the
/// multishot arrows and holy light.
/// </summary>
public enum ElementType
{
    DARK = 2,
    GRASS = 4,
    WATER = 6,
    FIRE = 11,
}
