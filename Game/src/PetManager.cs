/*
 * Creates pets at runtime: each AddPetData call numbers a new pet, spawns its pooled object under
 * the hunter group, and registers its data and controller in GameManager. It then applies any shop
 * stat bonus for the pet's type and starts the pet's respawn coroutine.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class PetManager : MonoBehaviour
{
    private static PetManager mInstance = null;

    /// <summary>
    /// Holds the running pet number as an anti-cheat obscured int; Awake resets it, so numbering
    /// restarts at 1 each time this component wakes.
    /// </summary>
    public ObscuredInt mPetCount = 0;

    public static PetManager getInstance()
    {
        if (!mInstance)
        {
            mInstance = FindObjectOfType(typeof (PetManager)) as PetManager;
        }

        return mInstance;
    }

    private void Awake()
    {
        mInstance = this;
        mPetCount = 0;
    }

    public void AddPetData(ObscuredInt type)
    {
        // The counter advances before the duplicate check, so a number already present in mPetData
        // is used up without spawning a pet.
        mPetCount++;
        PetData data = new PetData();
        data.index = mPetCount;
        data.title = "pet" + mPetCount;
        data.type = type;

        if (!GameManager.getInstance().mPetData.data.ContainsKey(data.index.ToString()))
        {
            GameObject obj = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.PET_OBJ_NAME, 1, GameManager.getInstance().mHunterGroup);
            obj.transform.SetParent(GameManager.getInstance().mHunterGroup.transform);
            obj.name = "Pet";

            GameManager.getInstance().mPetData.data.Add(data.index.ToString(), data);
            GameManager.getInstance().mPetCtrl.Add(data.index.ToString(), obj.GetComponent<PetCtrl>());
            GameManager.getInstance().mPetCtrl[data.index.ToString()].Init(data.index, data.type);

            // Types 12, 13 and 14 add the first valueFirst entry of the matching shop item to
            // mPetBloodUp, mPetArmorUp or mPetAttackUp and refresh the status UI. A failed lookup
            // or parse is swallowed, so the pet still spawns without the bonus.
            try
            {
                if (data.type == 12)
                {//펫 체력 회복
                    GameManager.getInstance().mUserData.mPetBloodUp += int.Parse(DataManager.getInstance().mAdminShopData[data.type].valueFirst[0]);
                    GameManager.getInstance().ResetStatusUpUi();
                }
                else if (data.type == 13)
                {//펫 방어력 증가
                    GameManager.getInstance().mUserData.mPetArmorUp += int.Parse(DataManager.getInstance().mAdminShopData[data.type].valueFirst[0]);
                    GameManager.getInstance().ResetStatusUpUi();
                }
                else if (data.type == 14)
                {//펫 공격력 증가
                    GameManager.getInstance().mUserData.mPetAttackUp += int.Parse(DataManager.getInstance().mAdminShopData[data.type].valueFirst[0]);
                    GameManager.getInstance().ResetStatusUpUi();
                }
            }
            catch (Exception)
            {
            }

            // The coroutine is hosted by this manager, so it stops if this manager's GameObject is
            // deactivated or destroyed.
            StartCoroutine(GameManager.getInstance().mPetCtrl[data.index.ToString()].RandomRespawn());
        }
    }
}
