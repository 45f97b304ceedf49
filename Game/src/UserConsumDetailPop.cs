/*
 * Detail popup for one consumable item at one level. `PopupShow` stores the index, level and
 * button type, then `Init` chooses the button layout and fills the title, icon, description,
 * cooldown and sub-description from `GameManager` and `DataManager`'s admin consumable table,
 * before the popup is made visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class UserConsumDetailPop : MonoBehaviour
{
    public int mIndex;
    public int mlevel;

    public string mStringIndex;
    public string mStringlevel;

    public GameObject oneButtonGroup;
    public GameObject twoButtonGroup;

    public Text title;
    public Text desc;
    public Text coolTime;
    public Text subDesc;

    public Text displayText;

    public Image consumIcon;
    public Image displayImage;
  
    private bool displayCheck;
    private int mType;

    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();

        this.gameObject.SetActive(false);
    }

    public void PopupShow(int index,int level, int type = 1)
    {
        mIndex = index;
        mlevel = level;
        mStringIndex = index.ToString();
        mStringlevel = level.ToString();
        mType = type;

        Init();           
        this.gameObject.SetActive(true);       
    }

    void Init()
    {
        // Type 0 shows the two-button group, and any other value, including the default 1, shows
        // the single button.
        if(mType == 0)
        {
            oneButtonGroup.SetActive(false);
            twoButtonGroup.SetActive(true);
        }
        else
        {
            oneButtonGroup.SetActive(true);
            twoButtonGroup.SetActive(false);
        }

        title.text = GameManager.getInstance().GetConsumTitle(this.mIndex, this.mlevel);
        consumIcon.sprite = GameManager.getInstance().GetConsumImage(this.mIndex, this.mlevel);
        desc.text = (string)DataManager.getInstance().mAdminConsumData[this.mIndex].detailDesc;
        // Replaces the exact placeholder "keepTIme", with that capitalization, with the keep time
        // for the current level.
        desc.text = desc.text.Replace("keepTIme", DataManager.getInstance().mAdminConsumData[this.mIndex].keepTime[this.mlevel].ToString());
        if(this.mIndex == 1)
        {
            // For consumable 1, keepValue is shown as a multiplier: (100 + value) * 0.01, so 50
            // becomes 1.5. Other consumables show the raw value.
            desc.text = desc.text.Replace("keepValue", ((100+ (int)DataManager.getInstance().mAdminConsumData[this.mIndex].keepValue[this.mlevel])* 0.01f ).ToString());
        }
        else
        {
            desc.text = desc.text.Replace("keepValue", DataManager.getInstance().mAdminConsumData[this.mIndex].keepValue[this.mlevel].ToString());
        }
        
        // The cooldown value comes from the table and is wrapped in Korean label text ending with
        // the seconds unit.
        coolTime.text = "재사용 대기시간 " + DataManager.getInstance().mAdminConsumData[this.mIndex].coolTime + "초";
        subDesc.text = (string)DataManager.getInstance().mAdminConsumData[this.mIndex].desc;
    }

    public void Display()
    {
        GameManager.getInstance().UiClickSoundPlay();
    }
        
}
