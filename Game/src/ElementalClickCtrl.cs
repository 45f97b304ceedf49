/*
 * Plays a tinted particle burst at a given transform's position and returns the object to the pool
 * once the particles finish.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ElementalClickCtrl : MonoBehaviour
{
    public ParticleSystem Particle;

    bool value;

    public void Show(Color32 color, Transform tras)
    {
        gameObject.transform.position = tras.position;
        Particle.startColor = color;
        Particle.Play();
        value = true;
        StartCoroutine(Routine());
    }

    /// <summary>
    /// Polls once per frame; clearing value ends the loop right after the hand-off, so the object
    /// is pooled only once per Show.
    /// </summary>
    IEnumerator Routine()
    {
        while (value)
        {
            if (Particle.isPlaying == false)
            {
                value = false;
                PoolingSystem.Instance.DestroyList(gameObject, ConstantData.ELEMENT_CLICK_NAME);
            }
            yield return null;
        }
    }
}
