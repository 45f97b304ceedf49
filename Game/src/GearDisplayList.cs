using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// GearDisplayPop에 배치해서 구매중인 GEar를 보여줌.
/// 눌를 시 구매 하러 감..
/// </summary>
public class GearDisplayList : MonoBehaviour {

    /// <summary>
    /// The value is passed as the first popup argument, so it must stay within 0 to 2.
    /// </summary>
    public int gearInventoryType;      // 0 = Have, 1 = Buy, 2 = Used
    public int gearIndex;              //GearData의 인덱스
    public int inventoryIndex;     
    public Image gearImage;            //Gear 아이콘
    public Image gearBorderImage;            //Gear 아이콘 테두리
    public Image gearEffect;           //기어 이펙트
    public GameObject[] rating;        //별 수가 등급 만큼 활성화된 오브젝트
    public Text title;                 //Gear 이름
    public Text gearEnable;
    public Text buyGold;                 //구매 골드

    public void Onclick() {
        GameManager.getInstance().UiClickSoundPlay();
        // The flags are the reverse of GearBuyList.Detail (true, false here), which puts the popup
        // in display mode.
        GameManager.getInstance().mUserGearDetailPop.PopupShow( gearInventoryType, gearIndex, inventoryIndex, true, false );
    }
}
