/*
 * A selectable row in the product creation popup; clicking plays the click sound and passes
 * listIndex and index to that popup's Select.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 자원 생산 건물에서 노출되는 생산할 레시피 목록
/// </summary>
public class ProductMetList : MonoBehaviour {

    public GameObject check;
    public int index;
    public int listIndex;
    public Image iconImage;
    public Text iconCount;
    public Text title;

    public void Click() {

        GameManager.getInstance().UiClickSoundPlay();
        GameManager.getInstance().mProductCreatePop.Select(listIndex, index);
    }

}
