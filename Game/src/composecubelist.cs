/*
 * Clicking a cube compose row opens the compose list popup at that row's admin sort order.
 */
using UnityEngine;
using UnityEngine.UI;

public class ComposeCubeList : MonoBehaviour
{
    public Image icon;
    public Text title;

    public GameObject SuccessGroup;
    public GameObject FailedGroup;

    public int index;       // 어드민 정렬순서

    public void Onclick()
    {
        GameManager.getInstance().mComposeListPop.PopupShow(index);
    }
}
