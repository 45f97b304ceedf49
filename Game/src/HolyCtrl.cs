/*
 * Shows a pooled effect at a fixed local position, then after 0.7 seconds hides it and hands it
 * back to the pool.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HolyCtrl : MonoBehaviour
{
    public void Action(int type)
    {
        gameObject.transform.localPosition = new Vector3(0f, 0.22f, -10f);
        gameObject.SetActive(true);
        StartCoroutine(Actionroutine(type));
    }

    private IEnumerator Actionroutine(int type)
    {
        yield return new WaitForSeconds(0.7f);
        gameObject.SetActive(false);
        // Type 0 returns it under the holy name; any other value uses the raid name.
        if (type == 0)
            PoolingSystem.Instance.DestroyList(gameObject, ConstantData.HOLY_OBJ_NAME);
        else
            PoolingSystem.Instance.DestroyList(gameObject, ConstantData.HOLY_RAID_OBJ_NAME);
    }
}
