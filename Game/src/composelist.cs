using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A compose row; index is passed to PopupShow unchanged.
/// </summary>
public class ComposeList : MonoBehaviour
{
    public Image icon;
    public Text title;
    public Text count;

    public int index;       // 어드민 정렬순서, 1번부터. 0이면 아직 설정 안된 것.

    // 버튼 클릭
    public void Onclick()
    {
        GameManager.getInstance().mComposePop.PopupShow(index);
    }
}
