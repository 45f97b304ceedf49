using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 도안을 활용해서 Gear를 만드는 버튼의 리스트
/// 이 버튼을 누르면 우측 판매 창이 켜진다.
/// </summary>
public class GearCreateList : MonoBehaviour {
    public Image gearImage;            //Gear 아이콘
    public Image gearEffect;           //기어 이펙트
    public Image buttonImage;          //좌측의 제작 사진 
    public GameObject[] rating;  //별 수가 등급 만큼 활성화된 오브젝트
    public Text title;                 //Gear 이름
    /// <summary>
    /// The expected range is 1 to 3.
    /// </summary>
    public int type;                //도안의 종류, 1~3;
    public int gearIndex;              //GearData 통합 번호 
    public int ratingValue;            // 도안 등급
    public bool createCheck;

    /// <summary>
    /// Without createCheck the click sound plays but nothing opens.
    /// </summary>
    public void Onclick() {
        GameManager.getInstance().UiClickSoundPlay();
        if(createCheck) {
            GameManager.getInstance().mGearCreatePop.PopupShow(type, gearIndex, ratingValue);
        }
    }
}
