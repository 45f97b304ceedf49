/*
 * Animates a pooled material icon from a drop point to a hunter. Init chooses one of two modes and
 * sets step to 1. Update then moves the icon to a random point near the drop spot, then down to
 * just below the spawn height. It waits 0.7 s in InitAction, then flies to a point 0.2 above the
 * target hunter and returns to the pool. Mode 0 works in world space and finds the hunter by
 * string key; mode 1 starts in local space and uses a raid hunter list index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MetrialCtrl : MonoBehaviour
{
  public SpriteRenderer spriteBack;
  public SpriteRenderer sprite;
  public Transform trs;

  string mHunterIndex;
  int mListIndex;

  /// <summary>
  /// step: 0 idle, 1 and 2 falling legs, 3 waiting for InitAction, 4 homing on the hunter. type
  /// selects the normal (0) or raid (1) branch in Update.
  /// </summary>
  int step;
  int type;
  bool move;

  Vector3 stepDes1;
  Vector3 stepDes2;

  /// <summary>
  /// Speeds are in units per second: the two fall legs use DownSpeed and the homing leg uses
  /// MoveSpeed, three times faster.
  /// </summary>
  readonly float MoveSpeed = 3;
  readonly float DownSpeed = 1;


  public void Init(string hunterIndex, int metIndex, Vector3 position)
  {
    type = 0;
    // Example: spawning at (1, 1) with offsets (0.2, -0.1) gives stepDes1 = (1.2, 0.9) and
    // stepDes2 = (1.2, 0.86). The icon starts at (1, 1.05), 0.25 from stepDes1, and at DownSpeed 1
    // it meets the 0.1 arrival radius after about 0.15 s.
    stepDes1 = new Vector3(position.x + Random.Range(-0.3f,0.3f), position.y + Random.Range(-0.3f, 0.3f), position.z);
    stepDes2 = new Vector3(stepDes1.x, position.y - 0.14f, position.z);

    sprite.sprite = GameManager.getInstance().GetMetImage(metIndex);
    spriteBack.sprite = GameManager.getInstance().GetMetImage(metIndex);

    gameObject.transform.position = new Vector3(position.x, position.y + 0.05f, position.z);
    mHunterIndex = hunterIndex;
    gameObject.SetActive(true);
    step = 1;
  }

  public void Init(int listIndex, int metIndex, Vector3 position)
  {
    type = 1;
    stepDes1 = new Vector3(position.x + Random.Range(-0.3f, 0.3f), position.y + Random.Range(-0.3f, 0.3f), position.z);
    stepDes2 = new Vector3(stepDes1.x, position.y - 0.14f, position.z);

    sprite.sprite = GameManager.getInstance().GetMetImage(metIndex);
    spriteBack.sprite = GameManager.getInstance().GetMetImage(metIndex);

    // Mode 1 uses localPosition, so the drop point is taken relative to the parent transform.
    gameObject.transform.localPosition = new Vector3(position.x, position.y + 0.05f, position.z);
    mListIndex = listIndex;
    gameObject.SetActive(true);
    step = 1;
  }

  IEnumerator InitAction()
  {
    yield return new WaitForSeconds(0.7f);
    step = 4;
  }

  /// <summary>
  /// Returns the object to the pool under METRIAL_OBJ_NAME, while FinishRaid uses the raid name, so
  /// each mode goes back to its own list. step 0 leaves Update with no branch to run.
  /// </summary>
  void Finish()
  {
    step = 0;
    move = false;
    gameObject.SetActive(false);
    PoolingSystem.Instance.DestroyList(gameObject, ConstantData.METRIAL_OBJ_NAME);
  }

  void FinishRaid()
  {
    step = 0;
    move = false;
    gameObject.SetActive(false);
    PoolingSystem.Instance.DestroyList(gameObject, ConstantData.METRIAL_RAID_OBJ_NAME);
  }

  private void Update()
  {
    if (type.Equals(0)) {
      if (step == 1)
      {
        // Vector2.SqrMagnitude converts the difference to a Vector2 and drops z, so arrival
        // ignores depth; below 0.01 means within 0.1 units in the xy plane.
        if (Vector2.SqrMagnitude(trs.position - stepDes1) < 0.01f)
        {
          step = 2;
        }
        else
        {
          // Movement is done in the xy plane with z zeroed, and z is then recomputed each frame
          // from x and y by ConvertUtility.convertIsometicZ.
          trs.position = Vector3.MoveTowards(
              new Vector3(trs.position.x, trs.position.y, 0),
              new Vector3(stepDes1.x, stepDes1.y, 0), DownSpeed * Time.deltaTime);
          trs.position = new Vector3(trs.position.x, trs.position.y,
              ConvertUtility.convertIsometicZ(trs.position.x, trs.position.y, true));
        }
      }
      else if (step == 2)
      {
        if (Vector2.SqrMagnitude(trs.position - stepDes2) < 0.01f)
        {
          // Update has no branch for step 3, so the icon rests until InitAction sets step 4 after
          // 0.7 s.
          step = 3;
          StartCoroutine(InitAction());
        }
        else
        {
          trs.position = Vector3.MoveTowards(
              new Vector3(trs.position.x, trs.position.y, 0),
              new Vector3(stepDes2.x, stepDes2.y, 0), DownSpeed * Time.deltaTime);
          trs.position = new Vector3(trs.position.x, trs.position.y,
              ConvertUtility.convertIsometicZ(trs.position.x, trs.position.y, true));
        }
      }
      else if (step == 4)
      {
        // The hunter's position is read again every frame, so the icon follows a hunter that keeps
        // moving.
        if (Vector2.SqrMagnitude(trs.position - (GameManager.getInstance().mHunterCtrl[mHunterIndex].mTransform.position + new Vector3(0, 0.2f))) < 0.01f)
        {
          Finish();
        }
        else
        {
          trs.position = Vector3.MoveTowards(
              new Vector3(trs.position.x, trs.position.y, 0),
              new Vector3(GameManager.getInstance().mHunterCtrl[mHunterIndex].mTransform.position.x, GameManager.getInstance().mHunterCtrl[mHunterIndex].mTransform.position.y + 0.2f, 0), MoveSpeed * Time.deltaTime);
          trs.position = new Vector3(trs.position.x, trs.position.y,
              ConvertUtility.convertIsometicZ(trs.position.x, trs.position.y, true));
        }
      }
    }
    else
    {
      //레이드중.
      if (step == 1)
      {
        if (Vector2.SqrMagnitude(trs.localPosition - stepDes1) < 0.01f)
        {
          step = 2;
        }
        else
        {
          trs.localPosition = Vector3.MoveTowards(
              new Vector3(trs.localPosition.x, trs.localPosition.y, 0),
              new Vector3(stepDes1.x, stepDes1.y, 0), DownSpeed * Time.deltaTime);
          // In raid mode, z is pinned to 0 in local space instead of being computed.
          trs.localPosition = new Vector3(trs.localPosition.x, trs.localPosition.y, 0);
        }
      }
      else if (step == 2)
      {
        if (Vector2.SqrMagnitude(trs.localPosition - stepDes2) < 0.01f)
        {
          step = 3;
          StartCoroutine(InitAction());
        }
        else
        {
          trs.localPosition = Vector3.MoveTowards(
              new Vector3(trs.localPosition.x, trs.localPosition.y, 0),
              new Vector3(stepDes2.x, stepDes2.y, 0), DownSpeed * Time.deltaTime);
          trs.localPosition = new Vector3(trs.localPosition.x, trs.localPosition.y, 0);
        }
      }
      else if (step == 4)
      {
        // The raid homing leg measures and moves in world space against the raid hunter, but still
        // pins local z to 0 afterwards.
        if (Vector2.SqrMagnitude(trs.position - (GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidHunterCtrl[mListIndex].mTransform.position + new Vector3(0, 0.2f))) < 0.01f)
        {
          FinishRaid();
        }
        else
        {
          trs.position = Vector3.MoveTowards(
              new Vector3(trs.position.x, trs.position.y, 0),
              new Vector3(GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidHunterCtrl[mListIndex].mTransform.position.x, GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidHunterCtrl[mListIndex].mTransform.position.y + 0.2f, 0), MoveSpeed * Time.deltaTime);
          trs.localPosition = new Vector3(trs.localPosition.x, trs.localPosition.y, 0);
        }
      }
    }
  }
}
