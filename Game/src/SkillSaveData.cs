/*
 * SkillData stores index, skill index, cool time and level as obscured values.
 */
using CodeStage.AntiCheat.ObscuredTypes;

[System.Serializable]
public class SkillData
{
    public ObscuredInt index { get; set; }
    public ObscuredInt skillIndex { get; set; }
    public ObscuredFloat coolTime { get; set; }
    public ObscuredInt level { get; set; }
}
