using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 헌터 건물 리스트의 프리팹
/// </summary>
public class HunterInfoList : MonoBehaviour {

    public GameObject clickObj;
    public Text title;                       //프리팹의 타이틀
    public Text level;                       //프리팹의 헌터레벨
    public Text coolTime;                    //프리팹의 남은 헌터 쿨타임
    public Image characterBodyImage;         //헌터 프로필 바디 이미지
    public Image characterCoostumeImage;     //헌터 프로필 코스튬 이미지
    public Image characterHatImage;          //헌터 프로필 머리 이미지
    public Image coolTimeBar;                //헌터 쿨타임 바
    public bool poss;                        //사용 가능한 지 아닌지
    public int type;
    public string mStringIndex;             //실행하고 싶을 땐 여길 타고
    public Text buttonText;                  //버튼의 텍스트
    public Image buttomImage;                //버튼 이미지가 뭐가 있지
    public Image buttomIconImage;            //버튼 패키지 일부가 둘로 나눠지기 때문에 필요한 이미지 

    public void Click() {
        if(poss) {
            // The popup is keyed by the string index, not by type.
            GameManager.getInstance().mBuildingReviveCheckPop.PopupShow(mStringIndex);
        }
    }
}
