using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 교환소에 임대해 놓은 헌터 내 보유 리스트에 배치하는 프리팹
/// </summary>
public class ExHunterList : MonoBehaviour {
    
    public Text countText;               //리스트 타이틀의 텍스트
    public Text moneyCount;              //가격 텍스트
    public Image icon;                   //대표 이미지
    public string index;
    public bool possible;

    /// <summary>
    /// Taps on rows not marked possible are ignored.
    /// </summary>
    public void Click() {
        if(possible) {
            GameManager.getInstance().mExchangePop.HunterListClick(index);
        }
    }
}
