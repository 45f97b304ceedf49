/*
 * Only holds the title and description texts of a status detail row.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatusDetailList : MonoBehaviour
{
	public Text title;
	public Text desc;
}
