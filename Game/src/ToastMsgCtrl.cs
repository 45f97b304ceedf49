using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The toast bar at the top of the screen. A message stays for the time given and then hides; a
/// new message replaces the one on screen, except one shown with wait, which queues behind it.
/// The reward forms add the reward's icon and count, and the boss mode form uses its own panel
/// with a title line. Every message shown is also written to the log as "TOAST: message".
/// </summary>
public class ToastMsgCtrl : MonoBehaviour
{
    public GameObject NormalGroup;
    public Text Contents;

    public GameObject RewardGroup;
    public Image RewardIcon;
    public Text RewardCount;

    public GameObject BossModeGroup;
    public Text BossModeTitle;
    public Text BossModeContents;

    private Coroutine Routine;
    private List<Data> WaitList = new List<Data>();

    public void Show(string text, float time = 2f)
    {
        Show(new Data { Text = text, Time = time });
    }

    /// <summary>
    /// With wait true the message is shown after the one on screen (and any queued before it)
    /// instead of replacing it.
    /// </summary>
    public void Show(string text, bool wait, float time)
    {
        Data data = new Data { Text = text, Time = time };
        if (wait && Routine != null)
        {
            WaitList.Add(data);
        }
        else
        {
            Show(data);
        }
    }

    /// <summary>
    /// rewardType as in the mail and mission rewards: 0 an item of the material table, 1 a shop
    /// item, 2 a currency (index 0 gems, 1 gold, 2 elemental).
    /// </summary>
    public void Show(string text, int index, int rewardType, int count, float time = 2f)
    {
        Show(new Data { Text = text, Time = time, Reward = true, Index = index, RewardType = rewardType, Count = count });
    }

    public void ShowBossMode(string title, string contents, float time)
    {
        Show(new Data { Title = title, Text = contents, Time = time, BossMode = true });
    }

    private void Show(Data data)
    {
        gameObject.SetActive(true);
        if (Routine != null)
        {
            StopCoroutine(Routine);
        }
        SetData(data);
        Routine = StartCoroutine(ShowAction(data.Time));
    }

    private IEnumerator ShowAction(float time)
    {
        yield return new WaitForSeconds(time);
        while (WaitList.Count > 0)
        {
            Data next = WaitList[0];
            WaitList.RemoveAt(0);
            SetData(next);
            yield return new WaitForSeconds(next.Time);
        }
        Routine = null;
        gameObject.SetActive(false);
    }

    private void SetData(Data data)
    {
        NormalGroup.SetActive(!data.BossMode);
        BossModeGroup.SetActive(data.BossMode);

        if (data.BossMode)
        {
            BossModeTitle.text = data.Title;
            BossModeContents.text = data.Text;
            Debug.Log(("TOAST: " + data.Title + " " + data.Text).Replace("\n", " "));
            return;
        }

        Contents.text = data.Text;
        RewardGroup.SetActive(data.Reward);
        if (data.Reward)
        {
            RewardIcon.sprite = GetRewardImage(data.Index, data.RewardType);
            RewardCount.text = string.Format("{0:#,##0}", data.Count);
            Debug.Log(("TOAST: " + data.Text + " x" + data.Count).Replace("\n", " "));
        }
        else
        {
            Debug.Log(("TOAST: " + data.Text).Replace("\n", " "));
        }
    }

    private Sprite GetRewardImage(int index, int rewardType)
    {
        if (rewardType == 1)
        {
            return ImageManager.getInstance().mShopItemImage[index];
        }
        else if (rewardType == 2)
        {
            if (index == 0)
            {
                return ImageManager.getInstance().mGemImage;
            }
            else if (index == 1)
            {
                return ImageManager.getInstance().mGoldImage;
            }
            return ImageManager.getInstance().mElementalImage;
        }
        return GameManager.getInstance().GetMetImage(index);
    }

    private class Data
    {
        public string Title;
        public string Text;
        public float Time;
        public bool BossMode;
        public bool Reward;
        public int Index;
        public int RewardType;
        public int Count;
    }
}
