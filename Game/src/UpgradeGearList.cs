/*
 * Gear row in the upgrade popup; a click plays the click sound and sends the string index back to
 * that popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeGearList : MonoBehaviour
{
	public GameObject[]    rating;
	public Text			   level;
	public Image		   icon;
	public Image		   gearBorder;
	public Image		   bgImage;
	public GameObject 	   checkBox;
	
	public string 		   index;
	public int			   type;
	
	public void Click()
	{
        GameManager.getInstance ().UiClickSoundPlay ();
		
		// Type 0 routes to the upgrade target handler; any other value goes to improve.
		if (type == 0) 
		{
			GameManager.getInstance ().mUpgradePop.UpgradeTargetClick(index);
		}
		else 
		{
			GameManager.getInstance ().mUpgradePop.ImproveTargetClick (index);
		}
	}
}
