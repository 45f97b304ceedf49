/*
 * Spawns a pooled pickup that shows a material's image, drifts to a point near where it spawned,
 * and returns to the pool either when tapped or 200 seconds after it arrives. Init sets the index,
 * count and target, then starts the MetrialTime coroutine. OnTouch credits the count to the item
 * table, refreshes displays, achievements and two counting missions, and then pools the object the
 * same way the timer does.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections;
using System.Text;
using UnityEngine.UI;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public class MetrialTouchCtrl : MonoBehaviour {

	public GameObject EffectLow;

	public SpriteRenderer spriteBack;
	public SpriteRenderer sprite;

	private ObscuredInt MetIndex = 0; 
	private ObscuredInt MetCount = 0; 

	private Vector3 stepDes1;
	public Transform trs;

	public void Init(ObscuredInt metIndex, ObscuredInt metCount, Vector3 position)
	{
		EffectLow.SetActive (true);

		// The target is offset by up to 0.3 units on x and on y, so the drift is at most about
		// 0.42 units (0.3 on both axes).
		stepDes1 = new Vector3(position.x + UnityEngine.Random.Range(-0.3f, 0.3f), position.y + UnityEngine.Random.Range(-0.3f, 0.3f), position.z);
		MetIndex = metIndex;
		MetCount = metCount;
		sprite.sprite = GameManager.getInstance ().GetMetImage (metIndex);
		spriteBack.sprite = GameManager.getInstance ().GetMetImage (metIndex);
		gameObject.transform.position = new Vector3 (position.x, position.y + 0.05f, position.z);

		// The object must be active before StartCoroutine, because Unity does not start a
		// coroutine on an inactive GameObject.
		gameObject.SetActive (true);

		StartCoroutine (MetrialTime ());
	}

	IEnumerator MetrialTime(){
		// Vector2.SqrMagnitude drops z, so only x and y count toward arrival, and the loop ends
		// once trs is within 0.1 units of the target (0.1² = 0.01). At 1 unit per second, the
		// longest drift of about 0.42 units takes about 0.42 s.
		while (Vector2.SqrMagnitude (trs.position - stepDes1) >= 0.01f) {
			trs.position = Vector3.MoveTowards (new Vector3 (trs.position.x, trs.position.y, 0), new Vector3 (stepDes1.x, stepDes1.y, 0), 1f * Time.deltaTime);
			trs.position = new Vector3(trs.position.x, trs.position.y, ConvertUtility.convertIsometicZ(trs.position.x, trs.position.y, true));
			yield return null;
		}
		yield return new WaitForSeconds(200f);
		gameObject.SetActive (false);
		PoolingSystem.Instance.DestroyList (gameObject, ConstantData.METRIAL_TOUCH_OBJ_NAME);
	}

	public void OnTouch(){
		SoundManager.getInstance().PlayUIClip(ConstantData.ROOTING_SOUND);
		try
		{
			if(GameManager.getInstance().mItemData.data.ContainsKey(MetIndex.ToString()))
			{
				// ItemData is a reference type here: the newCheck line assigns a field through the
				// indexer, which C# rejects for structs. Raising basket.count therefore updates
				// the stored entry. If the key is missing, nothing is granted, but the object is
				// still pooled below.
				ItemData basket = GameManager.getInstance().mItemData.data[MetIndex.ToString()];
				basket.count = basket.count + MetCount; 
				GameManager.getInstance().mItemData.data[MetIndex.ToString()].newCheck = true;
				StringBuilder SendMsg = new StringBuilder(MetCount.ToString());
				SendMsg.Append("개 획득");
				DamageManager.getInstance().CustomShow(DataManager.getInstance().mAdminItemData[MetIndex].title, SendMsg.ToString(), "#E57092", "#ffffff", gameObject.transform.position);
				GameManager.getInstance().InitStorageRefresh();
				GameManager.getInstance().mBuildInfo.ListRefesh();
				StopCoroutine (MetrialTime ());
				GameManager.getInstance ().PlusAchieveData (13);

				// Missions 09 and 45 count pickups. Each touch adds one, InitContents redraws the
				// progress text, and when the count reaches valueFirst (for example the fifth
				// touch with "5"), CompMission moves on.
				if(GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_09)
				{
					GameManager.getInstance().mUserData.currentMissionCount++;
					GameManager.getInstance().mMissionCtrl.InitContents();

					if(GameManager.getInstance().mUserData.currentMissionCount >= Int32.Parse(GameManager.getInstance().mMissionCtrl.getMissionData().valueFirst))
					{
						GameManager.getInstance().mMissionCtrl.CompMission();
					}
				}
				else if(GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_45)
				{
					GameManager.getInstance().mUserData.currentMissionCount++;
					GameManager.getInstance().mMissionCtrl.InitContents();
					
					if(GameManager.getInstance().mUserData.currentMissionCount >= Int32.Parse(GameManager.getInstance().mMissionCtrl.getMissionData().valueFirst))
					{
						GameManager.getInstance().mMissionCtrl.CompMission();
					}
				}
			}
		}	
		catch(Exception ex)
		{
		}		
		

		// Exceptions in the try block are caught above, so a failed credit still ends with the
		// pickup removed here.
		gameObject.SetActive (false);
		PoolingSystem.Instance.DestroyList (gameObject, ConstantData.METRIAL_TOUCH_OBJ_NAME);
	}
}
