/*
 * Request row: a click plays the UI click sound, then opens the request popup with this row's
 * index, type and gold count.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class RequestList : MonoBehaviour
{
	public Image icon;
	public Text title;
	public Text compCount;
    public Text goldCount;
    public Text expCount;
	
	public int index;
	public int requestType;
    public ObscuredInt CompGoldCount;

	public void Onclick()
	{
		GameManager.getInstance ().UiClickSoundPlay ();

		GameManager.getInstance ().mRequestPop.PopupShow (index, requestType, CompGoldCount);
    }
}
