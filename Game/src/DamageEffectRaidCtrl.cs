/*
 * Raid hit effect: Show activates it 0.15 units above its parent's origin, and FixedUpdate returns
 * it to the pool under DAMAGE_EFFECT_RAID once its particles stop.
 */
using UnityEngine;

public class DamageEffectRaidCtrl : MonoBehaviour
{
    public ParticleSystem Particle;

    public void Show()
    {
        gameObject.SetActive(true);
        gameObject.transform.localPosition = new Vector3(0, 0.15f, 0);
    }

    void FixedUpdate()
    {
        if (Particle.isStopped == true)
        {
            PoolingSystem.Instance.DestroyList(gameObject, ConstantData.DAMAGE_EFFECT_RAID);
        }
    }
}
