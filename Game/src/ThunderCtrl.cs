using UnityEngine;
using System.Collections;

/// <summary>
/// A thunderbolt on one monster, taken from the pool and parented to it. The bolt strikes count
/// times, StrikeDelay apart, each strike dealing damage as a thunderbolt hit, and stops early once
/// the monster is gone from mEvilData. Then it goes back to its pool.
/// </summary>
public class ThunderCtrl : MonoBehaviour
{
    private const float StrikeDelay = 0.2f;

    /// <summary>
    /// Field hunter's bolt; type is the hit type (plain or critical) of the hunter's damage roll.
    /// </summary>
    public void Action(int count, EvilCtrl evil, string hunterIndex, int damage, int type)
    {
        Init();
        StartCoroutine(ActionRoutine(count, evil.mStringIndex, () =>
            evil.Damaged(hunterIndex, damage, type, true, AdminSkillData.THUNDERBOLT_SKILL), ConstantData.THUNDER_OBJ_NAME));
    }

    /// <summary>
    /// Raid hunter's bolt; listIndex and hunter identify the raid hunter the hit is credited to.
    /// </summary>
    public void Action(int count, RaidEvilCtrl evil, RaidHunterCtrl hunter, string hunterIndex, int listIndex, int damage, int type)
    {
        Init();
        StartCoroutine(ActionRoutine(count, evil.mStringIndex, () =>
            evil.Damaged(hunterIndex, listIndex, damage, type, true, AdminSkillData.THUNDERBOLT_SKILL, hunter), ConstantData.THUNDER_RAID_OBJ_NAME));
    }

    private void Init()
    {
        // Pooled objects keep the offset of their last use, so the bolt is put back over the
        // monster it is now parented to.
        gameObject.transform.localPosition = new Vector3(0f, 0f, -10f);
        gameObject.SetActive(true);
    }

    private IEnumerator ActionRoutine(int count, string evilIndex, System.Action strike, string poolName)
    {
        for (int i = 0; i < count && GameManager.getInstance().mEvilData.data.ContainsKey(evilIndex); i++)
        {
            strike();
            yield return new WaitForSeconds(StrikeDelay);
        }
        PoolingSystem.Instance.DestroyList(gameObject, poolName);
    }
}
