using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Gear 제작에 필요한 재료를 표시하는 리스트
/// </summary>
public class NeedMetList : MonoBehaviour {

    public Text title;                //재료 타이틀    
    public Text count;                 //도안과 별개로 필요한 재료의 수
    public Image icon;                 //재료 아이콘
}
