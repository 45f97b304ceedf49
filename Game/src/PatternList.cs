using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>사냥 장비 패턴의 리스트 이 버튼을 누르면, 선택한 패턴의 장비가 출력</summary>
public class PatternList : MonoBehaviour {
    public int Idx;              // 인덱스 값 대신 Pattern
    public Image Icon;           // 패턴의 아이콘
    public Image X;              // 패턴의 인증 표시
    public Text Name;            // 패턴의 이름
    
    /// <summary>
    /// The marker resets to opaque on every enable, so a fade left halfway does not stick.
    /// </summary>
    void OnEnable() {
        X.color = new Color(1f, 1f, 1f, 1f);
    }

    /// <summary>버튼이 페이드인 하며 나타나는 코루틴</summary>
    IEnumerator FaidIn() {
        
        // The step is deltaTime times 5, which gives about 0.2 seconds. At 60 fps that is roughly
        // 12 frames.
        for (float f = 0f; f <= 1f; f += Time.deltaTime * 5f) {
            Icon.color = new Color(1f, 1f, 1f, f);
            Name.color = new Color(Name.color.r, Name.color.g, Name.color.b, f); 
            // The marker only fades while it is active.
            if (X.gameObject.activeSelf) {
                X.color = new Color(1f, 1f, 1f, f);
            }

            yield return null;
        }
    }

    /// <summary>버튼을 그냥 보이게 표시</summary>
    public void Show() {
        Icon.color = new Color(1f, 1f, 1f, 1f);
        Name.color = new Color(Name.color.r, Name.color.g, Name.color.b, 1f);
        gameObject.SetActive(true);
    }

    /// <summary>버튼을 페이드인 표시 하며</summary>
    public void FadeInShow() {
        // Alpha is zeroed before activation so the first visible frame is not fully opaque.
        Icon.color = new Color(1f, 1f, 1f, 0f);
        Name.color = new Color(Name.color.r, Name.color.g, Name.color.b, 0f);
        // The object must be active before StartCoroutine, because Unity won't start coroutines on
        // an inactive object.
        gameObject.SetActive(true);
        StartCoroutine(FaidIn());
    }

    /// <summary>사냥 건물의 패턴을 선택 했을 때 눌리는 버튼</summary>
    public void OnClick(int value) { //about pattern
        SoundManager.getInstance().PlayUIClip (ConstantData.UI_PRESS_SOUND);
        GameManager.getInstance().mHunterPatternCtrl.ChangePattern(value);
    }
}
