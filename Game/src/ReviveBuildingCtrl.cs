using UnityEngine;

/// <summary>
/// The revive building's in-use mark. BuildManager turns it on while a hunter rests there, the
/// same way BuildCtrl.setUsingBuilding marks the other buildings.
/// </summary>
public class ReviveBuildingCtrl : MonoBehaviour
{
	public GameObject UsingBorder;

	/// <summary>
	/// Only changes the border when its state differs, so calling it every observer tick costs
	/// nothing.
	/// </summary>
	public void setUsingBuilding(bool value)
	{
		if (UsingBorder.activeSelf != value)
		{
			UsingBorder.SetActive(value);
		}
	}
}
