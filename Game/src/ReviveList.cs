/*
 * Only holds a revive row's gold icon, background and two texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReviveList : MonoBehaviour
{
	public GameObject	goldIcon;
	public Image		background;
	public Text			title;
	public Text			desc;
}
