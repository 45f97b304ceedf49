using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The skill label over a hunter (berserk, warcry, lucky, ...): one per ment index in the hunter's
/// mSkillMent. Show pops it up over a field hunter and RaidShow over a raid hunter for ShowTime
/// seconds, a repeat restarting the time; while shown, the hunter stacks it with its other active
/// labels (SkillMent and SkillMentEnd), which move it through trs.
/// </summary>
public class SkillMentCtrl : MonoBehaviour
{
    public HunterCtrl mHunterCtrl;
    public RaidHunterCtrl mRaidHunterCtrl;
    private const float ShowTime = 1.5f;

    private Coroutine routine;
    private Action endAction;

    public Transform trs
    {
        get { return transform; }
    }

    public void Show()
    {
        int index = Array.IndexOf(mHunterCtrl.mSkillMent, this);
        if (endAction == null)
        {
            gameObject.SetActive(true);
            mHunterCtrl.SkillMent(index);
            endAction = () => mHunterCtrl.SkillMentEnd(index);
        }
        StartHide();
    }

    public void RaidShow()
    {
        int index = Array.IndexOf(mRaidHunterCtrl.mSkillMent, this);
        if (endAction == null)
        {
            gameObject.SetActive(true);
            mRaidHunterCtrl.SkillMent(index);
            endAction = () => mRaidHunterCtrl.SkillMentEnd(index);
        }
        StartHide();
    }

    private void StartHide()
    {
        if (routine != null)
        {
            StopCoroutine(routine);
        }
        routine = StartCoroutine(HideAction());
    }

    private IEnumerator HideAction()
    {
        yield return new WaitForSeconds(ShowTime);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Hiding ends the label, also when its hunter is hidden first: the hunter drops it from the
    /// stack.
    /// </summary>
    private void OnDisable()
    {
        routine = null;
        if (endAction != null)
        {
            Action end = endAction;
            endAction = null;
            end();
        }
    }
}
