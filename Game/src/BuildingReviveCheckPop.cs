/*
 * Asks the player to confirm reviving one hunter for cash. PopupShow stores the hunter key and
 * shows the price. Confirm charges the price, revives the hunter and closes the popup.
 */
using UnityEngine;
using UnityEngine.UI;
/** 일반 팝업창 */
public class BuildingReviveCheckPop : MonoBehaviour
{
	private string stringIndex;
	public Text desc;

	//======================================================================
	// 팝업창 닫기
	//======================================================================
	public void PopupClose()
	{
		GameManager.getInstance().UiClickSoundPlay();
		gameObject.SetActive( false ); // 비활성화
	}

	//======================================================================
	// 팝업창 켜기
	//======================================================================
	public void PopupShow(string hunterIndex)
	{
		GameManager.getInstance().UiClickSoundPlay();
		// The key must be stored before Init, because Init reads the hunter's revive value through
		// it to pick the price.
		stringIndex = hunterIndex;
        Init();
		gameObject.SetActive( true );
    }

    private void Init()
    {
        // The price comes from the cash array of the first revive-building entry, indexed by this
        // hunter's revive value.
        desc.text = DataManager.getInstance().mAdminReviveBuilding[0].cash[(int)GameManager.getInstance().mHunterData.data[stringIndex].revive] + "개를 사용해";
    }

    public void Confirm()
    {

        // Confirm reads the same price as Init. The revive runs only when CashMinus reports
        // success, and the building popup refreshes only when ReviveComp also returns true. The
        // popup closes in every case.
        if (GameManager.getInstance().CashMinus(DataManager.getInstance().mAdminReviveBuilding[0].cash[(int)GameManager.getInstance().mHunterData.data[stringIndex].revive]))
        {
            if (GameManager.getInstance().mHunterCtrl[stringIndex].ReviveComp())
            {
                GameManager.getInstance().mBuildingPop.ReviveRefresh();
            }
        }

        // 팝업닫기.
        PopupClose();
    }
}
