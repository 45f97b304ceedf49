/*
 * A per-hunter command panel: Show binds it to one HunterCtrl and starts a coroutine that every
 * 0.15 seconds recomputes which options in four sub-menus (items, hunting, skills, food) are
 * usable, toggling a cover object over each option and a matching flag. The four toggle buttons
 * open one sub-menu at a time. Each Action method runs the chosen hunter command only when its
 * flag is set, shows a speech line when the command reports success, then toggles its sub-menu.
 * Hide stops the coroutine and drops the hunter. Show must run before any Action method, because
 * the flag arrays are created there.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HunterSelectCtrl : MonoBehaviour
{
  public HunterCtrl mHunter;
  public RectTransform rect;
  public GameObject InfoBtn;
  public GameObject CancelBtn;
  public GameObject ItemBtn;
  public GameObject HuntingBtn;
  public GameObject SkillBtn;
  public GameObject FoodBtn;
  public GameObject mItemGroup;
  public GameObject mHuntingGroup;
  public GameObject mSkillGroup;
  public GameObject mFoodGroup;
  /// <summary>
  /// Covers and flags are paired by index: a hidden cover means the option is usable and its flag
  /// is true. GroupRefresh writes fixed indices, so these arrays need at least 7, 5, 3 and 4
  /// entries respectively, or it throws IndexOutOfRangeException.
  /// </summary>
  public GameObject[] mItemGroupCover;
  public GameObject[] mHuntingGroupCover;
  public GameObject[] mSkillGroupCover;
  public GameObject[] mFoodGroupCover;
  /// <summary>
  /// Allocated in Show with the same lengths as the matching cover arrays; until then they are
  /// null, and any Action call would throw.
  /// </summary>
  bool[] mItemGroupFlag;
  bool[] mHuntingGroupFlag;
  bool[] mSkillGroupFlag;
  bool[] mFoodGroupFlag;

  Transform targetTrs;

  Vector3 mainCamera_ScreenPos;

  Vector3 changePos;

  Coroutine routine;

  /// <summary>
  /// Rebinding resets every flag to false and closes all sub-menus. The new coroutine runs its
  /// first refresh pass synchronously inside StartCoroutine, so flags are filled before Show
  /// returns. Stopping the previous routine first keeps a single refresh loop per panel.
  /// </summary>
  public void Show(HunterCtrl target)
  {
    gameObject.SetActive(true);

    mHunter = target;

    targetTrs = target.transform;

    mItemGroupFlag = new bool[mItemGroupCover.Length];
    mHuntingGroupFlag = new bool[mHuntingGroupCover.Length];
    mSkillGroupFlag = new bool[mSkillGroupCover.Length];
    mFoodGroupFlag = new bool[mFoodGroupCover.Length];

    mItemGroup.SetActive(false);
    mHuntingGroup.SetActive(false);
    mSkillGroup.SetActive(false);
    mFoodGroup.SetActive(false);

    if (routine != null)
    {
      StopCoroutine(routine);
    }

    routine = StartCoroutine(GroupRefresh());
  }

  /// <summary>
  /// Only ItemBtn's state is tested, so the four buttons are treated as shown or hidden together;
  /// setBtnShow uses the same test.
  /// </summary>
  private void setBtnHide()
  {
    if (ItemBtn.activeSelf)
    {
      ItemBtn.SetActive(false);
      HuntingBtn.SetActive(false);
      SkillBtn.SetActive(false);
      FoodBtn.SetActive(false);
    }
  }

  private void setBtnShow()
  {
    if (!ItemBtn.activeSelf)
    {
      ItemBtn.SetActive(true);
      HuntingBtn.SetActive(true);
      SkillBtn.SetActive(true);
      FoodBtn.SetActive(true);
    }
  }

  /// <summary>
  /// Polls instead of reacting to events: each pass reads the hunter's HP, building checks and area
  /// fresh, then waits 0.15 s. While HP is at or below 0 or the hunter is marked dead, the four
  /// buttons are hidden and covers and flags keep their last values.
  /// </summary>
  IEnumerator GroupRefresh()
  {
    while (true)
    {
      if (mHunter.getHunterData().nowHp <= 0 || mHunter.getHunterData().dead)
      {
        setBtnHide();
      }
      else
      {
        // Item options 0–3 and 6 each follow one BuildingException check, and options 4 and 5 both
        // follow the smelt check; a true result uncovers the option and sets its flag.
        setBtnShow();

        //아이템창
        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_WEAPONSHOP_IDX))
        {
          mItemGroupCover[0].SetActive(false);
          mItemGroupFlag[0] = true;
        }
        else
        {
          mItemGroupCover[0].SetActive(true);
          mItemGroupFlag[0] = false;
        }

        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_ARMORSHOP_IDX))
        {
          mItemGroupCover[1].SetActive(false);
          mItemGroupFlag[1] = true;
        }
        else
        {
          mItemGroupCover[1].SetActive(true);
          mItemGroupFlag[1] = false;
        }

        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_ACCESSORY_IDX))
        {
          mItemGroupCover[2].SetActive(false);
          mItemGroupFlag[2] = true;
        }
        else
        {
          mItemGroupCover[2].SetActive(true);
          mItemGroupFlag[2] = false;
        }

        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_POTIONSHOP_IDX))
        {
          mItemGroupCover[3].SetActive(false);
          mItemGroupFlag[3] = true;
        }
        else
        {
          mItemGroupCover[3].SetActive(true);
          mItemGroupFlag[3] = false;
        }

        // Item indices 4 and 5 (ItemUpgrade and ItemImprove) share this single condition, so they
        // are always usable or blocked together.
        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_SMELT_IDX))
        {
          mItemGroupCover[4].SetActive(false);
          mItemGroupCover[5].SetActive(false);
          mItemGroupFlag[4] = true;
          mItemGroupFlag[5] = true;
        }
        else
        {
          mItemGroupCover[4].SetActive(true);
          mItemGroupCover[5].SetActive(true);
          mItemGroupFlag[4] = false;
          mItemGroupFlag[5] = false;
        }

        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_EXCHANGE_IDX))
        {
          mItemGroupCover[6].SetActive(false);
          mItemGroupFlag[6] = true;
        }
        else
        {
          mItemGroupCover[6].SetActive(true);
          mItemGroupFlag[6] = false;
        }

        //스킬창
        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_ACADEMY_IDX))
        {
          // Skill options 0 and 1 both depend on the academy check.
          mSkillGroupCover[0].SetActive(false);
          mSkillGroupCover[1].SetActive(false);
          mSkillGroupFlag[0] = true;
          mSkillGroupFlag[1] = true;
        }
        else
        {
          mSkillGroupCover[0].SetActive(true);
          mSkillGroupCover[1].SetActive(true);
          mSkillGroupFlag[0] = false;
          mSkillGroupFlag[1] = false;
        }

        //다듬기
        if (GameManager.getInstance().mHunterData.data[mHunter.mStringIndex].level >= ConstantData.HUNTER_MAX_LEVEL)
        {
          // Skill option 2 opens only when this hunter's level in GameManager's data is at or
          // above HUNTER_MAX_LEVEL; no building is involved.
          mSkillGroupCover[2].SetActive(false);
          mSkillGroupFlag[2] = true;
        }
        else
        {
          mSkillGroupCover[2].SetActive(true);
          mSkillGroupFlag[2] = false;
        }

        //음식점
        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_HOTDOG_IDX) || PathfindManager.getInstance().BuildingException(ConstantData.BUILD_RESTAURANT_IDX))
        {
          // Food option 0 opens if either the hotdog or the restaurant check passes, option 1 if
          // either ice cream or bar passes; options 2 and 3 each follow a single building.
          mFoodGroupCover[0].SetActive(false);
          mFoodGroupFlag[0] = true;
        }
        else
        {
          mFoodGroupCover[0].SetActive(true);
          mFoodGroupFlag[0] = false;
        }

        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_ICECREAM_IDX) || PathfindManager.getInstance().BuildingException(ConstantData.BUILD_BAR_IDX))
        {
          mFoodGroupCover[1].SetActive(false);
          mFoodGroupFlag[1] = true;
        }
        else
        {
          mFoodGroupCover[1].SetActive(true);
          mFoodGroupFlag[1] = false;
        }

        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_INN_IDX))
        {
          mFoodGroupCover[2].SetActive(false);
          mFoodGroupFlag[2] = true;
        }
        else
        {
          mFoodGroupCover[2].SetActive(true);
          mFoodGroupFlag[2] = false;
        }

        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_CLINIC_IDX))
        {
          mFoodGroupCover[3].SetActive(false);
          mFoodGroupFlag[3] = true;
        }
        else
        {
          mFoodGroupCover[3].SetActive(true);
          mFoodGroupFlag[3] = false;
        }

        //마을사냥
        if (PathfindManager.getInstance().NowAreaVillage(GameManager.getInstance().mHunterData.data[mHunter.mStringIndex].areaIndex))
        {
          // Hunting options 0–3 depend on the hunter's current area. In a village, 0–2 are open
          // and 3 is covered. In hunting area 1, 2 or 3, the option with the matching position (0,
          // 1 or 2) is covered and the other three are open. Anywhere else, only 3 is open.
          mHuntingGroupCover[0].SetActive(false);
          mHuntingGroupCover[1].SetActive(false);
          mHuntingGroupCover[2].SetActive(false);
          mHuntingGroupCover[3].SetActive(true);
          mHuntingGroupFlag[0] = true;
          mHuntingGroupFlag[1] = true;
          mHuntingGroupFlag[2] = true;
          mHuntingGroupFlag[3] = false;
        }
        else if (GameManager.getInstance().mHunterData.data[mHunter.mStringIndex].areaIndex == ConstantData.AREA_HUNTING1_IDX)
        {
          mHuntingGroupCover[0].SetActive(true);
          mHuntingGroupCover[1].SetActive(false);
          mHuntingGroupCover[2].SetActive(false);
          mHuntingGroupCover[3].SetActive(false);
          mHuntingGroupFlag[0] = false;
          mHuntingGroupFlag[1] = true;
          mHuntingGroupFlag[2] = true;
          mHuntingGroupFlag[3] = true;
        }
        else if (GameManager.getInstance().mHunterData.data[mHunter.mStringIndex].areaIndex == ConstantData.AREA_HUNTING2_IDX)
        {
          mHuntingGroupCover[0].SetActive(false);
          mHuntingGroupCover[1].SetActive(true);
          mHuntingGroupCover[2].SetActive(false);
          mHuntingGroupCover[3].SetActive(false);
          mHuntingGroupFlag[0] = true;
          mHuntingGroupFlag[1] = false;
          mHuntingGroupFlag[2] = true;
          mHuntingGroupFlag[3] = true;
        }
        else if (GameManager.getInstance().mHunterData.data[mHunter.mStringIndex].areaIndex == ConstantData.AREA_HUNTING3_IDX)
        {
          mHuntingGroupCover[0].SetActive(false);
          mHuntingGroupCover[1].SetActive(false);
          mHuntingGroupCover[2].SetActive(true);
          mHuntingGroupCover[3].SetActive(false);
          mHuntingGroupFlag[0] = true;
          mHuntingGroupFlag[1] = true;
          mHuntingGroupFlag[2] = false;
          mHuntingGroupFlag[3] = true;
        }
        else
        {
          // Reached when the area is neither a village nor one of the three hunting areas.
          mHuntingGroupCover[0].SetActive(true);
          mHuntingGroupCover[1].SetActive(true);
          mHuntingGroupCover[2].SetActive(true);
          mHuntingGroupCover[3].SetActive(false);
          mHuntingGroupFlag[0] = false;
          mHuntingGroupFlag[1] = false;
          mHuntingGroupFlag[2] = false;
          mHuntingGroupFlag[3] = true;
        }

        //수련하기
        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_TRANNING_IDX))
        {
          // Hunting index 4 ignores the area and follows only the training building check.
          mHuntingGroupCover[4].SetActive(false);
          mHuntingGroupFlag[4] = true;
        }
        else
        {
          mHuntingGroupCover[4].SetActive(true);
          mHuntingGroupFlag[4] = false;
        }
      }
      yield return new WaitForSeconds(0.15f);
    }
  }

  /// <summary>
  /// Clearing mHunter makes MeCompareHide, DetailPop and SelectCancle do nothing until the next
  /// Show.
  /// </summary>
  public void Hide()
  {
    if (routine != null)
    {
      StopCoroutine(routine);
    }
    mHunter = null;
    gameObject.SetActive(false);
  }

  /// <summary>
  /// Acts only when the bound hunter's mIndex equals index; this method does not call Hide itself.
  /// </summary>
  public void MeCompareHide(int index)
  {
    if (mHunter != null)
    {
      if (mHunter.mIndex == index)
      {
        SelectCancle();
      }
    }
  }

  public void DetailPop()
  {
    if (mHunter != null)
    {
      mHunter.DetailPopup();
    }
  }

  public void SelectCancle()
  {
    if (mHunter != null)
    {
      mHunter.cancelUnit();
    }
  }

  /// <summary>
  /// Toggles the item sub-menu and always closes the other three, so at most one sub-menu is open
  /// after any click. The Hunting, Skill and Food variants below use the same pattern.
  /// </summary>
  public void ItemGroupClick()
  {
    if (mItemGroup.activeInHierarchy)
    {
      mItemGroup.SetActive(false);
    }
    else
    {
      mItemGroup.SetActive(true);
    }
    mHuntingGroup.SetActive(false);
    mSkillGroup.SetActive(false);
    mFoodGroup.SetActive(false);
  }
  public void HuntingGroupClick()
  {
    if (mHuntingGroup.activeInHierarchy)
    {
      mHuntingGroup.SetActive(false);
    }
    else
    {
      mHuntingGroup.SetActive(true);
    }
    mItemGroup.SetActive(false);
    mSkillGroup.SetActive(false);
    mFoodGroup.SetActive(false);
  }
  public void SkillGroupClick()
  {
    if (mSkillGroup.activeInHierarchy)
    {
      mSkillGroup.SetActive(false);
    }
    else
    {
      mSkillGroup.SetActive(true);
    }
    mItemGroup.SetActive(false);
    mHuntingGroup.SetActive(false);
    mFoodGroup.SetActive(false);
  }
  public void FoodGroupClick()
  {
    if (mFoodGroup.activeInHierarchy)
    {
      mFoodGroup.SetActive(false);
    }
    else
    {
      mFoodGroup.SetActive(true);
    }
    mItemGroup.SetActive(false);
    mHuntingGroup.SetActive(false);
    mSkillGroup.SetActive(false);
  }
  /// <summary>
  /// Does nothing unless the latest refresh marked this index usable. Each branch runs the hunter's
  /// command and shows its speech text only when the command returns true. It then calls
  /// ItemGroupClick, which toggles the sub-menu and so closes it when it is open. An index outside
  /// the flag array throws; an index inside it but above 6 does nothing.
  /// </summary>
  public void ItemGroupAction(int index)
  {
    if (mItemGroupFlag[index])
    {
      if (index == 0)
      {
        if (mHunter.ItemWeaponBuy())
          mHunter.SpeakTextShow(ConstantData.SPEAK_ITEM_WEAPON_TEXT, 0, true);
        ItemGroupClick();
      }
      else if (index == 1)
      {
        if (mHunter.ItemArmorBuy())
          mHunter.SpeakTextShow(ConstantData.SPEAK_ITEM_ARMOR_TEXT, 0, true);
        ItemGroupClick();
      }
      else if (index == 2)
      {
        if (mHunter.ItemAccessoryBuy())
          mHunter.SpeakTextShow(ConstantData.SPEAK_ITEM_ACCESSORY_TEXT, 0, true);
        ItemGroupClick();
      }
      else if (index == 3)
      {
        if (mHunter.ItemPotionBuy())
          mHunter.SpeakTextShow(ConstantData.SPEAK_ITEM_POTION_TEXT, 0, true);
        ItemGroupClick();
      }
      else if (index == 4)
      {
        if (mHunter.ItemUpgrade())
          mHunter.SpeakTextShow(ConstantData.SPEAK_ITEM_UPGRADE_TEXT, 0, true);
        ItemGroupClick();
      }
      else if (index == 5)
      {
        if (mHunter.ItemImprove())
          mHunter.SpeakTextShow(ConstantData.SPEAK_ITEM_IMPROVE_TEXT, 0, true);
        ItemGroupClick();
      }
      else if (index == 6)
      {
        if (mHunter.ExChange())
          mHunter.SpeakTextShow(ConstantData.SPEAK_ITEM_SELL_TEXT, 0, true);
        ItemGroupClick();
      }
    }
  }
  /// <summary>
  /// Options 0–2 clear the hunter's hold flag before sending it out, and option 3 sets it before
  /// ComebackHome. HuntingFirst receives false only when the hunter is in hunting area 2, and
  /// HuntingSecond receives false only in area 1. Option 4 leaves hold unchanged and shows no
  /// speech line.
  /// </summary>
  public void HuntingGroupAction(int index)
  {
    if (mHuntingGroupFlag[index])
    {
      if (index == 0)
      {
        mHunter.getHunterData().hold = false;
        if (mHunter.getHunterData().areaIndex == ConstantData.AREA_HUNTING2_IDX)
          mHunter.HuntingFirst(false);
        else
          mHunter.HuntingFirst(true);
        HuntingGroupClick();
      }
      else if (index == 1)
      {
        mHunter.getHunterData().hold = false;
        if (mHunter.getHunterData().areaIndex == ConstantData.AREA_HUNTING1_IDX)
          mHunter.HuntingSecond(false);
        else
          mHunter.HuntingSecond(true);
        HuntingGroupClick();
      }
      else if (index == 2)
      {
        mHunter.getHunterData().hold = false;
        mHunter.HuntingThird();
        HuntingGroupClick();
      }
      else if (index == 3)
      {
        mHunter.getHunterData().hold = true;
        mHunter.ComebackHome();
        // The stay speech line is shown without any success check.
        mHunter.SpeakTextShow(ConstantData.SPEAK_STAY_TEXT, 0, true);
        HuntingGroupClick();
      }
      else if (index == 4)
      {
        mHunter.Tranning();
        HuntingGroupClick();
      }
    }
  }
  /// <summary>
  /// Same gate, run, speak and toggle pattern as ItemGroupAction, for skill indices 0–2.
  /// </summary>
  public void SkillGroupAction(int index)
  {
    if (mSkillGroupFlag[index])
    {
      if (index == 0)
      {
        if (mHunter.SkillStudy())
          mHunter.SpeakTextShow(ConstantData.SPEAK_SKILL_STUDY_TEXT, 0, true);
        SkillGroupClick();
      }
      else if (index == 1)
      {
        if (mHunter.RevivePropertyStudy())
          mHunter.SpeakTextShow(ConstantData.SPEAK_SKILL_REVIVE_STUDY_TEXT, 0, true);
        SkillGroupClick();
      }
      else if (index == 2)
      {
        if (mHunter.ReviveStudy())
          mHunter.SpeakTextShow(ConstantData.SPEAK_REVIVE_STUDY_TEXT, 0, true);
        SkillGroupClick();
      }
    }
  }
  public void FoodGroupAction(int index)
  {
    // The history line is written before the flag check, so it is logged even when the chosen
    // option is covered. The rest follows the ItemGroupAction pattern for indices 0–3.
    HistoryFile.Log("History", "" + mHunter.getHunterData().title + " // FoodGroupAction");

    if (mFoodGroupFlag[index])
    {
      if (index == 0)
      {
        if (mHunter.FoodEat())
          mHunter.SpeakTextShow(ConstantData.SPEAK_FOOD_TEXT, 0, true);
        FoodGroupClick();
      }
      else if (index == 1)
      {
        if (mHunter.FeelChange())
          mHunter.SpeakTextShow(ConstantData.SPEAK_FEEL_TEXT, 0, true);
        FoodGroupClick();
      }
      else if (index == 2)
      {
        if (mHunter.Sleeping())
          mHunter.SpeakTextShow(ConstantData.SPEAK_SLEEP_TEXT, 0, true);
        FoodGroupClick();
      }
      else if (index == 3)
      {
        if (mHunter.Clinic())
          mHunter.SpeakTextShow(ConstantData.SPEAK_CLINIC_TEXT, 0, true);
        FoodGroupClick();
      }
    }
  }
}
