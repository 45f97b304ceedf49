/*
 * Manages a collapsible chat box whose expanded height has four steps, keeping the collapsed flag
 * and the size step in ObscuredPrefs so they survive restarts. Show, Hide, SettingUp and
 * SettingDown each update the stored value and then call SettingShow to resize the box and reset
 * the camera focus. Messages get the local time as a prefix and are added as pooled rows, with the
 * oldest removed once ten are held.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class ChattingInfo : MonoBehaviour 
{
	public RectTransform rectTrans;
	public RectTransform showContentRect;
	public GameObject parent;
    public GameObject showContent;
	public GameObject hideContent;

	private bool initCheck = false;

	private int nowSize;

	private List<ChattingList> mChaatingList;

	public bool IsShow;

	void Awake()
	{

		mChaatingList = new List<ChattingList>();

		// The stored flag is true when collapsed, so false restores the expanded state; the
		// startup calls pass false to stay silent.
		nowSize = ObscuredPrefs.GetInt("ChattingSize");
		if(!ObscuredPrefs.GetBool("ChattingInfo"))
		{
			Show(false);
		}
        else
        {
			Hide(false);
		}
	}


	public void Show(bool sound = true)
	{
		if (sound)
		{
			GameManager.getInstance ().UiClickSoundPlay ();
		}
		
		ObscuredPrefs.SetBool("ChattingInfo", false);
        showContent.SetActive(true);
		hideContent.SetActive(false);

		SettingShow();
	}

	public void Hide(bool sound = true)
	{
		if (sound)
		{
			GameManager.getInstance ().UiClickSoundPlay ();
		}
		ObscuredPrefs.SetBool("ChattingInfo", true);
		showContent.SetActive(false);
		hideContent.SetActive(true);

		SettingShow();
	}

	/// <summary>
	/// SettingUp and SettingDown keep nowSize between 0 and 3, matching the four heights in
	/// SettingShow.
	/// </summary>
	public void SettingUp()
	{
		GameManager.getInstance ().UiClickSoundPlay ();
		if (nowSize < 3)
		{
			nowSize ++;
			ObscuredPrefs.SetInt("ChattingSize", nowSize);

			SettingShow();
		}
	}


	public void SettingDown()
	{
		GameManager.getInstance ().UiClickSoundPlay ();
		if (nowSize > 0)
		{
			nowSize --;
			ObscuredPrefs.SetInt("ChattingSize", nowSize);

			SettingShow();
		}
	}


	private void SettingShow()
	{
		// Heights 140, 180, 210 and 250 correspond to size steps 0 to 3; the collapsed height is
		// always 54.
		if (!ObscuredPrefs.GetBool("ChattingInfo")) //펼침
		{
			if (nowSize == 0)
			{
				showContentRect.sizeDelta = new Vector2(showContentRect.sizeDelta.x, 140);
			}
			else if (nowSize == 1)
			{
				showContentRect.sizeDelta = new Vector2(showContentRect.sizeDelta.x, 180);
			}
			else if (nowSize == 2)
			{
				showContentRect.sizeDelta = new Vector2(showContentRect.sizeDelta.x, 210);
			}
			else if (nowSize == 3)
			{
				showContentRect.sizeDelta = new Vector2(showContentRect.sizeDelta.x, 250);
			}
		}
		else
		{
			showContentRect.sizeDelta = new Vector2(showContentRect.sizeDelta.x, 54);
		}

		GameManager.getInstance().InitFocusCameraPosition();
	}

	/// <summary>
	/// Runs on the first insert and starts an empty list.
	/// </summary>
	public void Init()
	{
		initCheck = true;

		mChaatingList = new List<ChattingList>();
	}

	public void InsertHunterChat(int job, string name, string text)
	{
		if (!initCheck)
		{
			Init();
		}

		// Every lowercase p in the text is replaced by a space before display.
		text = text.Replace("p", " ");

		string mChat = string.Format("[{0}] ", DateTime.Now.ToString("HH:mm"));

		// Jobs 0 to 3 color the name, job 4 shows it plain, and other values omit the name and
		// colon.
		if (job == 0)
		{
			mChat += "<color='#d26a79'>" + name + " : </color>";
		}
		else if (job == 1)
		{
			mChat += "<color='#d2aa6a'>" + name + " : </color>";
		}
		else if (job == 2)
		{
			mChat += "<color='#7cc576'>" + name + " : </color>";
		}
		else if (job == 3)
		{
			mChat += "<color='#4ec2b6'>" + name + " : </color>";
		}
        else if (job == 4)
        {
			mChat += name + " : ";
		}

		mChat += text;
		ChattingList listScript = PoolingSystem.Instance.InstantiateAPSList(ConstantData.CHATTING_LIST_NAME, parent).GetComponent<ChattingList>();
		listScript.chat.text = mChat;

		// The new row is taken from the pool before the oldest is released; with ten held, the
		// eleventh message drops the first so the count stays at ten.
		if (mChaatingList.Count >= 10)
		{
			PoolingSystem.Instance.DestroyList(mChaatingList[0].gameObject, ConstantData.CHATTING_LIST_NAME);
			mChaatingList.RemoveAt(0);
		}

		mChaatingList.Add(listScript);
	}

	/// <summary>
	/// Works like InsertHunterChat, with no name prefix and no text substitution.
	/// </summary>
	public void InsertChat(string text)
	{
		if (!initCheck)
		{
			Init();
		}
		
		string mChat = string.Format("[{0}] ", DateTime.Now.ToString("HH:mm"));

		mChat += text;
		ChattingList listScript = PoolingSystem.Instance.InstantiateAPSList(ConstantData.CHATTING_LIST_NAME, parent).GetComponent<ChattingList>();
		listScript.chat.text = mChat;

		if (mChaatingList.Count >= 10)
		{
			PoolingSystem.Instance.DestroyList(mChaatingList[0].gameObject, ConstantData.CHATTING_LIST_NAME);
			mChaatingList.RemoveAt(0);
		}

		mChaatingList.Add(listScript);
	}
}
