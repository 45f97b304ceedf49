using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 전반적인 부분에서 사용되는 사용자가 가지고 있는 포션, 올이템을 표시하는 리스트
/// </summary>
public class PotionMyList : MonoBehaviour {

    public Text count;
    public Image icon;
}
