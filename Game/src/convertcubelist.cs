/*
 * Clicking a cube convert row opens the convert popup at that row's admin sort order.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConvertCubeList : MonoBehaviour
{
    public Image icon;
    public Text title;

    public GameObject SuccessGroup;
    public GameObject FailedGroup;

    public int index;       // 어드민 정렬순서

    public void Onclick()
    {
        GameManager.getInstance().mConvertPop.PopupShow(index);
    }
}
