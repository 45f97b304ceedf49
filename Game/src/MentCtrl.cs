/*
 * Shows a speech bubble: Show turns every "p" in the text into a line break, sizes the border
 * height by the number of breaks, and can hide the bubble after 3 seconds through AutoEnd.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class MentCtrl : MonoBehaviour
{
  public TextMesh Ment;
  public SpriteRenderer MentBorder;

  Coroutine routine;

  public void Show(string text, bool autoEnd)
  {
    text = text.Replace("p", "\n");

    Regex regex = new Regex("\n");
    int count = int.Parse(regex.Matches(text, 0).Count.ToString());

    // One break gives height 0.21, two give 0.26, three give 0.31, and none or more than three
    // give 0.16. For example, "ApB" yields one break and a height of 0.21.
    if (count.Equals(1))
    {
      MentBorder.size = new Vector2(MentBorder.size.x, 0.21f);
    }
    else if (count.Equals(2))
    {
      MentBorder.size = new Vector2(MentBorder.size.x, 0.26f);
    }
    else if (count.Equals(3))
    {
      MentBorder.size = new Vector2(MentBorder.size.x, 0.31f);
    }
    else
    {
      MentBorder.size = new Vector2(MentBorder.size.x, 0.16f);
    }
    Ment.text = text;

    if (routine != null)
    {
      StopCoroutine(routine);
    }
    gameObject.SetActive(true);

    // activeInHierarchy is checked because Unity cannot start a coroutine on an object whose
    // parent is inactive.
    if (autoEnd && gameObject.activeInHierarchy)
    {
      routine = StartCoroutine(AutoEnd());
    }
  }

  IEnumerator AutoEnd()
  {
    yield return new WaitForSeconds(3f);
    Hide();
    routine = null;
  }

  public void Hide()
  {
    if (routine != null)
    {
      StopCoroutine(routine);
    }
    gameObject.SetActive(false);
  }
}
