using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

/// <summary>
/// One row of the shop. StoreInfo fills it from the shop table and sets BuyYn from the purchase
/// limits; a tap opens the buy popup for the item, with this row so the popup can refresh it after
/// a purchase. StoreInfo also uses bare instances, never shown, to sort rows by order.
/// </summary>
public class ShopItemList : MonoBehaviour
{
	public	ObscuredInt		Index;
	public	ObscuredInt		SubIndex;
	public	int				order;
	public	bool			BuyYn;
	public	ShopItemList	List;

	public	Image			icon;
	public	Image			priceicon;
	public	Text			name;
	public	Text			stage;
	public	Text			price;
	public	Text			count;

	/// <summary>
	/// A row past its purchase limit shows "구매불가" (cannot buy) and does not open the popup.
	/// </summary>
	public void OnClick()
	{
		GameManager.getInstance ().UiClickSoundPlay ();

		if (BuyYn)
		{
			GameManager.getInstance ().mShopPop.PopupShow (0, Index, SubIndex, List);
		}
	}
}
