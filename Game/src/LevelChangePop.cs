/*
 * Lets the player pick one of five difficulty levels and apply it to the running game. PopupShow
 * refuses to open while timeData.levelChangeSecond is not -1. Otherwise Init marks which levels
 * are unlocked and describes the current one. Tapping a level only moves selectLevel and
 * recomputes changePoss through DescAction. ChangeAction opens the separate check popup only when
 * changePoss is true. ChangeStart commits selectLevel to the user data, notifies monsters and
 * hunters, ends boss mode and sets levelChangeSecond to 0, so the popup stays locked until that
 * value is -1 again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelChangePop : MonoBehaviour
{
    /// <summary>
    /// Selection highlights, one per level index; after Init or StageLevelChange exactly the one
    /// for the chosen level is active.
    /// </summary>
    public GameObject[] buttonSelect;
    /// <summary>
    /// Level button images, tinted white when that level is unlocked and grey (92,92,92) when it is
    /// not.
    /// </summary>
    public Image[] buttonImage;

    public Image changeButton;

    public Text descTite;
    public Text descText;
    public Text changeButtonText;

    /// <summary>
    /// Unlock flag per level 0-4, rebuilt by Init; level 0 is always unlocked, and levels 1-4 copy
    /// mUserData.mMaxStageLevel at the same index.
    /// </summary>
    private bool[] levelChangePoss;
    /// <summary>
    /// Result of the last DescAction call; ChangeAction only proceeds when it is true.
    /// </summary>
    private bool changePoss;
    /// <summary>
    /// Level currently highlighted in the popup; it becomes mStageLevel only in ChangeStart.
    /// </summary>
    int selectLevel;
    bool check = false;

    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        gameObject.SetActive(false);
    }

    public void PopupShow()
    {
        // A value other than -1 means a change is still blocked, since ChangeStart sets it to 0,
        // so only a toast is shown and the popup stays hidden.
        if (GameManager.getInstance().mUserData.timeData.levelChangeSecond != -1)
        {
            GameManager.getInstance().mToastMsg.Show("<color=#EB5050>지금은 난이도를 변경할 수 없습니다.</color>", 2f);
        }
        else
        {
            gameObject.SetActive(true);
            if (!check)
            {
                check = true;
            }
            // Init runs on every show, so the unlock state and highlight reflect the latest user
            // data rather than the last visit.
            Init();
        }
    }

    void Init()
    {
        // Fixed at five entries, so the loop below and DescAction assume levels 0-4, indexed by
        // button position.
        levelChangePoss = new bool[5] { false, false, false, false, false };
        // The selection starts on the level already in play, not on whatever was tapped during an
        // earlier visit.
        selectLevel = (int)GameManager.getInstance().mUserData.mStageLevel;

        for (int i = 0; i < buttonSelect.Length; i++)
        {
            buttonSelect[i].SetActive(false);
        }

        for (int i = 0; i < buttonImage.Length; i++)
        {
            // Level 0 needs no unlock; each of levels 1-4 is lit and enabled only when
            // mMaxStageLevel holds true at that index, e.g. mMaxStageLevel[3] false greys button 3
            // and sets levelChangePoss[3] false.
            if (i == 0)
            {
                buttonImage[i].color = new Color32(255,255,255,255);
                levelChangePoss[i] = true;
            }
            else if (i == 1)
            {
                if (GameManager.getInstance().mUserData.mMaxStageLevel[i])
                {
                    buttonImage[i].color = new Color32(255, 255, 255, 255);
                    levelChangePoss[i] = true;
                }
                else
                {
                    buttonImage[i].color = new Color32(92, 92, 92, 255);
                    levelChangePoss[i] = false;
                }
            }
            else if (i == 2)
            {
                if (GameManager.getInstance().mUserData.mMaxStageLevel[i])
                {
                    buttonImage[i].color = new Color32(255, 255, 255, 255);
                    levelChangePoss[i] = true;
                }
                else
                {
                    buttonImage[i].color = new Color32(92, 92, 92, 255);
                    levelChangePoss[i] = false;
                }
            }
            else if (i == 3)
            {
                if (GameManager.getInstance().mUserData.mMaxStageLevel[i])
                {
                    buttonImage[i].color = new Color32(255, 255, 255, 255);
                    levelChangePoss[i] = true;
                }
                else
                {
                    buttonImage[i].color = new Color32(92, 92, 92, 255);
                    levelChangePoss[i] = false;
                }
            }
            else if (i == 4)
            {
                if (GameManager.getInstance().mUserData.mMaxStageLevel[i])
                {
                    buttonImage[i].color = new Color32(255, 255, 255, 255);
                    levelChangePoss[i] = true;
                }
                else
                {
                    buttonImage[i].color = new Color32(92, 92, 92, 255);
                    levelChangePoss[i] = false;
                }
            }
        }
        
        // Highlight and description start from mStageLevel, matching selectLevel, which was just
        // reset to it.
        buttonSelect[(int)GameManager.getInstance().mUserData.mStageLevel].SetActive(true);
        
        DescAction((int)GameManager.getInstance().mUserData.mStageLevel);
    }

    /// <summary>
    /// Fills the title and description for a level and sets changePoss, which gates ChangeAction.
    /// Level 0 always allows the change. For level n in 1-4 it reads the n-th revive counter and
    /// the threshold in mAdminOrganizeData at 10 + n; e.g. level 2 uses mRevive2Cnt and entry 12,
    /// and the text says hunters who revived twice must reach that threshold to switch to the hard
    /// level.
    /// </summary>
    void DescAction(int level)
    {
        int descIndex = 0;
        string reviveCountText = string.Empty;
        int reviveCount = 0;
        string levelText = string.Empty;
        if (level == 0)
        {
            descTite.text = "-------";
            descText.text = "기본 난이도입니다.";
            changePoss = true;
        }
        else
        {
            if (level == 1)
            {
                descIndex = 11;
                reviveCountText = "한번";
                reviveCount = (int)GameManager.getInstance().mUserData.mRevive1Cnt;
                levelText = "보통";
            }
            else if (level == 2)
            {
                descIndex = 12;
                reviveCountText = "두번";
                reviveCount = (int)GameManager.getInstance().mUserData.mRevive2Cnt;
                levelText = "어려움";
            }
            else if (level == 3)
            {
                descIndex = 13;
                reviveCountText = "세번";
                reviveCount = (int)GameManager.getInstance().mUserData.mRevive3Cnt;
                levelText = "고수";
            }
            else if (level == 4)
            {
                descIndex = 14;
                reviveCountText = "네번";
                reviveCount = (int)GameManager.getInstance().mUserData.mRevive4Cnt;
                levelText = "달인";
            }

            // Availability comes from the unlock flags built in Init, not from comparing
            // reviveCount with the threshold here; both numbers are only displayed. When locked,
            // the count is coloured and the button gets the second green-button sprite.
            if (levelChangePoss[level])
            {
                descTite.text = reviveCountText + "이상 환생한 헌터 수 : "+reviveCount+" / " + DataManager.getInstance().mAdminOrganizeData[descIndex].value;
                changePoss = true;
                changeButton.sprite = ImageManager.getInstance().mGreenButton[0];
            }
            else
            {
                descTite.text = reviveCountText + "이상 환생한 헌터 수 : <color=#ff785c>"+reviveCount+"</color> / " + DataManager.getInstance().mAdminOrganizeData[descIndex].value;
                changePoss = false;
                changeButton.sprite = ImageManager.getInstance().mGreenButton[1];
            }

             descText.text = reviveCountText + "이상 환생한 헌터가 " + DataManager.getInstance().mAdminOrganizeData[descIndex].value + "명 이상 있어야\n" + levelText + " 난이도로 변경 가능합니다.";
        }
    }

    /// <summary>
    /// Handler for a level button: moves the highlight and selectLevel to index and refreshes
    /// changePoss; nothing in the user data changes until ChangeStart. index must be 0-4 and within
    /// buttonSelect.
    /// </summary>
    public void StageLevelChange(int index)
    {
        GameManager.getInstance().UiClickSoundPlay();

        selectLevel = index;

        for (int i = 0; i < buttonSelect.Length; i++)
        {
            buttonSelect[i].SetActive(false);
        }

        buttonSelect[index].SetActive(true);

        DescAction(index);
    }

    public void ChangeAction()
    {
        // When the selected level is locked, the tap does nothing beyond this click sound.
        GameManager.getInstance().UiClickSoundPlay();

        if (changePoss)
        {
            GameManager.getInstance().mLevelChangeCheckPop.PopupShow();
        }
    }

    /// <summary>
    /// Commits selectLevel as the new stage level. It does not test changePoss itself, so the
    /// gating happens earlier in ChangeAction.
    /// </summary>
    public void ChangeStart()
    {
        // Kept so a raise can be told from a drop after mStageLevel is overwritten below.
        int befStageLv = (int)GameManager.getInstance().mUserData.mStageLevel;

        GameManager.getInstance().mUserData.mStageLevel = selectLevel;
        GameManager.getInstance().StageLevelIcon();
        
        // The new level is stored before this loop, so any read of mStageLevel inside LevelChange
        // returns selectLevel.
        foreach (KeyValuePair<string, EvilCtrl> iter in GameManager.getInstance().mEvilCtrl)
        {
            iter.Value.LevelChange();
        }

        // UnityEngine.Random.Range with int arguments excludes the maximum, hence the + 1: with
        // entries 138 and 139 holding 3 and 5, each call draws 3, 4 or 5. The three counters are
        // drawn independently.
        GameManager.getInstance().mUserData.MonsterMiddleBossCount01 = UnityEngine.Random.Range((int)DataManager.getInstance().mAdminOrganizeData[138].value, (int)DataManager.getInstance().mAdminOrganizeData[139].value + 1);
        GameManager.getInstance().mUserData.MonsterMiddleBossCount02 = UnityEngine.Random.Range((int)DataManager.getInstance().mAdminOrganizeData[138].value, (int)DataManager.getInstance().mAdminOrganizeData[139].value + 1);
        GameManager.getInstance().mUserData.MonsterMiddleBossCount03 = UnityEngine.Random.Range((int)DataManager.getInstance().mAdminOrganizeData[138].value, (int)DataManager.getInstance().mAdminOrganizeData[139].value + 1);

        // Only a raise in difficulty runs ReviveCheckComeBackHome with the new level; a drop or
        // the same level just clears each hunter's mTargetEvil.
        if (selectLevel > befStageLv)
        {
            foreach (KeyValuePair<string, HunterCtrl> item in GameManager.getInstance().mHunterCtrl)
            {
                //값 초기화
                item.Value.mTargetEvil = null;
                //귀환 검사
                item.Value.ReviveCheckComeBackHome(selectLevel);
            }
        }
        else
        {
            foreach (KeyValuePair<string, HunterCtrl> item in GameManager.getInstance().mHunterCtrl)
            {
                //값 초기화
                item.Value.mTargetEvil = null;
            }

        }

        GameManager.getInstance().BossModeEnd(false);
        GameManager.getInstance().mUserData.timeData.levelChangeSecond = 0;
        //tutorial 61 미션 완료 여부 System 처리 : 난이도 파랑으로 변경 진행...
        if ((int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_61 && (int) GameManager.getInstance().mUserData.mStageLevel== 1)
        {
            // mStageLevel already equals selectLevel here, so the mission completes only when the
            // new level is 1 while mission 61 is current.
            GameManager.getInstance().mMissionCtrl.CompMission();   //미션 클리어
        }
        GameManager.getInstance().InitBossHornState();
        // PopupClose plays the click sound as it hides the popup.
        PopupClose();
    }
}
