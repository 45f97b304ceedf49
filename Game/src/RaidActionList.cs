/*
 * Drives the raid corridor screen. Init sets up the progress bar, background tint and option
 * markers for the current map. RaidTimeLoop then advances raid time on each call and spawns a
 * monster wave through CreateEvil once a floor's time is used up, while RaidFightStart and
 * RaidReOrder hand control to the hunter slots. At the end, ChestShow presents the reward chest
 * with a blinking prompt. ChestClick grants the rewards and starts ChestClickAction, which
 * animates the chest, fades the screen to black and back, shows the result and hides this view.
 * Raid progress is read from and written to GameManager's mRaidData throughout, and the mMapIndex
 * set by Init picks the admin raid row that CreateEvil uses.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;



public class RaidActionList : MonoBehaviour 
{
    public   AudioSource audioChest;
    public  ParticleSystem Particle;           
    public RaidHunterCtrl [] mRaidHunterCtrl;                   // 사냥꾼 슬롯
    public RaidEvilCtrl [] mRaidEvilCtrl;                       // 몬스터 슬롯
    public Image bar;                                           // 복도 진행 바    
    public BackgroundCtrl mBackgroundCtrl;                      // 복도 배경
    public GameObject gearGroup;                                // 획득한 유물
    public GameObject chestGroup;                               // 상자 그룹
    public GameObject clickChest;                               // 상자 터치
    public GameObject clickNoChest;                             // 유물 터치
    public GameObject Click;                                    // 클릭
    public Text graphText;                                      // 그래프 텍스트    
    public Image chestIcon;                                     // 보상 아이콘
    public GameObject [] gearRating;                            // 획득 장비 등급
    public Image inventoryImage;                                // 장비 아이콘
    public Image inventoryBgImage;                              // 장비 배경 아이콘
    public Text inventoryLevel;                                 // 장비 레벨
    /// <summary>
    /// Set in Init to half of mGraph's width and subtracted from the icon's x in Init and
    /// RaidTimeLoop, so 0% progress places the icon at 14 minus half the graph width.
    /// </summary>
    private float               tick;                           // 그래프 위치 조정용 틱
    public RectTransform mGraph;                                // 전체 그래프
    public RectTransform mGraphFire;
    public RectTransform mGraphIcon;                           
    public RectTransform gearGroupRect;                         // 장비 그룹 위치
    public GameObject mHunterGroup;                             // 탈출불가능용 오브제                

    public bool[] mReadyCheck;                                  // 출발 버튼 클릭시 카운트해서 준비가 다되었는가

    public int mRaidIndex;                                      // Raid 진행시 사용할 인덱스
    public int mMapIndex;                                       // 맵 인덱스

    public string mRaidStringIndex;                             // Raid의 스트링 인덱스

    // 선택 이미지
    public  GameObject Atk;
    public  GameObject Def;
    public  GameObject Hp;
    public  GameObject AbilUp;
    public  GameObject AbilDown;

    // 한번 실행용
    private bool CheckTickTokFlag = true;

    private Coroutine restRoutine = null;
    /// <summary>
    /// Handle of the blinking CheckTickTok coroutine; ChestShow starts one only while this is null,
    /// and ChestClick sets it back to null so a later chest can start a new one.
    /// </summary>
    private Coroutine Routine = null;

    //
    // Action
    // 
    public void Show()
    {
        gameObject.SetActive(true);
    }
    
    public void Hide()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Must run before CreateEvil, because getRaidData reads the admin raid row at the mapIndex
    /// stored here.
    /// </summary>
    public void Init(int mapIndex)
    {
        mMapIndex   = mapIndex;        
        // Progress is elapsed time over the whole raid, mFinishTime per floor times mFinishFloor
        // floors: with mNowTime 150, mFinishTime 60 and mFinishFloor 5 the bar fills 150/300 = 0.5
        // and the text reads 50%.
        bar.fillAmount  = (float)((int)GameManager.getInstance().mRaidData.mNowTime) / (float)((int)GameManager.getInstance().mRaidData.mFinishTime * (int)GameManager.getInstance().mRaidData.mFinishFloor);
        graphText.text = (int)(bar.fillAmount * 100) + "%";
        tick = ((mGraph.rect.width / 2));

        // Icon x is the filled width plus 14, shifted left by half the graph width: at 0.5 fill
        // the two width terms cancel and x is 14.
        mGraphIcon.localPosition = new Vector3((mGraph.rect.width* bar.fillAmount) + 14.0f-  tick , 17.0f, 0);

        gearGroup.SetActive(false);
        chestGroup.SetActive(false);

        // Any exception while picking the background is caught and dropped, leaving whatever
        // sprites and colors were already assigned.
        try
        {            
            // Background images repeat every five maps, so mapIndex 12 uses image 2.
            int mapImageIndex = (int)GameManager.getInstance().mRaidData.mapIndex % 5;
            mBackgroundCtrl.Background01.sprite = ImageManager.getInstance().mRaidMapList[mapImageIndex];
            mBackgroundCtrl.Background02.sprite = ImageManager.getInstance().mRaidMapList[mapImageIndex];
            // Tint is chosen by tiers of five maps, tested from the highest: mapIndex 17 fails the
            // >= 20 test and gets the 108,100,119 tint, and 0 to 4 stay white.
            if((int)GameManager.getInstance().mRaidData.mapIndex >= 20)
            {
                mBackgroundCtrl.Background01.color = new Color32(97, 97, 97, 255);
                mBackgroundCtrl.Background02.color = new Color32(97, 97, 97, 255);
            }
            else if ((int)GameManager.getInstance().mRaidData.mapIndex >= 15)
            {
                mBackgroundCtrl.Background01.color = new Color32(108, 100, 119, 255);
                mBackgroundCtrl.Background02.color = new Color32(108, 100, 119, 255);
            }
            else if ((int)GameManager.getInstance().mRaidData.mapIndex >= 10)
            {
                mBackgroundCtrl.Background01.color = new Color32(195, 139, 139, 255);
                mBackgroundCtrl.Background02.color = new Color32(195, 139, 139, 255);
            }
            else if ((int)GameManager.getInstance().mRaidData.mapIndex >= 5)
            {
                mBackgroundCtrl.Background01.color = new Color32(170, 182, 219, 255);
                mBackgroundCtrl.Background02.color = new Color32(170, 182, 219, 255);
            }
            else
            {
                mBackgroundCtrl.Background01.color = new Color32(255, 255, 255, 255);
                mBackgroundCtrl.Background02.color = new Color32(255, 255, 255, 255);
            }

        }
        catch (System.Exception e)
        {
            
        }
        
        

        // 고르고 시작했을때 뛰어 넘는 정보
        // 공격력
        if ((bool)GameManager.getInstance().mRaidData.option[0])
        {
            Atk.SetActive(true);
        }
        else
        {
            Atk.SetActive(false);
        }

        // 방어력
        if ((bool)GameManager.getInstance().mRaidData.option[1])
        {
            Def.SetActive(true);
        }
        else
        {
            Def.SetActive(false);
        }

        // HP
        if ((bool)GameManager.getInstance().mRaidData.option[2])
        {
            Hp.SetActive(true);
        }
        else
        {
            Hp.SetActive(false);
        }

        // 특성
        if ((bool)GameManager.getInstance().mRaidData.abilUp)
        {
            AbilUp.SetActive(true);
        }
        else
        {
            AbilUp.SetActive(false);
        }

        // 특성
        if ((bool)GameManager.getInstance().mRaidData.abilDown)
        {
            AbilDown.SetActive(true);
        }
        else
        {
            AbilDown.SetActive(false);
        }
    }

    /// <summary>
    /// Admin row for the map given to Init; mMapIndex must be a valid index into mAdminRaidData.
    /// </summary>
    private AdminRaidData getRaidData()
    {
        return DataManager.getInstance().mAdminRaidData[mMapIndex];
    }

    //
    // 몬스터 입장
    // 
    public void CreateEvil()
    {
        // 층이 최고층이면 보스 출현
        if ((int)GameManager.getInstance().mRaidData.mNowFloor == (int)GameManager.getInstance().mRaidData.mFinishFloor - 1)
        {
            // Boss branch: it runs when mNowFloor equals mFinishFloor - 1, so with mFinishFloor 5
            // the boss appears on floor 4, floors counting from 0.
            EvilData evilDataItem = new EvilData();
            RaidEvilData raidEvilDataItem = new RaidEvilData();

            // The counter gives each created monster a new index, which also serves as its string
            // key in both mEvilData.data and mRaidData.evil.
            GameManager.getInstance().mUserData.mCreateEvilCount++;

            evilDataItem.index = GameManager.getInstance().mUserData.mCreateEvilCount;
            // Boss stats come from the admin row's boss fields, not from the per-floor arrays used
            // for regular monsters.
            evilDataItem.evilIndex = getRaidData().bossEvilIndex;
            evilDataItem.evilType = DataManager.getInstance().mAdminEvilData[(int)evilDataItem.evilIndex].type;
            evilDataItem.exp = getRaidData().bossExp;
            evilDataItem.gold = getRaidData().bossGold;
            evilDataItem.position = new Vector3(0, 0, 0); ;
            evilDataItem.state = 0;
            evilDataItem.damage = getRaidData().bossDamage;
            evilDataItem.armor = getRaidData().bossArmor;
            evilDataItem.hp = getRaidData().bossHp;
            evilDataItem.nowHp = getRaidData().bossHp;
            evilDataItem.raidIndex = mMapIndex;

            // Admin area values 0 to 3 map to the three hunting areas and the first boss area; any
            // other value falls through to the dungeon area.
            if ((int)DataManager.getInstance().mAdminEvilData[(int)evilDataItem.evilIndex].area == 0)
                evilDataItem.areaIndex = ConstantData.AREA_HUNTING1_IDX;
            else if ((int)DataManager.getInstance().mAdminEvilData[(int)evilDataItem.evilIndex].area == 1)
                evilDataItem.areaIndex = ConstantData.AREA_HUNTING2_IDX;
            else if ((int)DataManager.getInstance().mAdminEvilData[(int)evilDataItem.evilIndex].area == 2)
                evilDataItem.areaIndex = ConstantData.AREA_HUNTING3_IDX;
            else if ((int)DataManager.getInstance().mAdminEvilData[(int)evilDataItem.evilIndex].area == 3)
                evilDataItem.areaIndex = ConstantData.AREA_BOSS1_IDX;
            else
                evilDataItem.areaIndex = ConstantData.AREA_DUNGEON_IDX;

            // The boss always takes list slot 0.
            raidEvilDataItem.listIndex = 0;
            raidEvilDataItem.order = 0;
            raidEvilDataItem.respawn = false;

            GameManager.getInstance().mEvilData.data.Add(evilDataItem.index.ToString(), evilDataItem);
            GameManager.getInstance().mRaidData.evil.Add(evilDataItem.index.ToString(), raidEvilDataItem);

            // Only slot 0 is live; slots 1 to 4 are marked dead and hidden, so this branch expects
            // at least five entries in mRaidEvilCtrl and mEvilDie.
            GameManager.getInstance().mRaidData.mEvilDie[0] = false;
            mRaidEvilCtrl[0].Show();
            mRaidEvilCtrl[0].Init(evilDataItem.index, mMapIndex,0);
            mRaidEvilCtrl[0].FirstVisit();

            GameManager.getInstance().mRaidData.mEvilDie[1] = true;
            GameManager.getInstance().mRaidData.mEvilDie[2] = true;
            GameManager.getInstance().mRaidData.mEvilDie[3] = true;
            GameManager.getInstance().mRaidData.mEvilDie[4] = true;

            mRaidEvilCtrl[1].Hide();
            mRaidEvilCtrl[2].Hide();
            mRaidEvilCtrl[3].Hide();
            mRaidEvilCtrl[4].Hide();

        }
        else
        {
            // Regular floor: every slot gets a new monster picked at random.
            for (int i = 0; i < mRaidEvilCtrl.Length; i++)
            {

                EvilData evilDataItem = new EvilData();
                RaidEvilData raidEvilDataItem = new RaidEvilData();

                // The integer Random.Range excludes its upper bound, so rand runs from 0 to Length
                // - 1; an empty evilIndex would make the lookup below throw.
                int rand = Random.Range(0, getRaidData().evilIndex.Length);        // 랜덤으로 몬스터 출현

                GameManager.getInstance().mUserData.mCreateEvilCount++;

                evilDataItem.index = GameManager.getInstance().mUserData.mCreateEvilCount;

                evilDataItem.evilIndex = getRaidData().evilIndex[rand];                                 // 인덱스
                evilDataItem.evilType = DataManager.getInstance().mAdminEvilData[(int)evilDataItem.evilIndex].type;
                // exp and gold are per-floor arrays indexed by mNowFloor, so they need at least
                // mNowFloor + 1 entries.
                evilDataItem.exp = getRaidData().exp[GameManager.getInstance().mRaidData.mNowFloor];    // 경험치
                evilDataItem.position = new Vector3(0, 0, 0); ;                                         // 몬스터 입장 위치 조정
                evilDataItem.state = 0;                                                                 // 등장 상태
                evilDataItem.gold = getRaidData().gold[GameManager.getInstance().mRaidData.mNowFloor];  // 금화
                // Damage, armor and hp are the same for every regular monster of the map, whatever
                // the floor.
                evilDataItem.damage = getRaidData().damage;
                evilDataItem.armor = getRaidData().armor;
                evilDataItem.hp = getRaidData().hp;
                evilDataItem.nowHp = getRaidData().hp;
                evilDataItem.raidIndex = mMapIndex;

                if ((int)DataManager.getInstance().mAdminEvilData[(int)evilDataItem.evilIndex].area == 0)
                    evilDataItem.areaIndex = ConstantData.AREA_HUNTING1_IDX;
                else if ((int)DataManager.getInstance().mAdminEvilData[(int)evilDataItem.evilIndex].area == 1)
                    evilDataItem.areaIndex = ConstantData.AREA_HUNTING2_IDX;
                else if ((int)DataManager.getInstance().mAdminEvilData[(int)evilDataItem.evilIndex].area == 2)
                    evilDataItem.areaIndex = ConstantData.AREA_HUNTING3_IDX;
                else if ((int)DataManager.getInstance().mAdminEvilData[(int)evilDataItem.evilIndex].area == 3)
                    evilDataItem.areaIndex = ConstantData.AREA_BOSS1_IDX;
                else
                    evilDataItem.areaIndex = ConstantData.AREA_DUNGEON_IDX;

                // listIndex and order both equal the slot number, tying this record to
                // mRaidEvilCtrl[i].
                raidEvilDataItem.listIndex = i;
                raidEvilDataItem.order = i;
                raidEvilDataItem.respawn = false;

                GameManager.getInstance().mEvilData.data.Add(evilDataItem.index.ToString(), evilDataItem);
                GameManager.getInstance().mRaidData.evil.Add(evilDataItem.index.ToString(), raidEvilDataItem);

                GameManager.getInstance().mRaidData.mEvilDie[i] = false;

                mRaidEvilCtrl[i].Show();
                mRaidEvilCtrl[i].Init(evilDataItem.index, mMapIndex, i);
                mRaidEvilCtrl[i].FirstVisit();
            }
        }
    }

    /// <summary>
    /// Stops the corridor scroll and makes each living hunter start fighting.
    /// </summary>
    public void RaidFightStart()
    {
        // The stop and the fight calls run only while MoveFlag reports movement, so repeated calls
        // after the stop do nothing.
        if (GameManager.getInstance().mRaidInfo.mRaidActionList.mBackgroundCtrl.MoveFlag())
        {
            mBackgroundCtrl.MoveStop();
            // The loop runs over the raid's hunter count but indexes mRaidHunterCtrl, so there
            // must be at least as many slots as hunters; dead hunters are looked up by each slot's
            // mListIndex and skipped.
            for (int i = 0; i < GameManager.getInstance().mRaidData.hunter.Count; i++)
            {
                if (!(bool)GameManager.getInstance().mRaidData.mHunterDie[mRaidHunterCtrl[i].mListIndex])
                { 
                    mRaidHunterCtrl[i].RaidFightStart();
                }
            }
        }        
    }

    public void RaidReOrder()
    {
        for (int i = 0; i < GameManager.getInstance().mRaidData.hunter.Count; i++)
        {
            // Hunters that are dead or already in the reorder state are skipped, so none is
            // restarted in the middle of a reorder.
            if (!(bool)GameManager.getInstance().mRaidData.mHunterDie[mRaidHunterCtrl[i].mListIndex] && GameManager.getInstance().mHunterData.data[mRaidHunterCtrl[i].mStringIndex].state != ConstantUnitData.UNIT_FSM_RAID_REORDER)
            {
                mRaidHunterCtrl[i].FirstVisitSort();
            }                
        }
    }

    // 틱 틱
    IEnumerator CheckTickTok()
    {
        // The flag is read once per 0.5 s wake-up, so after ChestClick clears it the coroutine
        // ends at its next wake-up without toggling again.
        while (CheckTickTokFlag)
        {
            if (Click.activeSelf)
            {
                Click.SetActive(false);
            }
            else
            {
                Click.SetActive(true);
            }
            yield return new WaitForSeconds(0.5f);
        }
    }

    
    public void ChestShow()
    { 
        // rewardYn selects a gear reward; otherwise the reward is an item shown by rewardMetIndex.
        if((bool)GameManager.getInstance().mRaidData.rewardYn)
        {
            inventoryLevel.text = (GameManager.getInstance().LevelChangeString((int)GameManager.getInstance().mRaidData.gearData.level));
            inventoryImage.sprite = GameManager.getInstance().GetGearImage((int)GameManager.getInstance().mRaidData.gearData.index, (int)GameManager.getInstance().mRaidData.gearData.gearIndex, (int)GameManager.getInstance().mRaidData.gearData.level);
            inventoryImage.transform.localScale = new Vector3(1, 1, 1);

            // The background sprite is chosen by the gear's group.
            inventoryBgImage.sprite = ImageManager.getInstance().mGearEffectImage[(int)GameManager.getInstance().mRaidData.gearData.group];
            inventoryBgImage.gameObject.SetActive(true);
            
            // All stars are cleared, then rating + 1 are lit, so rating 2 shows 3 stars;
            // gearRating needs at least rating + 1 entries.
            for (int i = 0; i < gearRating.Length; i++)
            {
                gearRating[i].SetActive(false);
            }

            for (int i = 0; i < (int)GameManager.getInstance().mRaidData.gearData.rating + 1; i++)
            {
                gearRating[i].SetActive(true);
            }
        }
        else
        {            
            inventoryLevel.text = string.Empty;
            inventoryImage.sprite = GameManager.getInstance().GetMetImage((int)GameManager.getInstance().mRaidData.rewardMetIndex);
            inventoryBgImage.gameObject.SetActive(false);
            // Item rewards are drawn at half scale, with no background or stars.
            inventoryImage.transform.localScale = new Vector3(0.5f, 0.5f, 1);
            for(int i =0; i < gearRating.Length; i++)
            {
                gearRating[i].SetActive(false);
            }
        }


        //상승 아이템 표시
        if ((int)GameManager.getInstance().mRaidData.mapIndex >= 20)
        {
            // The upgrade item uses the same five-map tiers as the background: mapIndex 0 to 4
            // gets 161, each higher tier adds one, and 20 or more gets 165.
            GameManager.getInstance().mRaidInfo.rewardUpgadeIcon.sprite = GameManager.getInstance().GetMetImage(165);
            GameManager.getInstance().mRaidInfo.rewardUpgadeTitle.text = DataManager.getInstance().mAdminItemData[165].title;
        }
        else if ((int)GameManager.getInstance().mRaidData.mapIndex >= 15)
        {
            GameManager.getInstance().mRaidInfo.rewardUpgadeIcon.sprite = GameManager.getInstance().GetMetImage(164);
            GameManager.getInstance().mRaidInfo.rewardUpgadeTitle.text = DataManager.getInstance().mAdminItemData[164].title;
        }
        else if ((int)GameManager.getInstance().mRaidData.mapIndex >= 10)
        {
            GameManager.getInstance().mRaidInfo.rewardUpgadeIcon.sprite = GameManager.getInstance().GetMetImage(163);
            GameManager.getInstance().mRaidInfo.rewardUpgadeTitle.text = DataManager.getInstance().mAdminItemData[163].title;
        }
        else if ((int)GameManager.getInstance().mRaidData.mapIndex >= 5)
        {
            GameManager.getInstance().mRaidInfo.rewardUpgadeIcon.sprite = GameManager.getInstance().GetMetImage(162);
            GameManager.getInstance().mRaidInfo.rewardUpgadeTitle.text = DataManager.getInstance().mAdminItemData[162].title;
        }
        else
        {
            GameManager.getInstance().mRaidInfo.rewardUpgadeIcon.sprite = GameManager.getInstance().GetMetImage(161);
            GameManager.getInstance().mRaidInfo.rewardUpgadeTitle.text = DataManager.getInstance().mAdminItemData[161].title;
        }
        
        // Shows the closed chest, frame 0, with the chest tap target active and the reward tap
        // target hidden.
        chestGroup.SetActive(true);
        clickChest.SetActive(true);
        clickNoChest.SetActive(false);
        gearGroup.SetActive(false);
        chestIcon.sprite = ImageManager.getInstance().mChest[0];


        // Starts at most one blink coroutine; a non-null Routine means one is already tracked.
        if (Routine == null)
        {
            CheckTickTokFlag = true;
            Routine = StartCoroutine(CheckTickTok());
        }
        

        GameManager.getInstance().mRaidInfo.Exit.SetActive(false);
        
        // 현재 상자 창이 떠있어서 다른 팝업과 겹치지 않도록 처리
        GameManager.getInstance().mRaidInfo.ChestShow = true;
    }

    public void ChestClick()
    {
        // 현재 상자 여는 버튼과 겹쳐서 받음으로 처리
        SoundManager.getInstance().PlayUIClip(ConstantData.UI_PRESS_SOUND);
        // Stopping the blink and clearing Routine lets a later ChestShow start it again.
        CheckTickTokFlag = false;
        Click.SetActive(false);
        Routine = null;
        

        // 레이드 보상 획득
        if ((bool)GameManager.getInstance().mRaidData.rewardYn)
        {
            // A failure in the gear grant is caught and dropped, and the grants after it still
            // run.
            try
            {
                if (GameManager.getInstance().mRaidData.gearData != null)
                {
                    GameManager.getInstance().GearAddData(GameManager.getInstance().mRaidData.gearData);                    
                    GameManager.getInstance().setGearData();
                }
            }
            catch (System.Exception e)
            {

            }
        }
        else
        {
            try
            {
                // Adds rewardMetCount to the item's stored count; if the key is missing, the throw
                // is swallowed and nothing is added.
                ItemData msData = GameManager.getInstance().mItemData.data[GameManager.getInstance().mRaidData.rewardMetIndex.ToString()];

                msData.count = msData.count + GameManager.getInstance().mRaidData.rewardMetCount;
                GameManager.getInstance().mItemData.data[GameManager.getInstance().mRaidData.rewardMetIndex.ToString()].newCheck = true;
            }
            catch (System.Exception e)
            {

            }
        }

        // The tier item and the second item share one try, so if the first lookup throws, the
        // second grant is skipped as well.
        try
        {
            string metIndex;

            if ((int)GameManager.getInstance().mRaidData.mapIndex >= 20)
            {
                metIndex = "165";
            }
            else if ((int)GameManager.getInstance().mRaidData.mapIndex >= 15)
            {
                metIndex = "164";
            }
            else if ((int)GameManager.getInstance().mRaidData.mapIndex >= 10)
            {
                metIndex = "163";
            }
            else if ((int)GameManager.getInstance().mRaidData.mapIndex >= 5)
            {
                metIndex = "162";
            }
            else
            {
                metIndex = "161";
            }

            // 상승된 아이템 획득
            ItemData msData = GameManager.getInstance().mItemData.data[metIndex];

            // Both amounts come from the admin raid row chosen by mRaidMoreInfoPop.mMapIndex.
            msData.count = msData.count +  DataManager.getInstance().mAdminRaidData[GameManager.getInstance().mRaidMoreInfoPop.mMapIndex].improve;
            GameManager.getInstance().mItemData.data[metIndex].newCheck = true;
            // Gem
            ItemData adData = GameManager.getInstance().mItemData.data["31"];

            adData.count = adData.count + DataManager.getInstance().mAdminRaidData[GameManager.getInstance().mRaidMoreInfoPop.mMapIndex].gem;
            GameManager.getInstance().mItemData.data["31"].newCheck = true;
        }
        catch (System.Exception e)
        {

        }

        clickChest.SetActive(false);
        clickNoChest.SetActive(true);

        chestIcon.sprite = ImageManager.getInstance().mChest[0];

        // Rewards and RaidResult take effect at once; the visual sequence started next plays out
        // over the following seconds.
        GameManager.getInstance().mRaidInfo.RaidResult(true);

       
        StartCoroutine(ChestClickAction());
    }

    IEnumerator ChestClickAction()
    {
        // Steps through the chest frames 0.2 s apart; after showing frame 1 it waits an extra 1 s
        // and turns on the particles.
        for(int i = 0; i < ImageManager.getInstance().mChest.Length; i++)
        {
            chestIcon.sprite = ImageManager.getInstance().mChest[i];
            if (i == 1) {
                yield return new WaitForSeconds(1.0f);
                Particle.gameObject.SetActive (true);
            }
            yield return new WaitForSeconds(0.2f);
        }

        SoundManager.getInstance().PlayClip(audioChest, ConstantData.RAID_OPEN_SOUND);

        gearGroup.SetActive(true);

        // The reward group starts at y -55 and rises 2 per frame, with the test after the frame is
        // drawn, so it stops at -9 after 23 frames.
        gearGroupRect.localPosition = new Vector3(gearGroupRect.localPosition.x, -55.0f);

        while (true)
        {
            gearGroupRect.localPosition = new Vector3(gearGroupRect.localPosition.x, gearGroupRect.localPosition.y+2);
            yield return null;
            if (gearGroupRect.localPosition.y > -10.0f)
                break;
        }

        clickChest.SetActive(false);
        clickNoChest.SetActive(false);

        while (true)
        {
            // Then it drops 2 per frame until it is below -35; from -9 that ends at -37.
            gearGroupRect.localPosition = new Vector3(gearGroupRect.localPosition.x, gearGroupRect.localPosition.y - 2);
            yield return null;
            if (gearGroupRect.localPosition.y < -35.0f)
                break;
        }

        // Two slow bobs of 0.3 per frame, up past -25 and back below -35.
        for(int i =0; i < 2; i++)
        {
            while (true)
            {
                gearGroupRect.localPosition = new Vector3(gearGroupRect.localPosition.x, gearGroupRect.localPosition.y + 0.3f);
                yield return null;
                if (gearGroupRect.localPosition.y > -25.0f)
                    break;
            }

            while (true)
            {
                gearGroupRect.localPosition = new Vector3(gearGroupRect.localPosition.x, gearGroupRect.localPosition.y - 0.3f);
                yield return null;
                if (gearGroupRect.localPosition.y < -35.0f)
                    break;
            }
        }


        byte colorV =0;

        GameManager.getInstance().mRaidInfo.hideTitle.text = string.Empty;
        GameManager.getInstance().mRaidInfo.hideBg.color = new Color32(0,0,0,0);
        GameManager.getInstance().mRaidInfo.mHideObj.SetActive(true);

        while (true)
        {
            // Alpha rises by 10 per frame from 0; at 230 it passes 220 and is set to fully opaque,
            // so the byte never wraps.
            colorV += 10;
            if (colorV> 220)
            {
                GameManager.getInstance().mRaidInfo.hideBg.color = new Color32(0, 0, 0, 255);
                break;
            }
            else
            {
                GameManager.getInstance().mRaidInfo.hideBg.color = new Color32(0, 0, 0, colorV);
            }
            yield return null;            
        }

        // The result panel appears and the hunters are hidden while the screen is fully black.
        GameManager.getInstance().mRaidInfo.ResultShow();
        for (int i = 0; i < mRaidHunterCtrl.Length; i++)
        {
            mRaidHunterCtrl[i].Hide();
        }

        yield return new WaitForSeconds(0.5f);



        colorV = 255;
        while (true)
        {
            // Fades back out by 10 per frame from 255; the last steps are 25 and then 15, which is
            // below 20 and clears the alpha before the byte could wrap below 0.
            colorV -= 10;
            if (colorV < 20)
            {
                GameManager.getInstance().mRaidInfo.hideBg.color = new Color32(0, 0, 0, 0);                
                break;
            }
            else
            {
                GameManager.getInstance().mRaidInfo.hideBg.color = new Color32(0, 0, 0, colorV);                
            }
            yield return null;
        }        
        GameManager.getInstance().mRaidInfo.mHideObj.SetActive(false);
        // Hiding this object ends the raid corridor view once the fade has finished.
        Hide();
    }

    
    public void BackgroundHunterAdd(Transform trans, int listIndex)
    {
        // Each list is checked on its own, so neither gets duplicates, and one can gain an entry
        // while the other already has it.
        if (!mBackgroundCtrl.hunterTrans.Contains(trans))
        {
            mBackgroundCtrl.hunterTrans.Add(trans);
        }

        if (!mBackgroundCtrl.hunterOrder.Contains(listIndex))
        {
            mBackgroundCtrl.hunterOrder.Add(listIndex);
        }
    }

    public void BackgroundHunterDelete (Transform trans, int listIndex)
    {
        // As in BackgroundHunterAdd, the transform and the index are removed independently of each
        // other.
        if (mBackgroundCtrl.hunterTrans.Contains(trans))
        {
            mBackgroundCtrl.hunterTrans.Remove(trans);
        }

        if (mBackgroundCtrl.hunterOrder.Contains(listIndex))
        {
            mBackgroundCtrl.hunterOrder.Remove(listIndex);
        }
    }

    
    public void RaidTimeLoop()
    {
        // One call advances raid time by one unit and redraws the bar and icon with the same
        // formulas as Init.
        GameManager.getInstance().mRaidData.mNowTime++;

        bar.fillAmount = (float)((int)GameManager.getInstance().mRaidData.mNowTime) / (float)((int)GameManager.getInstance().mRaidData.mFinishTime * (int)GameManager.getInstance().mRaidData.mFinishFloor);
        graphText.text = (int)(bar.fillAmount * 100) + "%";
        mGraphIcon.localPosition = new Vector3((mGraph.rect.width * bar.fillAmount) + 14.0f - tick, 17.0f, 0);
               
        // A wave spawns once time reaches the end of the current floor: with mFinishTime 60 and
        // mNowFloor 1, that happens at mNowTime 120.
        if ((int)GameManager.getInstance().mRaidData.mNowTime >= ((int)GameManager.getInstance().mRaidData.mNowFloor+1) * (int)GameManager.getInstance().mRaidData.mFinishTime)
        {            
            GameManager.getInstance().mRaidData.mCreateFlag = true;
            CreateEvil();            
        }
    }
}
