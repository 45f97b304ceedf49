/*
 * A confirmation popup for exchanging a gear for gold. PopupShow fills in the name, level, icon,
 * quality border, effect and price from the given GearData, and Confirm hands the purchase to the
 * exchange popup before closing.
 */
using UnityEngine;
using UnityEngine.UI;

public class GearExchangeCheckPop : MonoBehaviour {

	public GameObject[] selectGearRating;
	public Text selectGearTitle;

	public Text selectGearLevel;
	public Text moneyText;

	public Image selectGearIcon;
	public Image selectGearBorder;
	public Image selectGearEffect;

	public void PopupClose () {
		GameManager.getInstance ().UiClickSoundPlay ();
		this.gameObject.SetActive (false);
	}

	public void PopupShow (GearData data) {
		Init (data);
		this.gameObject.SetActive (true);
	}

	void Init (GearData data) {
		selectGearTitle.text = GameManager.getInstance().GetItemName((int)data.index , (int)data.gearIndex , (int)data.rating) ;

	
		selectGearLevel.text = GameManager.getInstance().LevelChangeString((int)data.level);
		selectGearIcon.sprite = GameManager.getInstance().GetGearImage((int)data.index , (int)data.gearIndex , (int)data.level) ;
		selectGearBorder.color = ConvertUtility.convertColor( GameManager.getInstance().GetGearQualityColor((int)data.quality));
		// Formats buyGold with thousands separators, so 12345 shows as 12,345.
		moneyText.text = string.Format("{0:#,##0}골드에" , data.buyGold);

		// Markers 0 through rating are turned on and the rest, up to index 4, are turned off, so
		// rating 1 shows two of five.
		for (int i = 0; i < data.rating + 1; i++) {
			selectGearRating [i].SetActive (true);
		}
		for (int i = data.rating + 1 ; i < 5; i++) {
			selectGearRating [i].SetActive (false);
		}
		selectGearEffect.sprite = ImageManager.getInstance ().mGearEffectImage [(int)data.group];
	}

	public void Confirm () {
		GameManager.getInstance ().mGearExchangePop.BuyGear ();
		PopupClose ();
	}
}
