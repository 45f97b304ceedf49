/*
 * Revive property study row: a click always plays the click sound, but asks the study popup to
 * study this index only while possible is true, which starts false.
 */
using UnityEngine;
using UnityEngine.UI;

public class RevivePropertyStudyList : MonoBehaviour 
{
	public Image 		icon;
	public Image 		studyButton;
	public Text 		title;
	public Text 		desc;
	public Text 		moneyCount;
	public Text			textGroupText;
	public GameObject 	studyGroup;
	public GameObject 	textGroup;
	
	public int 			index;
	public bool 		possible = false;
	
	public void Click()
	{
		GameManager.getInstance ().UiClickSoundPlay ();

		if (possible == true) 
		{
			GameManager.getInstance ().mRevivePropertyStudyPop.Study (index);
		}
	}
}
