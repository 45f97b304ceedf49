/*
 * Each row of the inventory popup's character list uses its string key to reach that hunter's
 * controller or detail popup.
 */
using UnityEngine;
using UnityEngine.UI;

/** InventoryPopup의 캐릭터 리스트 클래스 */
public class CharacterList : MonoBehaviour
{
    public int mIndex;
    public string mIndexString;
    public Image[] skillIcon;
    public Image[] potionIcon;
    public Image[] skillBg;
    public Image[] potionBg;
    public Image characterBodyImage;
    public Image characterCoostumeImage;
    public Image characterHatImage;
    public Image cycle;
    public Image requestMarkImage;

    public Text title;
    public Text job;
    public Text state;
    public Text rating;
    public Text revive;

    public Outline ratingOut;


    public void UnitLocation()
    {
        // mIndexString is the key into mHunterCtrl. selectUnit is called on that hunter's
        // controller.
        GameManager.getInstance().mHunterCtrl[mIndexString].selectUnit();
    }

    public void UnitDetailView()
    {
        GameManager.getInstance().mHunterDetailPop.PopupShow(mIndexString);
    }
}
