/*
 * Handles a hunter's rewards and speech: experience, gold and material drops after kills, plus
 * speech bubbles, tap-to-talk prompts and facial expressions. Reward and RewardMetrial read
 * multipliers from GameManager user and status data and from DataManager admin tables, then write
 * into the record returned by getHunterData, which holds the shared level, money and
 * itemInventory. Reward adds gold only through PlusGold, so PlusGold's revive penalty applies
 * after any lucky doubling. SpeakTextShow picks a random line from a speech table row, logs it to
 * chat, starts EmotionChange and shows it in MentCtrl. SpeakShow and SpeakClose drive the tap
 * prompt and its blinking coroutine, and SpeakEnd resumes the state queue that FsmInsertQueue
 * fills.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using System;
using System.Text;

public partial class HunterCtrl : MonoBehaviour {
    /// <summary>
    /// Adds training levels to the hunter and clamps the result to HUNTER_MAX_LEVEL; once the
    /// hunter is at the cap, nothing changes, including the label and the status refresh.
    /// </summary>
    public void PlusExpTranning(CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat plusLevel) {
        if (getHunterData().level < ConstantData.HUNTER_MAX_LEVEL) {
            // The comparison uses the full float amount, but the addition truncates it, so 0.9
            // levels passes the cap check and then adds 0. Example: at level 8 with a cap of 10,
            // plusLevel 3.5 gives 11.5, which is over the cap, so the level is set to 10.
            if (getHunterData().level + plusLevel > ConstantData.HUNTER_MAX_LEVEL)
                getHunterData().level = ConstantData.HUNTER_MAX_LEVEL;
            else
                getHunterData().level += (int)plusLevel;

            // The stored level counts from zero, so the label shows one more than the stored
            // value: stored 4 displays as 5.
            Level.text = (getHunterData().level + 1).ToString();

            // Tells this hunter's status entry, selected by mStringIndex, to recompute after the
            // level change.
            GameManager.getInstance().mStatusData[mStringIndex].LevelUp();
        }
    }

    /// <summary>
    /// Adds gold to the hunter's money. When the hunter's revive count is higher than the current
    /// stage level, only 30 percent of the amount is paid.
    /// </summary>
    public void PlusGold(int count) {
        if (getHunterData().revive > GameManager.getInstance().mUserData.mStageLevel) {
            // The product is truncated toward zero: 100 becomes 30, and 7 becomes 2 (from 2.1).
            count = (int)(count * 0.3f);
        }

        getHunterData().money += count;
    }

    /// <summary>
    /// Spends gold only when the full amount is available, and reports whether it did.
    /// </summary>
    public bool MinusGold(int count) {
        // An exact match is allowed, so money 50 with count 50 leaves 0 and returns true.
        if (getHunterData().money >= count) {
            getHunterData().money -= count;
            return true;
        } else {
            // On insufficient funds, money is left unchanged, so the caller must act on the false
            // result.
            return false;
        }
    }

    /// <summary>
    /// Pays kill rewards. Experience and gold are scaled by building bonuses, the gold may be
    /// further scaled by personality and fairy bonuses, and then a luck roll may double the gold
    /// before it is passed to PlusGold.
    /// </summary>
    public void Reward(float exp, float money) {
        // Both amounts are kept as ObscuredInt, and every float product below is rounded or
        // truncated back to an int.
        CodeStage.AntiCheat.ObscuredTypes.ObscuredInt bonusExp = 0;
        CodeStage.AntiCheat.ObscuredTypes.ObscuredInt bonusMoney = 0;

        // A building multiplier replaces the base amount rather than adding to it, and is used
        // only when it is positive. Example: exp 10 with mBuildingExpUp 1.5 gives 15, while a
        // multiplier of 0 leaves 10.
        if (GameManager.getInstance().mUserData.mBuildingExpUp > 0) {
            bonusExp = Mathf.RoundToInt(exp * GameManager.getInstance().mUserData.mBuildingExpUp);
        } else {
            bonusExp = Mathf.RoundToInt(exp);
        }

        // Gold follows the same rule as experience: money 7 with mBuildingGoldUp 2 rounds to 14.
        if (GameManager.getInstance().mUserData.mBuildingGoldUp > 0) {
            bonusMoney = Mathf.RoundToInt(money * GameManager.getInstance().mUserData.mBuildingGoldUp);
        } else {
            bonusMoney = Mathf.RoundToInt(money);
        }

        // Only PERSONAL_21 changes gold here, multiplying by the table value as a percentage. A
        // value of 120 turns 50 into 60, and a value below 100 reduces the gold.
        if (getHunterData().personality == ConstantData.PERSONAL_21) {
            bonusMoney = (int)(bonusMoney * (DataManager.getInstance().mAdminPersonality[getHunterData().personality].value * 0.01f));
        }

        // Fairy indices 43 and 45 add their shop table percentage on top of the gold: a first
        // value of 10 turns 60 into 66 (60 × 1.1, truncated).
        if (getHunterData().fairyIndex == 43 || getHunterData().fairyIndex == 45) {
            bonusMoney = (int)(bonusMoney * (1 + int.Parse(DataManager.getInstance().mAdminShopData[getHunterData().fairyIndex].valueFirst[0]) * 0.01f));
        }

        // Both branches pass the same bonus experience to PlusExp with true.
        if (GameManager.getInstance().UseAlternateAmounts) {
            PlusExp(bonusExp, true);
        } else {
            PlusExp(bonusExp, true);
        }
        
        // 럭키 스텟에 따른 확률로 돈을 2배로 지급
        if ((UnityEngine.Random.Range(0,101)) < ((int)GameManager.getInstance().mStatusData[mStringIndex].GearProperty[ConstantData.STATUS_9][0] - (int)GameManager.getInstance().mStatusData[mStringIndex].GearProperty[ConstantData.STATUS_9][1])) {
            // The doubled amount still goes through PlusGold, so a revive penalty applies after
            // doubling: 40 becomes 80 and then 24.
            PlusGold((bonusMoney) * 2);
            // The lucky speech bubble is shown only when the roll succeeds.
            mSkillMent[ConstantData.MENT_LUCKY].Show();
        } else {
            PlusGold(bonusMoney);
        }
    }

    /// <summary>
    /// Rolls material drops for a defeated enemy, using the metIdx, metPercent and metCount arrays
    /// of evilIndex in the admin evil table. Each material that drops is added to the hunter
    /// inventory, added to shared storage, or spawned as a world pickup. When specialUpStone is
    /// set, a stage-dependent upgrade stone is also granted.
    /// </summary>
    public void RewardMetrial(int evilIndex, bool specialDrop, bool specialUpStone, Vector3 evilPos) {
        //돌격에서 보스를 제외한 모든 적 처치 시 재료 지급
        try {
            // Zero means the drops proceed. Without a revive penalty it stays 0; with one, only a
            // one-in-three roll of 0 lets the drops through.
            int stuanCheck = 0;
            if (getHunterData().revive > GameManager.getInstance().mUserData.mStageLevel) {
                stuanCheck = UnityEngine.Random.Range(0, 3);
            }

            //상태 이상 체크
            if (stuanCheck == 0) {
                //돈 주는거랑 따로 동작시키기
                {
                    // The base count multiplier is 1. A specialDrop kill uses the organize table
                    // entry 6 value as a percentage, truncated, and anything below 1 is raised
                    // back to 1. Example: a value of 250 gives 2, and a value of 50 gives 0, which
                    // becomes 1.
                    int metDoubleActiveCount = 1;
                    //재료 확정 드랍 성격
                    if (specialDrop) {
                        metDoubleActiveCount = (int)(DataManager.getInstance().mAdminOrganizeData[6].value * 0.01f);
                    }
                    if (metDoubleActiveCount < 1)
                        metDoubleActiveCount = 1;

                    //럭키 스탯에 의한 확률 2배
                    int metLuckyActiveCount = UnityEngine.Random.Range(0, 101) < (int)GameManager.getInstance().mStatusData[mStringIndex].GearProperty[10][0] - (int)GameManager.getInstance().mStatusData[mStringIndex].GearProperty[10][1] ? 1 : 0;
                    if (metLuckyActiveCount > 0) {
                        mSkillMent[ConstantData.MENT_LUCKY].Show();
                    }

                    // Each random pick ranges from 0 to metIdx.Length inclusive. The extra top
                    // value matches no material, so one pick, both picks or neither may mark a
                    // material for the alternate route below, and the two picks may be the same
                    // index.
                    int activeMatialIndex = UnityEngine.Random.Range(0, DataManager.getInstance().mAdminEvilData[evilIndex].metIdx.Length + 1);
                    int passiveActiveMatialIndex = UnityEngine.Random.Range(0, DataManager.getInstance().mAdminEvilData[evilIndex].metIdx.Length + 1);

                    int rollDice = 0;
                    // Each material rolls independently, so one kill can drop several materials.
                    for (int i = 0; i < DataManager.getInstance().mAdminEvilData[evilIndex].metIdx.Length; ++i) {
                        // The roll is 1 to 1000, so metPercent is read per mille: a value of 250
                        // drops on 250 of the 1000 rolls, and a value of 0 never drops.
                        rollDice = UnityEngine.Random.Range(1, 1001);

                        if ((int)DataManager.getInstance().mAdminEvilData[evilIndex].metPercent[i] >= rollDice) {
                            // Base count times the drop multiplier, plus the base count once more
                            // when lucky. Example: base 2, multiplier 1 and lucky gives 4.
                            int metCount = (int)DataManager.getInstance().mAdminEvilData[evilIndex].metCount[i] * (metDoubleActiveCount) + ((int)DataManager.getInstance().mAdminEvilData[evilIndex].metCount[i]) * metLuckyActiveCount;

                            // The potion and item-scroll bonuses add percentages to a multiplier
                            // that starts at 1. Example: potion 20 and a scroll value of 10 give
                            // 1.3, and 4 × 1.3 = 5.2, which truncates to 5.
                            CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat doubleItem = 1f;
                            if (GameManager.getInstance().mStatusData[mStringIndex].PotionLucky > 0) {
                                doubleItem += (int)GameManager.getInstance().mStatusData[mStringIndex].PotionLucky * 0.01f;
                            }
                            if (GameManager.getInstance().mUserData.timeData.itemScroll) {
                                doubleItem += (int.Parse(DataManager.getInstance().mAdminShopData[26].valueFirst[0]) * 0.01f);
                            }
                            metCount = (int)(metCount * doubleItem);

                            // Materials not chosen by either random pick go straight into the
                            // hunter's own inventory, keyed by the material index as a string.
                            if (activeMatialIndex != i && passiveActiveMatialIndex != i) {
                                // An existing stack is increased. Otherwise a new ItemData with
                                // this count is added under the same string key, so the key always
                                // matches ItemData.index.
                                if (getHunterData().itemInventory.ContainsKey(DataManager.getInstance().mAdminEvilData[evilIndex].metIdx[i].ToString())) {
                                    getHunterData().itemInventory[DataManager.getInstance().mAdminEvilData[evilIndex].metIdx[i].ToString()].count += metCount;
                                } else {
                                    ItemData tempMet = new ItemData();
                                    tempMet.index = DataManager.getInstance().mAdminEvilData[evilIndex].metIdx[i];
                                    tempMet.count = metCount;
                                    getHunterData().itemInventory.Add(tempMet.index.ToString(), tempMet);
                                }

                                // Spawns a pooled MetrialCtrl visual at the enemy position for
                                // this hunter and this material.
                                PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.METRIAL_OBJ_NAME, 1f, GameManager.getInstance().mHunterGroup).GetComponent<MetrialCtrl>().Init(mStringIndex, (int)DataManager.getInstance().mAdminEvilData[evilIndex].metIdx[i], evilPos);

                                // The toast text is rebuilt in the sbItem field each time and uses
                                // rich-text colour tags: the hunter title in its job colour, the
                                // item title in pink, then the count.
                                sbItem = new StringBuilder();
                                sbItem.Append("<color='");
                                sbItem.Append(GameManager.getInstance().GetHunterJobColorCode(getHunterData().job));
                                sbItem.Append("'>");
                                sbItem.Append(getHunterData().title);
                                sbItem.Append("</color>(이)가 <color='#E57092'>");
                                sbItem.Append(DataManager.getInstance().mAdminItemData[(int)DataManager.getInstance().mAdminEvilData[evilIndex].metIdx[i]].title);
                                sbItem.Append("</color>\n");
                                sbItem.Append(metCount);
                                sbItem.Append("개를 획득하였습니다.");

                                GameManager.getInstance().mItemToastMsg.Show((int)DataManager.getInstance().mAdminEvilData[evilIndex].metIdx[i], sbItem.ToString());
                            } else {
                                //배치중인 거점에서 재료를 주는것이면
                                if (getHunterData().fairyIndex != 0) {
                                    // The speech line is said on about one chosen drop in three,
                                    // but the loot sound plays every time.
                                    if (UnityEngine.Random.Range(0, 3) == 0) {
                                        SpeakTextShow(98);
                                    }
                                    SoundManager.getInstance().PlayUIClip(ConstantData.ROOTING_SOUND);

                                    try {
                                        // Only existing storage keys are increased. A material
                                        // missing from mItemData.data is discarded without an
                                        // error, and the inner try swallows any exception from the
                                        // lookups.
                                        if (GameManager.getInstance().mItemData.data.ContainsKey(DataManager.getInstance().mAdminEvilData[evilIndex].metIdx[i].ToString())) {
                                            GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminEvilData[evilIndex].metIdx[i].ToString()].count += metCount;
                                            // newCheck marks the entry as newly changed, and the
                                            // storage and building lists are refreshed so they
                                            // show the new count.
                                            GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminEvilData[evilIndex].metIdx[i].ToString()].newCheck = true;

                                            StringBuilder sb = new StringBuilder(metCount.ToString());
                                            sb.Append("개 획득");
                                            // The floating text appears after a short random
                                            // delay, so several drops from one kill do not overlap
                                            // exactly.
                                            StartCoroutine(ShowDelayDamage(DataManager.getInstance().mAdminItemData[(int)DataManager.getInstance().mAdminEvilData[evilIndex].metIdx[i]].title, sb.ToString()));

                                            GameManager.getInstance().InitStorageRefresh();
                                            GameManager.getInstance().mBuildInfo.ListRefesh();
                                        }

                                    } catch (Exception) {
                                    }
                                } else {
                                    //랜덤으로 지급되는 재료 (돌격 / 탐색 업그레이드로 확장)
                                    PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.METRIAL_TOUCH_OBJ_NAME, 1f, GameManager.getInstance().mHunterGroup).GetComponent<MetrialTouchCtrl>().Init(DataManager.getInstance().mAdminEvilData[evilIndex].metIdx[i], metCount, evilPos);
                                }
                            }
                        }
                    }

                    //보스를 잡아서 유물 작업대 조각을 획득
                    if (specialUpStone) {
                        string upStone = "156";

                        if (GameManager.getInstance().mUserData.mStageLevel == 1) {
                            upStone = "157";
                        } else if (GameManager.getInstance().mUserData.mStageLevel == 2) {
                            upStone = "158";
                        } else if (GameManager.getInstance().mUserData.mStageLevel == 3) {
                            upStone = "159";
                        } else if (GameManager.getInstance().mUserData.mStageLevel == 4) {
                            upStone = "160";
                        }

                        // The count is a random value between the two organize table values, with
                        // both ends included, multiplied by the stage level plus one. Example: a
                        // range of 2 to 4 at stage 2 gives 6 to 12.
                        if (getHunterData().itemInventory.ContainsKey(upStone)) {
                            getHunterData().itemInventory[upStone].count += (UnityEngine.Random.Range((int)DataManager.getInstance().mAdminOrganizeData[7].value, (int)DataManager.getInstance().mAdminOrganizeData[8].value + 1)) * (GameManager.getInstance().mUserData.mStageLevel + 1);
                        } else {
                            ItemData tempMet = new ItemData();
                            tempMet.index = int.Parse(upStone);
                            tempMet.count = (UnityEngine.Random.Range((int)DataManager.getInstance().mAdminOrganizeData[7].value, (int)DataManager.getInstance().mAdminOrganizeData[8].value + 1)) * (GameManager.getInstance().mUserData.mStageLevel + 1);
                            getHunterData().itemInventory.Add(tempMet.index.ToString(), tempMet);
                        }

                        // The visual is spawned with material index 0 rather than the stone's
                        // index.
                        PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.METRIAL_OBJ_NAME, 1f, GameManager.getInstance().mHunterGroup).GetComponent<MetrialCtrl>().Init(mStringIndex, 0, evilPos);
                    }
                }
            }
        } catch (Exception) {
        }
    }

    /// <summary>
    /// Shows the tap-to-talk prompt for a speech index. It replaces the normal text bubble and
    /// pattern group, sets the icon, records SpeakIdx and starts the blinking touch marker.
    /// </summary>
    public void SpeakShow(int index) {
        MentCtrl.Hide();
        PatternGroup.SetActive(false);

        int iconIdx = 0;
        // Maps indices to icon slots. Index 3, and any index without a case, falls back to icon 0.
        switch (index) {
            case 0:
                iconIdx = 2;
                break;
            case 1:
                iconIdx = 3;
                break;
            case 2:
                iconIdx = 4;
                break;
            case 4:
                iconIdx = 6;
                break;
            case 5:
                iconIdx = 7;
                break;
            case 6:
                iconIdx = 8;
                break;
            case 7:
                iconIdx = 18;
                break;
            case 8:
                iconIdx = 19;
                break;
        }

        ClickSpeak.SetActive(true);
        SpeakIcon.sprite = GameManager.getInstance().mHunterPatternCtrl.IconSprite[iconIdx];
        SpeakIdx = index;
        // Any running blink coroutine is stopped first, so repeated calls never leave two
        // coroutines toggling Touch at once.
        if (TouchRoutne != null) {
            StopCoroutine(TouchRoutne);
            TouchRoutne = null;
        }
        TouchRoutne = StartCoroutine(TouchTicTok());
    }

    /// <summary>
    /// Waits between 0.2 and 0.6 seconds, then shows pink-and-white floating text with both values
    /// at the hunter's position.
    /// </summary>
    IEnumerator ShowDelayDamage(string value1, string value2) {
        yield return new WaitForSeconds(UnityEngine.Random.Range(0.2f, 0.6f));
        DamageManager.getInstance().CustomShow(value1, value2, "#E57092", "#ffffff", gameObject.transform.position);
    }

    /// <summary>
    /// Toggles the Touch marker every half second while ClickSpeak is active. When ClickSpeak is
    /// found inactive, the coroutine clears its own handle and ends, so it stops by itself even
    /// without SpeakClose.
    /// </summary>
    IEnumerator TouchTicTok() {
        while (true) {
            if (ClickSpeak.activeSelf) {
                if (Touch.activeSelf) {
                    Touch.SetActive(false);
                } else {
                    Touch.SetActive(true);
                }

                yield return new WaitForSeconds(0.5f);
            } else {
                TouchRoutne = null;
                break;
            }
        }
    }

    /// <summary>
    /// Stops the blink coroutine and hides the prompt. SpeakIdx -1 records that no prompt is
    /// pending.
    /// </summary>
    public void SpeakClose() {
        if (TouchRoutne != null) {
            StopCoroutine(TouchRoutne);
            TouchRoutne = null;
        }
        ClickSpeak.SetActive(false);
        SpeakIdx = -1;
    }

    /// <summary>
    /// Closes the prompt, then lets FsmActionQueue run the hunter's next queued state, so answering
    /// a prompt resumes the queue.
    /// </summary>
    public void SpeakEnd() {
        SpeakClose();
        FsmActionQueue();
    }

    /// <summary>
    /// Shows a random speech line for a speech category: it logs the line to chat, starts an
    /// expression change and shows the text in MentCtrl. The state value is read only by the
    /// building-loss category, and overlap set to false suppresses a repeat of a line that is still
    /// visible.
    /// </summary>
    public void SpeakTextShow(int index, int state = 0,bool overlap = true) {
        //게임 초기 부정확한 사용자 데이터로 인해 처음 이름이 없는 상태로 SpeakTextShow 가 호출됨으로 중단점
        if (gameObject.activeSelf == false) {
            return;
        }

        // A repeat is skipped only when overlap is false, the text bubble is active, and the index
        // equals the last one shown.
        bool overlapPass = false;
        if (overlap == false && MentCtrl.gameObject.activeSelf && SpeakPrevIndex == index) {
            overlapPass = true;
        }

        // Text is never shown while the tap prompt is open, so SpeakShow takes priority over
        // normal speech.
        if (ClickSpeak.activeInHierarchy == false && !overlapPass) {
            string result = string.Empty;
            // Lines are chosen from entries 0 to 9, so every speech row used here needs at least
            // ten entries.
            int count = 10;
            // talking is passed to MentCtrl.Show. Most status, building and entry lines set it to
            // false, while item, skill, activity and fallback lines keep true.
            bool talking = true;

            SpeakPrevIndex = index;
            mTextMentCheck = true;
            // selectSpeak is the speech table row. It also selects the expression used below and
            // stays -1 when no branch matches.
            int selectSpeak = -1;
            if (index == ConstantData.SPEAK_ENTRY_TEXT) {
                selectSpeak = 36;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)]; talking = false;
            } else if (index == ConstantData.SPEAK_ROAD_TEXT) {
                selectSpeak = 35;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)]; talking = false;
            } else if (index == ConstantData.SPEAK_BUILDLOSS_TEXT) {
                selectSpeak = 37;
                // The building name is looked up with state minus 1600, so callers pass the
                // building code offset by 1600. It is joined to the line with "p".
                result = GameManager.getInstance().GetBuildName(state - 1600) + "p" + DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)]; talking = false;
            } else if (index == ConstantData.SPEAK_PATN_BUILDLOSS_REQUEST_TEXT) {
                selectSpeak = 61;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)]; talking = false;
            } else if (index == ConstantData.SPEAK_PATN_BUILDLOSS_HP_TEXT) {
                selectSpeak = 62;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)]; talking = false;
            } else if (index == ConstantData.SPEAK_PATN_BUILDLOSS_HUNGRY_TEXT) {
                selectSpeak = 63;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)]; talking = false;
            } else if (index == ConstantData.SPEAK_PATN_BUILDLOSS_FEEL_TEXT) {
                selectSpeak = 64;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)]; talking = false;
            } else if (index == ConstantData.SPEAK_PATN_BUILDLOSS_TIRE_TEXT) {
                selectSpeak = 65;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)]; talking = false;
            } else if (index == ConstantData.SPEAK_HP) {
                selectSpeak = 5;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)]; talking = false;
            } else if (index == ConstantData.SPEAK_HUNGRY) {
                selectSpeak = 0;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)]; talking = false;
            } else if (index == ConstantData.SPEAK_FEEL) {
                selectSpeak = 2;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)]; talking = false;
            } else if (index == ConstantData.SPEAK_TIRE) {
                selectSpeak = 4;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)]; talking = false;
            } else if (index == ConstantData.SPEAK_RESPAWN_TEXT) {
                selectSpeak = 66;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];

                // A respawn line also moves the camera focus to this hunter.
                GameManager.getInstance().CameraFocusingShow(this);
            } else if (index == ConstantData.SPEAK_ITEM_WEAPON_TEXT) {
                selectSpeak = 7;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_ITEM_ARMOR_TEXT) {
                selectSpeak = 8;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_ITEM_ACCESSORY_TEXT) {
                selectSpeak = 9;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_ITEM_POTION_TEXT) {
                selectSpeak = 56;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_ITEM_UPGRADE_TEXT) {
                selectSpeak = 10;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_ITEM_IMPROVE_TEXT) {
                selectSpeak = 11;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_ITEM_SELL_TEXT) {
                selectSpeak = 12;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_SKILL_STUDY_TEXT) {
                selectSpeak = 16;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_SKILL_REVIVE_STUDY_TEXT) {
                selectSpeak = 17;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_REVIVE_STUDY_TEXT) {
                selectSpeak = 18;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_HUNTING_TEXT) {
                selectSpeak = 13;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_STAY_TEXT) {
                selectSpeak = 14;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_TRAINING_TEXT) {
                selectSpeak = 15;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_FOOD_TEXT) {
                selectSpeak = 19;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_FEEL_TEXT) {
                selectSpeak = 20;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_SLEEP_TEXT) {
                selectSpeak = 21;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_PRODUCT_TEXT) {
                selectSpeak = 38; talking = false;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_INBUILDING_WAIT_TEXT) {
                selectSpeak = 39; talking = false;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_ADD_REQUEST_TEXT) {
                selectSpeak = 41;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_CLINIC_TEXT) {
                selectSpeak = 57;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_EXCHANGE_SELL) {
                selectSpeak = 69;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_EXCHANGE_NOT_SELL) {
                selectSpeak = 70;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if (index == ConstantData.SPEAK_DIE_TEXT) {
                selectSpeak = 6; talking = true;
                result = DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].speach[UnityEngine.Random.Range(0, count)];
            } else if(index > 66) {
                //에러 방지
                selectSpeak = index; talking = true;
                result = DataManager.getInstance().mAdminHunterSpeachData[index].speach[UnityEngine.Random.Range(0, count)];
            }

            // The line is logged with the hunter's job and title. If no branch matched, the logged
            // text is the empty string.
            GameManager.getInstance().mChattingInfo.InsertHunterChat(getHunterData().job, getHunterData().title, result);

            try {
                // A running expression is stopped by name before the new one starts, so two
                // expressions never overlap. Stopping by name works because it is started with the
                // same method-name string.
                if (EmotionFlag) {
                    StopCoroutine("EmotionChange");
                    EmotionFlag = false;
                }
                // The expression id comes from the same speech row as the text. The try swallows
                // any exception from the lookup or the start.
                StartCoroutine("EmotionChange", (int)DataManager.getInstance().mAdminHunterSpeachData[selectSpeak].expression);
            } catch (Exception) {
            }

            // The text bubble is shown last, after the chat log and expression.
            MentCtrl.Show(result, talking);
        }
    }

    /// <summary>
    /// Overlays an expression skin on the hunter's Spine skeleton for 2.5 seconds, then overlays
    /// emotion_0. EmotionFlag is true while the coroutine runs, so SpeakTextShow can stop it first.
    /// </summary>
    IEnumerator EmotionChange(int expression) {
        EmotionFlag = true;
        // Expression 0 changes nothing and clears the flag at once. Ids outside 1 to 4, and body
        // indices outside the listed bands for ids 2 and 3, add no skin but still wait and then
        // apply emotion_0.
        if (expression != 0) {
            // The face attachments are added to the skeleton's current skin, so the outfit is
            // kept.
            Spine.Skin hunter = mAnimation.skeleton.Skin;

            if (expression == 1) {
                hunter.AddFromSkin(mAnimation.skeleton.Data.FindSkin("emotion_1"));
            } else if (expression == 2) {
                // Ids 2 and 3 choose one of three skins by bodyIndex band: 0–19 or 60–79, 20–39 or
                // 80–99, and 40–59 or 100–119.
                if ((getHunterData().bodyIndex >= 0 && getHunterData().bodyIndex <= 19) ||
            (getHunterData().bodyIndex >= 60 && getHunterData().bodyIndex <= 79)) {
                    // 근거리
                    hunter.AddFromSkin(mAnimation.skeleton.Data.FindSkin("emotion_2"));
                } else if ((getHunterData().bodyIndex >= 20 && getHunterData().bodyIndex <= 39) ||
                           (getHunterData().bodyIndex >= 80 && getHunterData().bodyIndex <= 99)) {
                    // 탱커
                    hunter.AddFromSkin(mAnimation.skeleton.Data.FindSkin("emotion_3"));
                } else if ((getHunterData().bodyIndex >= 40 && getHunterData().bodyIndex <= 59) ||
                           (getHunterData().bodyIndex >= 100 && getHunterData().bodyIndex <= 119)) {
                    // 원거리
                    hunter.AddFromSkin(mAnimation.skeleton.Data.FindSkin("emotion_4"));
                }
            } else if (expression == 3) {
                if ((getHunterData().bodyIndex >= 0 && getHunterData().bodyIndex <= 19) ||
           (getHunterData().bodyIndex >= 60 && getHunterData().bodyIndex <= 79)) {
                    // 근거리
                    hunter.AddFromSkin(mAnimation.skeleton.Data.FindSkin("emotion_5"));
                } else if ((getHunterData().bodyIndex >= 20 && getHunterData().bodyIndex <= 39) ||
                           (getHunterData().bodyIndex >= 80 && getHunterData().bodyIndex <= 99)) {
                    // 탱커
                    hunter.AddFromSkin(mAnimation.skeleton.Data.FindSkin("emotion_6"));
                } else if ((getHunterData().bodyIndex >= 40 && getHunterData().bodyIndex <= 59) ||
                           (getHunterData().bodyIndex >= 100 && getHunterData().bodyIndex <= 119)) {
                    // 원거리
                    hunter.AddFromSkin(mAnimation.skeleton.Data.FindSkin("emotion_7"));
                }
            } else if (expression == 4) {
                hunter.AddFromSkin(mAnimation.skeleton.Data.FindSkin("emotion_8"));
            }
            // When the coroutine is stopped during this wait, emotion_0 is not applied here; the
            // next expression overlays its own skin instead.
            yield return new WaitForSeconds(2.5f);
            hunter.AddFromSkin(mAnimation.skeleton.Data.FindSkin("emotion_0"));
        }
        EmotionFlag = false;
    }

    /// <summary>
    /// Hides only the text bubble and leaves the tap prompt unchanged.
    /// </summary>
    public void SpeakTextHide() {
        MentCtrl.Hide();
    }

    /// <summary>
    /// Removes every pending state from the hunter's queue without running any of them.
    /// </summary>
    public void FsmClearQueue() {
        getHunterData().mFsmQueue.Clear();
    }

    /// <summary>
    /// Adds a state to the end of the hunter's queue. When action is true, FsmActionQueue runs
    /// immediately, otherwise the state waits for a later call such as SpeakEnd.
    /// </summary>
    public void FsmInsertQueue(int state, bool action = false) {
        getHunterData().mFsmQueue.Enqueue(state);

        if (action) {
            FsmActionQueue();
        }
    }
}
