/*
 * Shows or hides its own GameObject through two public calls.
 */
using UnityEngine;

public class NormalEffectCtrl : MonoBehaviour {
	public void EffectStart(){
		gameObject.SetActive (true);
	}

	public void EffectEnd(){
		gameObject.SetActive (false);
	}
}
