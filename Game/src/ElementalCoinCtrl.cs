/*
 * Animates a group of coin icons from a world position toward a UI target through a step machine
 * driven by Update and two coroutines. Init places the group over the world point via the UI
 * camera and sets step 1. Update turns that into step 2, where the group tracks the point each
 * frame, and Delay moves it to step 3 after one second. Step 3 starts InitAction, which after 0.2
 * s sets step 4 and releases the coins one per frame toward mElementalCoinTarget. Finish resets
 * each coin as it arrives, and after the last one the object is deactivated and pooled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ElementalCoinCtrl : MonoBehaviour
{
    public RectTransform rect;
    public RectTransform[] coinTrs;

    /// <summary>
    /// Rest local positions of the coins, captured once on the first Init; Finish puts each coin
    /// back here, so a pooled reuse starts from the same layout.
    /// </summary>
    private Vector3[] pos;
    private Vector3 target;

    /// <summary>
    /// One entry per coin, true while that coin is flying in step 4.
    /// </summary>
    bool[] check;
    bool initCheck = false;
    int finishCount = 0;

    /// <summary>
    /// Step values: 0 idle, 1 just initialised, 2 tracking the target while a coroutine waits, 3
    /// ready to release, 4 coins flying.
    /// </summary>
    int step = 0;

    Vector3 stepDes1;
    Vector3 stepDes2;

    private void FirstInit()
    {
        pos = new Vector3[coinTrs.Length];
        check = new bool[coinTrs.Length];
        for (int i = 0; i < coinTrs.Length; i++)
        {
            pos[i] = coinTrs[i].localPosition;
        }
    }

    public void Init(Vector3 position)
    {
        // The rest layout is captured from the coins as they stand at the first Init only.
        if (initCheck == false)
        {
            initCheck = true;
            FirstInit();
        }

        target = position;
        Vector3 screenpos = Camera.main.WorldToScreenPoint(position);
        Vector3 v = GameManager.getInstance().UiCamera.ScreenToWorldPoint(screenpos);

        finishCount = 0;
        rect.position = new Vector3(v.x, v.y, 0);
        // Forcing local z to 0 keeps the group in the canvas plane after the camera conversion.
        rect.localPosition = new Vector3(rect.localPosition.x, rect.localPosition.y, 0);

        gameObject.SetActive(true);

        stepDes1 = new Vector3(rect.localPosition.x, rect.localPosition.y + 10, 0);
        stepDes2 = new Vector3(stepDes1.x, (rect.localPosition.y - 20), 0);

        for (int i = 0; i < coinTrs.Length; i++)
        {
            coinTrs[i].gameObject.SetActive(true);
        }
        step = 1;
    }

    IEnumerator InitAction()
    {
        yield return new WaitForSeconds(0.2f);
        step = 4;
        // Setting one flag per frame staggers each coin's departure by a frame.
        for (int i = 0; i < coinTrs.Length; i++)
        {
            check[i] = true;
            yield return null;
        }
    }

    IEnumerator Delay()
    {
        yield return new WaitForSeconds(1f);
        step = 3;
    }

    void Finish(int index)
    {
        check[index] = false;
        coinTrs[index].gameObject.SetActive(false);
        coinTrs[index].localPosition = pos[index];
        finishCount++;

        // The object is pooled once every coin has arrived; with 5 coins, that happens on the
        // fifth call.
        if (finishCount >= coinTrs.Length)
        {
            step = 0;
            gameObject.SetActive(false);
            PoolingSystem.Instance.DestroyList(gameObject, ConstantData.ELEMENTALCOIN_OBJ_NAME);
        }
    }

    private void Update()
    {
        if (step == 1)
        {
            step = 2;
            StartCoroutine(Delay());
        }
        else if (step == 2)
        {
            rect.position = GameManager.getInstance().UiCamera.ScreenToWorldPoint(Camera.main.WorldToScreenPoint(target));
        }
        else if (step == 3)
        {
            rect.position = GameManager.getInstance().UiCamera.ScreenToWorldPoint(Camera.main.WorldToScreenPoint(target));
            // Moving back to step 2 keeps the group following the target during InitAction's
            // 0.2 s wait without starting it again on later frames.
            step = 2;
            StartCoroutine(InitAction());
        }
        else if (step == 4)
        {
            for (int i = 0; i < coinTrs.Length; i++)
            {
                if (check[i])
                {
                    // The Vector2 conversion drops z, so a coin has arrived when its planar
                    // distance is under 0.1 units (0.01 squared).
                    if (Vector2.SqrMagnitude(coinTrs[i].position - GameManager.getInstance().mElementalCoinTarget.position) < 0.01f)
                    {
                        Finish(i);
                    }
                    else
                    {
                        // Coins move at 2.5 world units per second, so a coin 1 unit away arrives
                        // in about 0.4 s. Assigning a Vector2 sets world z to 0, and local z is
                        // then forced to 0.
                        coinTrs[i].position = Vector2.MoveTowards(coinTrs[i].position, GameManager.getInstance().mElementalCoinTarget.position, 2.5f * Time.deltaTime);
                        coinTrs[i].localPosition = new Vector3(coinTrs[i].localPosition.x, coinTrs[i].localPosition.y, 0);
                    }
                }
            }
        }
    }
}
