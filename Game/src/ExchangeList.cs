using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 메인 광장에서 교환소에 뜨는 루트 박스 리스트
/// </summary>
public class ExchangeList : MonoBehaviour {

    /// <summary>
    /// Row in the exchange list. A tap either cancels a pending reservation or opens the purchase
    /// popup for this entry.
    /// </summary>
    public Image icon;                   //좌측 아이콘
    public Text title;                   //좌측 타이틀 텍스트
    public Text cnt;                     //좌측 갯수
    public Text buttonText;              //우측 버튼 텍스트
    public Image buttonImage;            //우측 버튼 이미지
    public int index;                   //중앙에서 쓸 인덱스 값
    public int reservation;            // 예약 구매 값

    public void Onclick() {
        GameManager.getInstance().UiClickSoundPlay();
        // A positive reservation means a purchase is already booked, so the tap clears it and
        // redraws the popup instead of opening it.
        if(reservation > 0) {
            // Item data is keyed by the index as a string, so index must match an existing key.
            GameManager.getInstance().mItemData.data[index.ToString()].reservation = 0;
            GameManager.getInstance().mExchangeSelectPop.Refresh();
        }
        else { 
            GameManager.getInstance().mExchangeSelectPop.PopupShow(index);
        }
    }
}
