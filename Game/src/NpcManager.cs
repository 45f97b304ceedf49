/*
 * Delivers delayed NPC messages and picks random NPC lines. SendMessage starts a coroutine that
 * waits, then forwards the text to the NPC's controller and records it in the chat log.
 * getNpcSpeack draws one of ten admin-defined lines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class NpcManager : MonoBehaviour
{
    private static NpcManager mInstance = null;
    public static NpcManager getInstance()
    {
        if (!mInstance)
        {
            mInstance = FindObjectOfType(typeof(NpcManager)) as NpcManager;
        }

        return mInstance;
    }

    private void Awake()
    {
        // Awake claims the singleton slot directly, so getInstance searches the scene only when it
        // is called before Awake or after destruction.
        mInstance = this;
    }


    public void SendMessage(int idx, string message, float delay = 0f)
    {
        StartCoroutine(MessageAction(idx, message, delay));
    }
    IEnumerator MessageAction(int idx, string message, float delay)
    {
        yield return new WaitForSeconds(delay);
        // A message for an idx with no registered controller is dropped without notice; the check
        // runs after the delay, so an NPC removed during the wait is skipped.
        if (GameManager.getInstance().mNpcCtrl != null && 
            GameManager.getInstance().mNpcCtrl.ContainsKey(idx.ToString()))
        {
            GameManager.getInstance().mNpcCtrl[idx.ToString()].SendMessage(idx, message);
            // Passes 4 as the first argument and the NPC's title from mNpcData as the speaker.
            GameManager.getInstance().mChattingInfo.InsertHunterChat(4, 
                GameManager.getInstance().mNpcData.data[idx.ToString()].title, message);
        }
    }

    public string getNpcSpeack(int idx)
    {
        // The int overload of Random.Range excludes its upper bound, so rolls 0 to 9 pick speach1
        // to speach10 with equal odds; a roll of 3 returns speach4.
        int rndSpeach = UnityEngine.Random.Range(0, 10);
        if (rndSpeach == 0)
        {
            return DataManager.getInstance().mAdminNpcSpeachData[idx].speach1;
        }
        else if (rndSpeach == 1)
        {
            return DataManager.getInstance().mAdminNpcSpeachData[idx].speach2;
        }
        else if (rndSpeach == 2)
        {
            return DataManager.getInstance().mAdminNpcSpeachData[idx].speach3;
        }
        else if (rndSpeach == 3)
        {
            return DataManager.getInstance().mAdminNpcSpeachData[idx].speach4;
        }
        else if (rndSpeach == 4)
        {
            return DataManager.getInstance().mAdminNpcSpeachData[idx].speach5;
        }
        else if (rndSpeach == 5)
        {
            return DataManager.getInstance().mAdminNpcSpeachData[idx].speach6;
        }
        else if (rndSpeach == 6)
        {
            return DataManager.getInstance().mAdminNpcSpeachData[idx].speach7;
        }
        else if (rndSpeach == 7)
        {
            return DataManager.getInstance().mAdminNpcSpeachData[idx].speach8;
        }
        else if (rndSpeach == 8)
        {
            return DataManager.getInstance().mAdminNpcSpeachData[idx].speach9;
        }
        else
        {
            return DataManager.getInstance().mAdminNpcSpeachData[idx].speach10;
        }

    }
}
