/*
 * A recipe row in a production building's list. Clicking it plays the click sound and opens the
 * product creation popup with this row's index, buildingIndex, buildIndex and level, so these must
 * be set beforehand.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 자원 생산 건물에서 노출되는 생산할 레시피 목록
/// </summary>
public class ProductList : MonoBehaviour {

    public int index;
    public int buildingIndex;
    public int buildIndex;
    public int level;
    public Image iconImage;
    public Image bgImage;
    public Text iconCount;
    public Text titleText;
    public Text desc;
    public Text subDesc;
    public GameObject buttonObj;

    public void Click() {

        GameManager.getInstance().UiClickSoundPlay();
        GameManager.getInstance().mProductCreatePop.PopupShow(index, buildingIndex, buildIndex, level);
        
    }
}
