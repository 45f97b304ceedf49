/*
 * Holds the display elements of one raid map entry in a list; Click passes its index to the raid
 * view's map selection only when poss is true, so taps on other entries are ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class RaidSelectMapList : MonoBehaviour 
{
    public Text title;
    public Text desc;
    public int index;
    public bool poss;
    public Image bgImage;
    public GameObject  hideObj;
    public Image Reward1Icon;
    public Text Reward1;        
    public Text Reward2;
    public GameObject Gear1;
    public GameObject Gear2;
    public GameObject Gear3;
    public Image Gear1Icon;
    public Image Gear2Icon;
    public Image Gear3Icon;
    public Image Gear1Group;
    public Image Gear2Group;
    public Image Gear3Group;
    public GameObject [] Gear1Rating;
    public GameObject [] Gear2Rating;
    public GameObject [] Gear3Rating;
    
    public void Click()
    {
        if (poss)
        {
            GameManager.getInstance().mRaidInfo.RaidMapSelect(index);
        }
    }
}
