/*
 * Holds the image, title and new-marker for one building info row.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildInfoList : MonoBehaviour
{
    public Image image;
    public Text title;
    public GameObject newObj;
}
