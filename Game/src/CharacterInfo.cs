/*
 * Shows a live list of all hunters: Show starts a coroutine that calls Refresh every 0.1 seconds
 * until Hide stops it. Each Refresh walks the hunters in index order and fills one pooled row per
 * hunter with rating, revive tier, level, request mark, state, costume, and up to five skill and
 * five potion icons. Rows from the previous pass are reused front to back, and new ones are drawn
 * from PoolingSystem only when there are more hunters than rows. Leftover rows go back to the
 * pool.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;

public class CharacterInfo : MonoBehaviour 
{
	public GameObject mParent;

	public Dictionary<int, CharacterList> mCharacterList = new Dictionary<int, CharacterList>();
	/// <summary>
	/// Rows in the order of the last Refresh; this list is the reuse source for the next pass.
	/// </summary>
	public List<CharacterList> mOrderCharacterList = new List<CharacterList>();

	/// <summary>
	/// Handle of the running refresh loop, kept so Hide can stop it.
	/// </summary>
	private Coroutine rouine;

    public void Show()
        {
			this.gameObject.SetActive(true);

			rouine = StartCoroutine(RefreshAction ());
    }

    /// <summary>
    /// The loop is stopped before deactivating, so Show must have run first for the handle to be
    /// set.
    /// </summary>
    public void Hide()
        {
			StopCoroutine (rouine);

			this.gameObject.SetActive(false);
    }

	private IEnumerator RefreshAction()
        {
		while (true) 
		{
				Refresh();
				yield return new WaitForSeconds(0.1f);
			}


		}

	public void Refresh()
	{
		// Copies the list first so the previous rows can be consumed while the ordered list is
		// rebuilt. Example: five old rows and three hunters reuse three rows and return two to the
		// pool.
		var mPreUse = new List<CharacterList>(mOrderCharacterList);

		mOrderCharacterList.Clear();

		var orderHunterList = GameManager.getInstance().mHunterData.data.OrderBy(x => x.Value.index);

		foreach (KeyValuePair<string, HunterData> item in orderHunterList)
		{
			CharacterList mListObject;

			if (mPreUse.Count > 0)
			{
				mListObject = mPreUse[0];
				mPreUse.RemoveAt(0);
			}
			else
			{
				mListObject = PoolingSystem.Instance.InstantiateAPSList(ConstantData.CHARACTER_LIST_NAME, mParent).GetComponent<CharacterList>();
			}

			mListObject.mIndex = (int)item.Value.index;
			mListObject.mIndexString = item.Key;

			mListObject.gameObject.SetActive(true);

			mListObject.title.text = item.Value.title;

			mListObject.rating.text = GameManager.getInstance().GetHunterRating((int)item.Value.rankTotal);
			mListObject.rating.color = GameManager.getInstance().GetHunterRatingColor((int)item.Value.rankTotal);
			mListObject.ratingOut.effectColor = GameManager.getInstance().GetHunterRatingOutlineColor((int)item.Value.rankTotal);
			mListObject.cycle.sprite = GameManager.getInstance().GetHunterBackground((int)item.Value.rankTotal);

			if ((int)item.Value.revive == 0)
			{
				mListObject.revive.gameObject.SetActive(false);
			}
			else if ((int)item.Value.revive == 1)
			{
				mListObject.revive.gameObject.SetActive(true);
				mListObject.revive.text = "I";
			}
			else if ((int)item.Value.revive == 2)
			{
				mListObject.revive.gameObject.SetActive(true);
				mListObject.revive.text = "II";
			}
			else if ((int)item.Value.revive == 3)
			{
				mListObject.revive.gameObject.SetActive(true);
				mListObject.revive.text = "III";
			}
			else if ((int)item.Value.revive == 4)
			{
				mListObject.revive.gameObject.SetActive(true);
				mListObject.revive.text = "IV";
			}
			else if ((int)item.Value.revive == 5)
			{
				mListObject.revive.gameObject.SetActive(true);
				mListObject.revive.text = "V";
			}
			else if ((int)item.Value.revive == 6)
			{
				mListObject.revive.gameObject.SetActive(true);
				mListObject.revive.text = "VI";
			}
			else
			{
				mListObject.revive.gameObject.SetActive(false);
			}

			// The stored level is zero-based, so level 0 shows as Lv.1.
			mListObject.job.text = string.Format("Lv.{0} {1}", ((int)item.Value.level + 1), GameManager.getInstance().GetHunterJobColor((int)item.Value.job));

			// The request mark is fully opaque when a request is active and lists this hunter, and
			// dimmed to 0.2 alpha otherwise; the color is written only when the alpha moves
			// between these two states.
			if (GameManager.getInstance().mUserData.request != null)
			{
                    if ((bool)GameManager.getInstance().mUserData.request.requestCheck && GameManager.getInstance().mUserData.request.hunter.Contains(item.Key))
					{
						if (mListObject.requestMarkImage.color.a != 1)
						{
							mListObject.requestMarkImage.color = new Color(1, 1, 1, 1);
						}
					}
					else
					{
						if(mListObject.requestMarkImage.color.a == 1)
						{
							mListObject.requestMarkImage.color = new Color(1, 1, 1, 0.2f);
						}
					}
			}
			else
			{
				if(mListObject.requestMarkImage.color.a == 1)
				{
					mListObject.requestMarkImage.color = new Color(1, 1, 1, 0.2f);
				}
			}

			// Without a controller for this hunter the state text is left as it was, which on a
			// reused row is the previous occupant's text.
			if (GameManager.getInstance().mHunterCtrl.ContainsKey(item.Key))
			{
				mListObject.state.text = GameManager.getInstance().mHunterCtrl[item.Key].GetStateText();
			}

			HunterManager.getInstance().setHunterCostumeThumb(mListObject.characterBodyImage, mListObject.characterCoostumeImage, mListObject.characterHatImage, item.Key);


			int skillLength = 0;
			if (GameManager.getInstance().mBuffManageData.data.hunter.ContainsKey(item.Key))
			{
				foreach (KeyValuePair<string, BuffData> mData in GameManager.getInstance().mBuffManageData.data.hunter[item.Key].data)
				{
					// Only buff indexes 0 to 7 have skill icons; at most five are shown, so the
					// slot arrays need at least five entries.
					if ((int)mData.Value.index <= 7 && (int)mData.Value.index >= 0)
					{
						mListObject.skillIcon[skillLength].gameObject.SetActive(true);
						mListObject.skillBg[skillLength].gameObject.SetActive(true);
						mListObject.skillIcon[skillLength].sprite = ImageManager.getInstance().mSkillImage[(int)mData.Value.index];

						skillLength++;
						if (skillLength >= 5)
						{
							break;
						}
					}
				}
			}

			// Slots past the last filled one are hidden, clearing icons left from an earlier pass.
			for (int i = skillLength; i < mListObject.skillIcon.Length; i++)
			{
				mListObject.skillIcon[i].gameObject.SetActive(false);
				mListObject.skillBg[i].gameObject.SetActive(false);
			}

			int potionLength = 0;

			// Potions get no index filter and are capped at five like skills.
			if (GameManager.getInstance().mBuffManageData.data.potion.ContainsKey(item.Key))
			{
				foreach (KeyValuePair<string, PotionData> mData in GameManager.getInstance().mBuffManageData.data.potion[item.Key].data)
				{
				
					mListObject.potionIcon[potionLength].gameObject.SetActive(true);
					mListObject.potionBg[potionLength].gameObject.SetActive(true);
					mListObject.potionIcon[potionLength].sprite = GameManager.getInstance().GetConsumImage((int)mData.Value.index, (int)mData.Value.level);

					potionLength++;
					if (potionLength >= 5)
					{
						break;
					}
				}
			}


			for (int i = potionLength; i < mListObject.potionIcon.Length; i++)
			{
				mListObject.potionIcon[i].gameObject.SetActive(false);
				mListObject.potionBg[i].gameObject.SetActive(false);
			}
			
			mOrderCharacterList.Add(mListObject);
		}

		// Rows not claimed by this pass go back to the pool.
		for (int i = 0; i < mPreUse.Count; i++)
		{
			PoolingSystem.Instance.DestroyList(mPreUse[i].gameObject, ConstantData.CHARACTER_LIST_NAME);
		}

		mPreUse.Clear();
	}

	/// <summary>
	/// Maps a fill ratio to one of five bar sprites in steps of 0.14; for example, 0.3 is above
	/// 0.28 and gives sprite 2, while 0.14 or less gives sprite 0.
	/// </summary>
	private Sprite getImageBar(float fillamout)
	{
		if (fillamout > 0.56f)
		{
			return ImageManager.getInstance().mStateBar[4];		
		}
		else if (fillamout > 0.42f)
		{
			return ImageManager.getInstance().mStateBar[3];		
		}
		else if (fillamout > 0.28f)
		{
			return ImageManager.getInstance().mStateBar[2];		
		}
		else if (fillamout > 0.14f)
		{
			return ImageManager.getInstance().mStateBar[1];		
		}
		else
		{
			return ImageManager.getInstance().mStateBar[0];		
		}
	}
}
