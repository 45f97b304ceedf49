/*
 * Spawns pooled floating text popups for damage, gold or custom messages and animates each one
 * upward while it shrinks, then returns it to the pool. Each show method takes an object from
 * PoolingSystem under ConstantData.DAMAGE and lets its DamageCtrl set the content and position. It
 * then starts DamageAction, which owns that popup until it is released. The graphic preference
 * picks between plain and elemental output in Show and turns raid popups off entirely.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DamageManager : MonoBehaviour{
	public GameObject mParent;
	public GameObject mRaidParent;
	public RectTransform mCanvas;

	private static DamageManager mInstance;

	public static DamageManager getInstance(){
		// Finds the scene instance on the first call and caches it; returns null if the scene has
		// none.
		if(!mInstance) mInstance = FindObjectOfType(typeof (DamageManager)) as DamageManager;
		return mInstance;
	}

	public void GoldShow(int count, bool value, Vector3 pos){
		DamageCtrl tObject = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.DAMAGE, 1, mParent).GetComponent<DamageCtrl>();

		tObject.GoldShow(count, value, pos);
		StartCoroutine(DamageAction(tObject));
	}

	public void CustomShow(string text, string subText, string color, string subColor, Vector3 pos) {
		DamageCtrl tObject = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.DAMAGE, 1, mParent).GetComponent<DamageCtrl>();

		tObject.CustomShow(text, subText, color, subColor, pos);
		StartCoroutine(DamageAction(tObject));
	}

	public void Show(int type, long text, Vector3 pos, int damageType = 0){
		// When the graphic preference is false, the plain display is used; otherwise the elemental
		// variant is shown.
		if(!PrefUtility.getPrefBool(PrefData.EDATA_GRAPHIC_YN_DATA)){
			DamageCtrl tObject = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.DAMAGE, 1, mParent).GetComponent<DamageCtrl>();
		
			tObject.Show(type, text, pos, damageType);
			StartCoroutine(DamageAction(tObject));
		} else {
			DamageCtrl tObject = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.DAMAGE, 1, mParent).GetComponent<DamageCtrl>();
		
			tObject.ElementalShow(type, text, pos, damageType);
			StartCoroutine(DamageAction(tObject));			
		}
	}

	public void RaidShow(int type, long text, Vector3 pos, int damageType = 0){
		// Raid popups are skipped when the graphic preference is set or the raid parent is
		// inactive, so no pooled object is taken.
		if(!PrefUtility.getPrefBool(PrefData.EDATA_GRAPHIC_YN_DATA) && mRaidParent.activeInHierarchy) {
			DamageCtrl tObject = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.DAMAGE, 1, mRaidParent).GetComponent<DamageCtrl>();
		
			tObject.RaidShow(type, text, pos, damageType);
			StartCoroutine(DamageAction(tObject));
		}
	}

	IEnumerator DamageAction(DamageCtrl ctrl){
		bool enable = true;

		while(enable){
			// Speed depends on the height gained above NowPos.y: 20 per second up to 5 units, 120
			// up to 15, 80 up to 20 and 20 up to 35, and past 35 the loop ends. For example, a
			// popup 10 units up moves 120 times deltaTime per step.
			if(!ctrl.gameObject.activeInHierarchy) enable = false;
			else if(ctrl.NowPos.y + 35 < ctrl.Rect.localPosition.y) enable = false;
			else if(ctrl.NowPos.y + 20 < ctrl.Rect.localPosition.y) {
				ctrl.Rect.localPosition = new Vector2(ctrl.Rect.localPosition.x, ctrl.Rect.localPosition.y + Time.deltaTime * 20);
				
				if(ctrl.Rect.localScale.x > 0.4f){
					// Shrinks by deltaTime per step until x reaches 0.4 or below, and y is set
					// from x so the popup stays square.
					ctrl.Rect.localScale = new Vector2(ctrl.Rect.localScale.x - Time.deltaTime, ctrl.Rect.localScale.x - Time.deltaTime);
				}
			}else if(ctrl.NowPos.y + 15 < ctrl.Rect.localPosition.y) {
				ctrl.Rect.localPosition = new Vector2(ctrl.Rect.localPosition.x, ctrl.Rect.localPosition.y + Time.deltaTime * 80);
				
				if(ctrl.Rect.localScale.x > 0.4f){
					ctrl.Rect.localScale = new Vector2(ctrl.Rect.localScale.x - Time.deltaTime, ctrl.Rect.localScale.x - Time.deltaTime);
				}
			}else if(ctrl.NowPos.y + 5 < ctrl.Rect.localPosition.y) {
				ctrl.Rect.localPosition = new Vector2(ctrl.Rect.localPosition.x, ctrl.Rect.localPosition.y + Time.deltaTime * 120);
				
				if(ctrl.Rect.localScale.x > 0.4f){
					ctrl.Rect.localScale = new Vector2(ctrl.Rect.localScale.x - Time.deltaTime, ctrl.Rect.localScale.x - Time.deltaTime);
				}
			}else{
				ctrl.Rect.localPosition = new Vector2(ctrl.Rect.localPosition.x, ctrl.Rect.localPosition.y + Time.deltaTime * 20);

				if(ctrl.Rect.localScale.x > 0.4f){
					ctrl.Rect.localScale = new Vector2(ctrl.Rect.localScale.x - Time.deltaTime, ctrl.Rect.localScale.x - Time.deltaTime);
				}
			}

			yield return new WaitForFixedUpdate();
		}

		// Hands the popup back to the pool under the same key it was taken from, whether it rose
		// past the limit or was deactivated.
		PoolingSystem.Instance.DestroyList(ctrl.gameObject, ConstantData.DAMAGE);
	}
}
