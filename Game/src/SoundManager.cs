/*
 * Plays sound effects from a fixed set of clips, chosen by integer sound-type constants, through
 * three paths: an AudioSource supplied by the caller, the shared UISource, or a pooled one-shot
 * object placed at a world position. Every path first checks the EDATA_EFM_YN_DATA preference and
 * plays nothing when it is true. Other code reaches the component through getInstance, which finds
 * the scene instance and caches it.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class SoundManager : MonoBehaviour
{
    /// <summary>
    /// Parent object under which the positional PlayClip creates its pooled one-shot sound objects.
    /// </summary>
    public GameObject mParent;
    /// <summary>
    /// Shared source for PlayUIClip. Each call stops this source and replaces its clip, so only one
    /// UI sound plays at a time.
    /// </summary>
    public AudioSource UISource;
    public AudioClip Main;
    public AudioClip Boss;
    public AudioClip Raid;
    public AudioClip swordAttak;
    public AudioClip maceAttack;
    public AudioClip arrowAttak;
    public AudioClip magicAttak;
    public AudioClip thunderAttak;
    public AudioClip holylightAttack;
    public AudioClip evilAttak;
    public AudioClip evilDie;
    public AudioClip build;
    public AudioClip levelUp;
    public AudioClip uiClick;
    public AudioClip uiPress;
    public AudioClip uiPage;
    public AudioClip elementalTouch;
    public AudioClip missionComp;
    public AudioClip achieveComp;
    public AudioClip coin;
    public AudioClip rooting;
    public AudioClip bossStart;
    public AudioClip upgradeStart;
    public AudioClip upgradeSuccess;
    public AudioClip createStart;
    public AudioClip raidOpen;
    /// <summary>
    /// Instance cached by getInstance.
    /// </summary>
    static SoundManager mInstance;

    /// <summary>
    /// Searches the scene only when the cache is empty or points to a destroyed object, because
    /// Unity's bool check on an Object is false in both cases. Returns null if no SoundManager
    /// exists in the scene.
    /// </summary>
    static public SoundManager getInstance()
    {
        if (!mInstance)
        {
            mInstance = (SoundManager)FindObjectOfType(typeof(SoundManager));
        }
        return mInstance;
    }

    /// <summary>
    /// Stops the given source, then sets its clip and volume for one of five types and plays it. A
    /// type outside these five leaves the clip and volume as they were, so the source replays its
    /// last clip. Sounds sent to the same source cut each other off.
    /// </summary>
    public void PlayClip(AudioSource audioSource, int soundType)
    {
        // Every method repeats this check, so the preference is read on each call and a change
        // takes effect with the next sound.
        if (PrefUtility.getPrefBool(PrefData.EDATA_EFM_YN_DATA) == false)
        {
            if (audioSource.isPlaying)
            {
                audioSource.Stop();
            }

            if (soundType == ConstantData.UI_PAGE_SOUND)
            {
                audioSource.volume = 0.5f;
                audioSource.clip = uiPage;
            }
            else if (soundType == ConstantData.MISSION_COMP_SOUND)
            {
                audioSource.volume = 1.0f;
                audioSource.clip = missionComp;
            }
            else if (soundType == ConstantData.ACHIEVE_COMP_SOUND)
            {
                audioSource.volume = 1.0f;
                audioSource.clip = achieveComp;
            }
            else if (soundType == ConstantData.BOSS_START_SOUND)
            {
                audioSource.volume = 1.0f;
                audioSource.clip = bossStart;
            }
            else if (soundType == ConstantData.RAID_OPEN_SOUND)
            {
                audioSource.volume = 0.5f;
                audioSource.clip = raidOpen;
            }

            audioSource.Play();
        }
    }

    /// <summary>
    /// Applies the same stop, select and play pattern to UISource for eight UI types, at a volume
    /// of 0.5 or 0.8. An unknown type replays whatever clip UISource last held.
    /// </summary>
    public void PlayUIClip(int soundType)
    {
        if (PrefUtility.getPrefBool(PrefData.EDATA_EFM_YN_DATA) == false)
        {
            if (UISource.isPlaying)
            {
                UISource.Stop();
            }

            if (soundType == ConstantData.UI_CLICK_SOUND)
            {
                UISource.volume = 0.5f;
                UISource.clip = uiClick;
            }
            else if (soundType == ConstantData.UI_PRESS_SOUND)
            {
                UISource.volume = 0.5f;
                UISource.clip = uiPress;
            }
            else if (soundType == ConstantData.UI_PAGE_SOUND)
            {
                UISource.volume = 0.5f;
                UISource.clip = uiPage;
            }
            else if (soundType == ConstantData.ELEMENTAL_TOUCH_SOUND)
            {
                UISource.volume = 0.8f;
                UISource.clip = elementalTouch;
            }
            else if (soundType == ConstantData.ROOTING_SOUND)
            {
                UISource.volume = 0.8f;
                UISource.clip = rooting;
            }
            else if (soundType == ConstantData.UPGRADE_START_SOUND)
            {
                UISource.volume = 0.8f;
                UISource.clip = upgradeStart;
            }
            else if (soundType == ConstantData.UPGRADE_SUCCESS_SOUND)
            {
                UISource.volume = 0.8f;
                UISource.clip = upgradeSuccess;
            }
            else if (soundType == ConstantData.CREATE_START_SOUND)
            {
                UISource.volume = 0.8f;
                UISource.clip = createStart;
            }

            UISource.Play();
        }
    }

    /// <summary>
    /// For each matching type, takes a fresh one-shot object from the pool under mParent and plays
    /// its clip at pos, so overlapping effects do not cut each other off. Sword, mace, elemental
    /// touch and rooting play at 0.8 and the rest at 1.0; a type that matches no branch plays
    /// nothing.
    /// </summary>
    public void PlayClip(int soundType, Vector3 pos)
    {
        if (PrefUtility.getPrefBool(PrefData.EDATA_EFM_YN_DATA) == false)
        {
            if (soundType == ConstantData.SWORD_SOUND)
            {
                GameObject apsCtrl = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ONE_SHOT_SOUND, 1, mParent);
                apsCtrl.GetComponent<SoundCtrl>().Play(swordAttak, 0.8f, pos);
            }
            else if (soundType == ConstantData.MACE_SOUND)
            {
                GameObject apsCtrl = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ONE_SHOT_SOUND, 1, mParent);
                apsCtrl.GetComponent<SoundCtrl>().Play(maceAttack, 0.8f, pos);
            }
            else if (soundType == ConstantData.ARROW_SOUND)
            {
                GameObject apsCtrl = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ONE_SHOT_SOUND, 1, mParent);
                apsCtrl.GetComponent<SoundCtrl>().Play(arrowAttak, 1.0f, pos);
            }
            else if (soundType == ConstantData.MAGIC_SOUND)
            {
                GameObject apsCtrl = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ONE_SHOT_SOUND, 1, mParent);
                apsCtrl.GetComponent<SoundCtrl>().Play(magicAttak, 1.0f, pos);
            }
            else if (soundType == ConstantData.THUNDER_SOUND)
            {
                GameObject apsCtrl = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ONE_SHOT_SOUND, 1, mParent);
                apsCtrl.GetComponent<SoundCtrl>().Play(thunderAttak, 1.0f, pos);
            }
            else if (soundType == ConstantData.EVIL_ATTACK_SOUND)
            {
                GameObject apsCtrl = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ONE_SHOT_SOUND, 1, mParent);
                apsCtrl.GetComponent<SoundCtrl>().Play(evilAttak, 1.0f, pos);
            }
            else if (soundType == ConstantData.EVIL_DIE_SOUND)
            {
                GameObject apsCtrl = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ONE_SHOT_SOUND, 1, mParent);
                apsCtrl.GetComponent<SoundCtrl>().Play(evilDie, 1.0f, pos);
            }
            else if (soundType == ConstantData.BUILD_SOUND)
            {
                GameObject apsCtrl = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ONE_SHOT_SOUND, 1, mParent);
                apsCtrl.GetComponent<SoundCtrl>().Play(build, 1.0f, pos);
            }
            else if (soundType == ConstantData.LEVELUP_SOUND)
            {
                GameObject apsCtrl = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ONE_SHOT_SOUND, 1, mParent);
                apsCtrl.GetComponent<SoundCtrl>().Play(levelUp, 1.0f, pos);
            }
            else if (soundType == ConstantData.UI_CLICK_SOUND)
            {
                GameObject apsCtrl = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ONE_SHOT_SOUND, 1, mParent);
                apsCtrl.GetComponent<SoundCtrl>().Play(uiClick, 1.0f, pos);
            }
            else if (soundType == ConstantData.UI_PRESS_SOUND)
            {
                GameObject apsCtrl = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ONE_SHOT_SOUND, 1, mParent);
                apsCtrl.GetComponent<SoundCtrl>().Play(uiPress, 1.0f, pos);
            }
            else if (soundType == ConstantData.UI_PAGE_SOUND)
            {
                GameObject apsCtrl = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ONE_SHOT_SOUND, 1, mParent);
                apsCtrl.GetComponent<SoundCtrl>().Play(uiPage, 1.0f, pos);
            }
            else if (soundType == ConstantData.HOLYLIGHT_SOUND)
            {
                GameObject apsCtrl = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ONE_SHOT_SOUND, 1, mParent);
                apsCtrl.GetComponent<SoundCtrl>().Play(holylightAttack, 1.0f, pos);
            }
            else if (soundType == ConstantData.ELEMENTAL_TOUCH_SOUND)
            {
                GameObject apsCtrl = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ONE_SHOT_SOUND, 1, mParent);
                apsCtrl.GetComponent<SoundCtrl>().Play(elementalTouch, 0.8f, pos);
            }
            else if (soundType == ConstantData.ROOTING_SOUND)
            {
                GameObject apsCtrl = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ONE_SHOT_SOUND, 1, mParent);
                apsCtrl.GetComponent<SoundCtrl>().Play(rooting, 0.8f, pos);
            }
            else if (soundType == ConstantData.COIN_SOUND)
            {
                GameObject apsCtrl = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ONE_SHOT_SOUND, 1, mParent);
                apsCtrl.GetComponent<SoundCtrl>().Play(coin, 1.0f, pos);
            }
        }
    }
}
