/*
 * A MonoBehaviour that exposes three Image slots, two Text slots and a GameObject as public
 * fields, which can be set in the Inspector. It has no logic of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaidWaitHunterList : MonoBehaviour
{
    public Image characterBodyImage;
    public Image characterCoostumeImage;
    public Image characterHatImage;
    public Text title;
    public Text job;
    public GameObject hunterGroup;
}
