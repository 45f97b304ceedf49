/*
 * Holds the text of one chat line.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChattingList : MonoBehaviour
{
    public Text chat;
}
