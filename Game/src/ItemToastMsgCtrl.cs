/*
 * Queues item notifications and shows them one at a time. Show appends an entry, activates the
 * object and starts ShowAction if it is not already running. ShowAction displays the oldest
 * entry's material icon and text for 1.5 s, removes it, and deactivates the object once the queue
 * is empty. OnEnable resumes a non-empty queue after reactivation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ItemToastMsgCtrl : MonoBehaviour
{
  public Image Icon;
  public Text Contents;

  private Coroutine Routine;
  private List<Data> ShowStack;

  private ItemToastMsgCtrl()
  {
    ShowStack = new List<ItemToastMsgCtrl.Data>();
  }

  private void OnEnable()
  {
    if (Routine == null && ShowStack != null && ShowStack.Count > 0)
      Routine = StartCoroutine(ShowAction());
  }

  private void OnDisable()
  {
    // Deactivation stops the coroutine, so the handle is cleared to allow a restart.
    Routine = null;
  }

  public void Show(int metIndex, string text)
  {
    Data data = new ItemToastMsgCtrl.Data();
    data.MetIndex = metIndex;
    data.Text = text;
    if (ShowStack != null)
      ShowStack.Add(data);

    gameObject.SetActive(true);
    if (Routine == null)
    {
      Routine = StartCoroutine(ShowAction());
    }
  }

  private IEnumerator ShowAction()
  {
    while (true)
    {
      if (ShowStack.Count > 0)
      {
        Icon.sprite = GameManager.getInstance().GetMetImage(ShowStack[0].MetIndex);
        Contents.text = ShowStack[0].Text;
        // The entry is removed only after the wait, so it stays at index 0 while shown; three
        // queued entries take 4.5 s in total.
        yield return new WaitForSeconds(1.5f);
        ShowStack.RemoveAt(0);
      }
      else
        break;
    }
    Routine = null;
    gameObject.SetActive(false);
  }

  public class Data
  {
    public int MetIndex { get; set; }
    public string Text { get; set; }
  }
}
