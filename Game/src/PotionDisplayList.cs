using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 전반적인 부분에서 사용되는 존재하는 포션, 올이템을 표시하는 리스트
/// </summary>
public class PotionDisplayList : MonoBehaviour {
    public Text title;
    public Text count;
    public Image icon;
    public int index;
    public int level;
    public Text enable;


    public void Click() {
        GameManager.getInstance().UiClickSoundPlay();
        GameManager.getInstance().mUserConsumDetailPop.PopupShow(index, level, 1);
    }
}
