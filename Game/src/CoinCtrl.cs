/*
 * Animates a pooled burst of coins that hop up, drop, then fly one by one to hunters before the
 * object goes back to the pool. One Init overload takes hunter keys for sales and the other takes
 * hunter indices for raids. Both reset the count, set two waypoints around the given position and
 * assign each coin a hunter. Update moves through the steps: step 1 rises to the first waypoint,
 * step 2 falls to the second and starts InitAction, and step 3 moves each released coin toward its
 * hunter. Finish resets one coin, and after the last one it returns the object under a name chosen
 * by type.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CoinCtrl : MonoBehaviour
{
    public Transform[] coinTrs;
    /// <summary>
    /// Rest local position of each coin, captured once so Finish can put the coins back for the
    /// next reuse.
    /// </summary>
    Vector3[] pos;
    string[] target;
    int[] raidTarget;
    /// <summary>
    /// True while a coin has been released to fly; InitAction sets it and Finish clears it.
    /// </summary>
    bool[] check;

    bool initCheck;

    int finishCount;

    /// <summary>
    /// Animation phase read by Update: 0 idle, 1 rising, 2 falling, 3 coins flying.
    /// </summary>
    int step;

    int type; // 0 SOLD, 1 RAID

    Vector3 stepDes1;
    Vector3 stepDes2;

    /// <summary>
    /// Units per second for MoveTowards: the coins fly at 3 and the body hops at 1.
    /// </summary>
    readonly float MoveSpeed = 3;
    readonly float DownSpeed = 1;

    /// <summary>
    /// Runs only on the first Init, guarded by initCheck, so the arrays sized to coinTrs are built
    /// once and then reused.
    /// </summary>
    void FirstInit()
    {
        pos = new Vector3[coinTrs.Length];
        target = new string[coinTrs.Length];
        raidTarget = new int[coinTrs.Length];
        check = new bool[coinTrs.Length];

        for (int i = 0; i < coinTrs.Length; i++)
        {
            pos[i] = coinTrs[i].localPosition;
        }
    }

    public void Init(List<string> hunter, Vector3 position)
    {
        type = 0;

        if (!initCheck)
        {
            initCheck = true;
            FirstInit();
        }

        finishCount = 0;

        // Waypoints: 0.11 above the start with a random x shift of up to 0.15 either way, then
        // 0.14 below the start on the same x. The body starts 0.05 up, so it rises 0.06 and then
        // falls 0.25.
        stepDes1 = new Vector3(position.x+ Random.Range(-0.15f,0.15f), position.y + 0.11f, position.z);
        stepDes2 = new Vector3(stepDes1.x, position.y - 0.14f, position.z);

        // This overload sets the world position, while the raid overload sets localPosition.
        this.gameObject.transform.position = new Vector3(position.x,position.y+0.05f,position.z);

        this.gameObject.SetActive(true);

        // hunter must be non-empty, because hunter[0] is read. Coins are dealt round-robin: 5
        // coins and 2 hunters go to 0, 1, 0, 1, 0.
        for(int i=0;i<target.Length;i++)
        {
            if(i ==0)
            {
                target[i] = hunter[0];
            }
            else
            {
                target[i] = hunter[i % hunter.Count];
            }
            
            coinTrs[i].gameObject.SetActive(true);
        }

        step = 1;
    }

    public void Init(List<int> hunter, Vector3 position)
    {
        type = 1;

        if (!initCheck)
        {
            initCheck = true;
            FirstInit();
        }

        finishCount = 0;

        stepDes1 = new Vector3(position.x + Random.Range(-0.15f, 0.15f), position.y + 0.11f, position.z);
        stepDes2 = new Vector3(stepDes1.x, position.y - 0.14f, position.z);

        this.gameObject.transform.localPosition = new Vector3(position.x, position.y + 0.05f, position.z);

        this.gameObject.SetActive(true);

        for (int i = 0; i < target.Length; i++)
        {
            if (i == 0)
            {
                raidTarget[i] = hunter[0];
            }
            else
            {
                raidTarget[i] = hunter[i % hunter.Count];
            }

            coinTrs[i].gameObject.SetActive(true);
        }

        step = 1;
    }

    IEnumerator InitAction()
    {
        // Waits half a second after the landing, then releases one coin per frame so they leave in
        // sequence.
        yield return new WaitForSeconds(0.5f);
        for(int i = 0;i < target.Length; i++ )
        {
            check[i] = true;
            yield return null;
        }
    }

    /// <summary>
    /// Clearing check stops Update from moving this coin again, and restoring its rest position
    /// readies it for reuse.
    /// </summary>
    void Finish(int index)
    {
        check[index] = false;
        coinTrs[index].gameObject.SetActive(false);
        coinTrs[index].localPosition = pos[index];
        finishCount++;

        if (finishCount >= coinTrs.Length)
        {
            // step 0 makes Update do nothing until the next Init.
            step = 0;
            gameObject.SetActive(false);

            if (type == 0)
            {
                PoolingSystem.Instance.DestroyList(gameObject, ConstantData.COIN_OBJ_NAME);
            }
            else
            {
                PoolingSystem.Instance.DestroyList(gameObject, ConstantData.COIN_RAID_OBJ_NAME);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (type == 0)
        {
            if (step == 1)
            {
                // The Vector2 cast ignores z, so a squared distance under 0.0001 means within 0.01
                // units in x and y. The move also forces the body's local z to 1.
                if (((Vector2)(gameObject.transform.localPosition - stepDes1)).sqrMagnitude < 0.0001f)
                {
                    step = 2;
                }
                else
                {
                    gameObject.transform.localPosition = Vector3.MoveTowards(new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, 1), new Vector3(stepDes1.x, stepDes1.y, 1), DownSpeed * Time.deltaTime);
                }
            }
            else if (step == 2)
            {
                if (((Vector2)(gameObject.transform.localPosition - stepDes2)).sqrMagnitude < 0.0001f)
                {
                    step = 3;
                    // step becomes 3 in the same frame, so the coroutine starts only once per run.
                    StartCoroutine(InitAction());
                }
                else
                {
                    gameObject.transform.localPosition = Vector3.MoveTowards(new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, 1), new Vector3(stepDes2.x, stepDes2.y, 1), DownSpeed * Time.deltaTime);
                }
            }
            else if (step == 3)
            {
                for (int i = 0; i < coinTrs.Length; i++)
                {
                    if (check[i])
                    {
                        // The target is 0.2 above the hunter, and a coin arrives within 0.1 units
                        // (squared 0.01). The hunter is looked up by key every frame, so the coin
                        // follows a moving hunter.
                        if (((Vector2)(coinTrs[i].position - (GameManager.getInstance().mHunterCtrl[target[i]].mTransform.position + new Vector3(0, 0.2f, 0)))).sqrMagnitude < 0.01f)
                        {
                            Finish(i);
                        }
                        else
                        {
                            coinTrs[i].position = Vector3.MoveTowards(new Vector3(coinTrs[i].position.x, coinTrs[i].position.y, 0), new Vector3(GameManager.getInstance().mHunterCtrl[target[i]].mTransform.position.x, GameManager.getInstance().mHunterCtrl[target[i]].mTransform.position.y + 0.2f, 0), MoveSpeed * Time.deltaTime);
                            // The move sets world z to 0; local z is then zeroed as well, keeping
                            // the coin on its parent's plane.
                            coinTrs[i].localPosition = new Vector3(coinTrs[i].localPosition.x, coinTrs[i].localPosition.y, 0);
                        }
                    }
                }
            }
        }
        else
        {
            // The raid branch follows the same steps but finds hunters by index in the raid action
            // list's hunter array.
            if (step == 1)
            {
                if (((Vector2)(gameObject.transform.localPosition - stepDes1)).sqrMagnitude < 0.0001f)
                {
                    step = 2;
                }
                else
                {
                    gameObject.transform.localPosition = Vector3.MoveTowards(new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, 1), new Vector3(stepDes1.x, stepDes1.y, 1), DownSpeed * Time.deltaTime);
                }
            }
            else if (step == 2)
            {
                if (((Vector2)(gameObject.transform.localPosition - stepDes2)).sqrMagnitude < 0.0001f)
                {
                    step = 3;
                    StartCoroutine(InitAction());
                }
                else
                {
                    gameObject.transform.localPosition = Vector3.MoveTowards(new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, 1), new Vector3(stepDes2.x, stepDes2.y, 1), DownSpeed * Time.deltaTime);
                }
            }
            else if (step == 3)
            {
                for (int i = 0; i < coinTrs.Length; i++)
                {
                    if (check[i])
                    {
                        if (((Vector2)(coinTrs[i].position - (GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidHunterCtrl[raidTarget[i]].mTransform.position + new Vector3(0, 0.2f, 0)))).sqrMagnitude < 0.01f)
                        {
                            Finish(i);
                        }
                        else
                        {
                            coinTrs[i].position = Vector3.MoveTowards(new Vector3(coinTrs[i].position.x, coinTrs[i].position.y, 0), new Vector3(GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidHunterCtrl[raidTarget[i]].mTransform.position.x, GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidHunterCtrl[raidTarget[i]].mTransform.position.y + 0.2f, 0), MoveSpeed * Time.deltaTime);
                            coinTrs[i].localPosition = new Vector3(coinTrs[i].localPosition.x, coinTrs[i].localPosition.y, 0);
                        }
                    }
                }
            }
        }
    }
}
