using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 교환소에 임대해 놓은 헌터 내 보유 리스트에 배치하는 프리팹
/// </summary>
public class ExUserList : MonoBehaviour {
    
    public Text countText;               //리스트 타이틀의 텍스트
    public Image icon;                   //대표 이미지
    public string index;
    Coroutine routine;

    public bool possible;

    /// <summary>
    /// The possible flag is not checked here.
    /// </summary>
    public void Click() {
        GameManager.getInstance().mExchangePop.UserListClick(index);
    }
}
