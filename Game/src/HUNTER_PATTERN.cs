/// <summary>
/// Pattern indices a hunter holds in patternIdx while busy; HunterCtrl sets 22 on deport, 23 on
/// rebirth (ReviveStudy) and 24 on training.
/// </summary>
public enum HUNTER_PATTERN
{
    OUT = 22,
    REPEAT = 23,
    TRAIN = 24,
}
