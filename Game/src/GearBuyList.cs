using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 상점에 배치되어 등급에 맞는 장비 도안을 판매하는 버튼의 리스트
/// 이 버튼을 누르면 우측 판매 창이 켜진다.
/// </summary>
public class GearBuyList : MonoBehaviour {

    public int index;                  //GearPatternData에 포함된 JsonData의 index
    /// <summary>
    /// The position in the popup's selection list, separate from the data index.
    /// </summary>
    public int listIndex;              //필요한 도안이 2종류로 제한되어서 있을 거라 추정되서 추가하게 됨
    public int gearIndex;              //Gear.json에 있는 실제 idx와 매칭
    public int inventoryIndex;
    public GameObject[] rating;        //별 수가 등급 만큼 활성화된 오브젝트
    public GameObject selectButton;    // 도안 선택 버튼
    public Text title;                //Gear 이름    
    public Text job;                   //클래스 종류
    public Text level;                 //등급 
    public Text money;                //필요한 골드량; 
    public Image icon;                 
    public Image iconBorder;          
    public Image iconEffect;

    /// <summary>
    /// Selection goes by listIndex, not by index.
    /// </summary>
    public void Select() {
        GameManager.getInstance().UiClickSoundPlay();
        GameManager.getInstance().mGearExchangePop.CheckSelect(listIndex);
    }

    /// <summary>
    /// Passes the data index, gear index and inventory slot together, so all three must describe
    /// the same entry.
    /// </summary>
    public void Detail() {
        GameManager.getInstance().UiClickSoundPlay();
        
        GameManager.getInstance().mUserGearDetailPop.PopupShow ( index, gearIndex, inventoryIndex, false, true );
    }
}
