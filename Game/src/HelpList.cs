using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 도움말의 상단 탭
/// </summary>
public class HelpList : MonoBehaviour {
    public int Idx;                                      //도움말의 인덱스
    public Text Contents;                                //도움말의 컨텐츠

    public void OnClick() {
        GameManager.getInstance().UiClickSoundPlay();
        GameManager.getInstance().mHelpPop.PopupShow(Idx);     //해당하는 HelpPop 출력
    }
}
