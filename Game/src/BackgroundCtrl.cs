/*
 * Scrolls a row of background panels left at Speed while moving is switched on, and moves each
 * panel that leaves on the left to sit after another panel so the row loops. Hunter transforms
 * scroll at the same speed, and a raid hunter is hidden once it passes x = -500. Move and MoveStop
 * toggle the flag, and Awake starts it off. Start caches panel widths, so the number of panels is
 * fixed from then on.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BackgroundCtrl : MonoBehaviour {
    public float Speed = 2f;

    public RectTransform[] target;

    public RaidActionList parentRaidActionList;
    public Image Background01;
    public Image Background02;

    private float[] finish;
    private float[] size;
    private int targetCount;
    private Vector2[] firstPosition = new Vector2[] {
        new Vector2(-140f, -50f), new Vector2(-180f, -50f), new Vector2(-220f, -50f), new Vector2(-260f, 
            -50f), new Vector2(-300f, -50f)
    };

    public List<Transform> evilTrans;
    public List<Transform> hunterTrans;

    public List<int> hunterOrder;

    bool moveCheck;

    /// <summary>
    /// 배경 움직임 시작
    /// </summary>
    public void Move()
    {
        moveCheck = true;
    }

    /// <summary>
    /// 배경 움직임 멈춤
    /// </summary>
    public void MoveStop()
    {
        moveCheck = false;
    }

    /// <summary>
    /// 배경 움직임 체크
    /// </summary>
    public bool MoveFlag()
    {
        return moveCheck;
    }

    private void Awake()
    {
        moveCheck = false;
    }
    private void Start () {
        targetCount = target.Length;
        finish = new float[targetCount];
        size = new float[targetCount];
        for (int i = 0; i < targetCount; i++) {
            // Scaled panel width: size 400 at scale 1.5 gives size 600 and a wrap threshold of
            // -600.
            finish[i] = -target[i].sizeDelta.x * target[i].transform.localScale.x;
            size[i] = target[i].sizeDelta.x * target[i].transform.localScale.x;
        }
    }

    private void Update () {
        if (moveCheck) {
            for (int i = 0; i < targetCount; i++) {
                target[i].transform.localPosition = new Vector2(target[i].transform.localPosition.x - Speed * Time.deltaTime, target[i].transform.localPosition.y);
            }

            // Wrapping runs after every panel has moved, so neighbour positions are from this
            // frame.
            for (int i = 0; i < targetCount; i++) {
                if (target[i].transform.localPosition.x < finish[i]) {
                    if (i == 0) {
                        // Panel 0 goes after the last panel and every other panel goes after its
                        // predecessor, offset by its own width.
                        target[i].transform.localPosition = new Vector2(target[targetCount - 1].transform.localPosition.x + size[i] , target[i].transform.localPosition.y);
                    } else {
                        target[i].transform.localPosition = new Vector2(target[i - 1].transform.localPosition.x + size[i] , target[i].transform.localPosition.y);
                    }
                }
            }

            // hunterTrans and hunterOrder are parallel lists; hunterOrder[i] is the key into
            // mRaidHunterCtrl. The break means hunters after the first one past -500 do not move
            // that frame.
            for (int i = 0; i < hunterTrans.Count; i++) {
                hunterTrans[i].transform.localPosition = new Vector2( hunterTrans[i].transform.localPosition.x - Speed * Time.deltaTime, hunterTrans[i].transform.localPosition.y);
                if (hunterTrans[i].transform.localPosition.x < -500f) {
                    GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidHunterCtrl[hunterOrder[i]].RaidDieHide();
                    break;
                }
            }
        }
    }
}
