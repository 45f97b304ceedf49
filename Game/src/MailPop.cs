/*
 * Builds the visible mail list from mUserData.UserMailData, reusing row objects from the pool.
 * Refresh sorts each mail into visible, expired or not yet started. It fills a MailList row for
 * each visible one, returns leftover rows to the pool and deletes expired entries from the user
 * data. PopupShow closes other menus and clears the new-mail icon, then refreshes before
 * activating the popup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MailPop : MonoBehaviour
{
	public GameObject parent;
  public GameObject NoMail;
	/// <summary>
	/// Rows currently on screen; Refresh rebuilds it on each call, reusing its earlier rows before
	/// creating new ones.
	/// </summary>
	private List<MailList> MailList = new List<MailList>();

  public void PopupClose()
  {
    GameManager.getInstance().UiClickSoundPlay();
    this.gameObject.SetActive(false);
  }

  public void PopupShow()
  {
    GameManager.getInstance().UiClickSoundPlay();
    GameManager.getInstance().MenuAllClose();
    GameManager.getInstance().SetNewMailIcon(false);

    Refresh();
    this.gameObject.SetActive(true);
  }

  public void Refresh()
  {
		// Current time is the stored NowDate plus GameManager.ElapTime seconds, so the window
		// check follows elapsed play time rather than the device clock.
		DateTime now = Convert.ToDateTime(GameManager.getInstance ().mUserData.NowDate).AddSeconds (GameManager.getInstance ().ElapTime);
		// Copy of the previous rows to draw from; whatever is left after the loop goes back to the
		// pool.
		List<MailList> tempMailList = new List<MailList> (MailList);
		// Keys of expired mails, removed only after the foreach because changing a Dictionary
		// while enumerating it throws.
		List<string> tempMailData = new List<string> ();
		MailList.Clear ();

		MailList temp;
		int cnt = 0;
    foreach(var item in GameManager.getInstance().mUserData.UserMailData)
		{
			DateTime start = Convert.ToDateTime(GameManager.getInstance().mUserData.UserMailData[item.Value.idx].startDate);
			DateTime end = Convert.ToDateTime(GameManager.getInstance().mUserData.UserMailData[item.Value.idx].endDate);

			// Visible when start <= now <= end, both ends inclusive; a mail whose start is still
			// ahead matches neither branch and stays in the data untouched.
			if(DateTime.Compare(now, start) >= 0 && DateTime.Compare(end, now) >= 0)
			{
				// Old rows are reused in their previous order; a new pooled instance under parent
				// is created only when none are left.
				if (tempMailList.Count > 0) {
					temp = tempMailList [0];
					tempMailList.RemoveAt (0);
				} else {
					temp = PoolingSystem.Instance.InstantiateAPSList (ConstantData.MAIL_LIST_NAME, parent).GetComponent<MailList> ();
				}

				temp.StringIndex = item.Value.idx;

				temp.Contents.text = GameManager.getInstance().mUserData.UserMailData[item.Value.idx].contents;
				temp.EndDate.text = "남은 기간 : " + end.ToString("yy년 MM월 dd일 HH시 mm분까지");

				// Reward type "1" picks a shop item sprite by the parsed rewardIdx; if parsing or
				// the lookup throws, the row keeps whatever sprite it had before.
				if(GameManager.getInstance().mUserData.UserMailData[item.Value.idx].rewardType.Equals("1"))
				{
					try
					{
						temp.RewardImg.sprite = ImageManager.getInstance().mShopItemImage[int.Parse(GameManager.getInstance().mUserData.UserMailData[item.Value.idx].rewardIdx)];
					}
					catch(Exception){}
				}
				else if(GameManager.getInstance().mUserData.UserMailData[item.Value.idx].rewardType.Equals("2"))
				{
					// Type "2" maps rewardIdx "0" to gems, "1" to gold and anything else to the
					// elemental image.
					if(GameManager.getInstance().mUserData.UserMailData[item.Value.idx].rewardIdx.Equals("0"))
					{
						temp.RewardImg.sprite = ImageManager.getInstance().mGemImage;
					}
					else if(GameManager.getInstance().mUserData.UserMailData[item.Value.idx].rewardIdx.Equals("1"))
					{
						temp.RewardImg.sprite = ImageManager.getInstance().mGoldImage;
					}
					else
					{
						temp.RewardImg.sprite = ImageManager.getInstance().mElementalImage;
					}
				}
				else
				{
					// Every other reward type treats rewardIdx as an item index for GetMetImage.
					temp.RewardImg.sprite = GameManager.getInstance().GetMetImage(int.Parse(GameManager.getInstance().mUserData.UserMailData[item.Value.idx].rewardIdx));
				}

				temp.RewardCnt.text = GameManager.getInstance().mUserData.UserMailData[item.Value.idx].rewardCnt;

				MailList.Add(temp);

				cnt++;
			}
			else if(DateTime.Compare(now, end) > 0)
			{
				// Expired only when now is strictly past end, matching the inclusive end in the
				// visibility check.
				tempMailData.Add(item.Value.idx);
			}
		}

    // NoMail shows only when no mail passed the window check.
    if (cnt > 0)
    {
      NoMail.SetActive(false);
    }
    else
    {
      NoMail.SetActive(true);
    }

		for (int i = 0; i < tempMailList.Count; i++) {
			PoolingSystem.Instance.DestroyList (tempMailList[i].gameObject, ConstantData.MAIL_LIST_NAME);
		}

		for (int i = 0; i < tempMailData.Count; i++)
		{
			if(GameManager.getInstance().mUserData.UserMailData.ContainsKey(tempMailData[i]))
			{
				GameManager.getInstance().mUserData.UserMailData.Remove(tempMailData[i]);
			}
		}

		tempMailList.Clear ();
		tempMailData.Clear ();
  }
}
