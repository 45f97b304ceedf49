using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps ready-made inactive copies of prefabs. A pooled copy counts as free whenever it is
/// inactive in the hierarchy.
/// </summary>
public sealed class PoolingSystem : MonoBehaviour {

	public static PoolingSystem Instance;
	public static GameObject thisGameObject;
	public PoolingItems[] poolingItems;

	/// <summary>
	/// Parallel to poolingItems: pooledItems[i] holds the copies of poolingItems[i].prefab. It
	/// stays null until Start runs.
	/// </summary>
	public List<GameObject>[] pooledItems;

	public int defaultPoolAmount = 10;
	public bool poolExpand = true;
	
	[System.Serializable]
	public class PoolingItems
	{
		public string listTag;
		public GameObject prefab;
		public int amount;
	}
	
	/* Awake is called when the script instance is being loaded. */	
	void Awake () {
		// If several instances wake, the last one to wake holds the static reference.
		Instance = this;
	}

	/* Start is called just before any of the Update methods is called for the first time.*/
	void Start () 
	{
		pooledItems = new List<GameObject>[poolingItems.Length];

		for(int i =0; i < poolingItems.Length; i++)
		{

			pooledItems[i] = new List<GameObject>();
			int size;
			
			// An amount of zero or less falls back to defaultPoolAmount. For example, amount 0
			// with the default of 10 builds 10 copies.
			if(poolingItems[i].amount > 0)
			{
				size = poolingItems[i].amount;
			}	else {
				size = defaultPoolAmount;
			}

			for(int n=0; n < size; n++)
			{
				GameObject item = (GameObject)Instantiate(poolingItems[i].prefab);
				item.SetActive(false);
				pooledItems[i].Add(item);
				item.transform.SetParent(this.transform);
			}
		}
	}


	/*This methos is used on destruction code where its going to use pooling system.
	 * You can put on used function where its going to use pooling system so you don't 
	 * need to change other part.
	*/
	public static void DestroyAPS(GameObject myObject)
	{
		// Only deactivates the object. A name-based copy stays in its list and is free again at
		// once; a copy taken with GetPooledItemList stays out of its list.
		myObject.SetActive(false);
	}

	/* Example of custom behaviour that needs to destroy an objet but his entering return in
	 * in his pool.
	 * It will search the tag that it gets when you call is in the awake pooling system.
	 * if tag are the same it will do custom destoy.
	*/
	public void DestroyList(GameObject myObject,string tag)
	{
		// Puts a copy taken by GetPooledItemList back into the first pool whose listTag matches.
		// With no match the object is left as it is, still active.
		for (int i =0; i < this.poolingItems.Length; i++)
		{
			if (poolingItems[i].listTag == tag)
			{
				// No duplicate check is made, so adding an object that is still in the list puts
				// it there twice.
				pooledItems[i].Add(myObject);
				myObject.transform.SetParent(this.transform);
				myObject.SetActive(false);
				break;
			}
		}
	}
	
	/* InstantiateAPS is like Instantiate function but its recibes string instead of game object it will call
	 * GetObjetItem to search and return object depends of the string it resives.
	 * 
	 * InstantiateAPS offers diferents configurations of recibration. Be aware of what you are calling.
	*/
	public GameObject InstantiateAPS(string itemType)
	{
		// Null when no prefab has that name, or when every copy is active and poolExpand is off.
		GameObject item = GetPooledItem(itemType);

		if(item != null)
		{
			item.SetActive(true);
			return item;
		}
		else
		{
			Debug.Log("Warning: Pool is out of objects.\nTry enabling 'Pool Expand' option.");
		}

		return null;
	}

	/* Example of workflow of InstantiaterAPS.
	 * 
	 * can change item it gets, the position and rotation. Then it activates and return it.
	 * 
	 * **Additional notes** Some version for custom needs of behaviour with extra options.
	*/ 
	public GameObject InstantiateAPS(string itemType,Vector3 itemPosition,Quaternion itemRotation)
	{
		GameObject item = GetPooledItem(itemType);
		if(item != null)
		{
			item.transform.position = itemPosition;
			item.transform.rotation = itemRotation;
			item.SetActive(true);
			return item;
		}
		else
		{
			Debug.Log("Warning: Pool is out of objects.\nTry enabling 'Pool Expand' option.");
		}
		
		return null;
	}

	/// <summary>
	/// myParent must be non-null. transform.parent keeps world position, so the position given
	/// above still holds after reparenting.
	/// </summary>
	public GameObject InstantiateAPS(string itemType,Vector3 itemPosition,Quaternion itemRotation, GameObject myParent)
	{
		GameObject item = GetPooledItem(itemType);
		if(item != null)
		{
			item.transform.position = itemPosition;
			item.transform.rotation = itemRotation;
			item.transform.parent = myParent.transform;
			item.SetActive(true);
			return item;
		}
		else
		{
			Debug.Log("Warning: Pool is out of objects.\nTry enabling 'Pool Expand' option.");
		}
		
		return null;
	}

	/// <summary>
	/// Parenting comes before localPosition so the position is relative to myParent. Scale is reset
	/// to 1 because reparenting keeps world scale.
	/// </summary>
	public GameObject InstantiateAPSrect(string itemType,Vector3 itemPosition, GameObject myParent)
	{
		GameObject item = GetPooledItemRect(itemType);
		if(item != null)
		{
			item.transform.SetParent(myParent.transform);
			item.transform.GetComponent<RectTransform>().localPosition  = itemPosition;
			item.transform.localScale = new Vector3(1,1,1);
			item.SetActive(true);
			return item;
		}
		else
		{
			Debug.Log("Warning: Pool is out of objects.\nTry enabling 'Pool Expand' option.");
		}
		
		return null;
	}

	public GameObject InstantiateAPSList(string tag,GameObject myParent)
	{
		GameObject item = GetPooledItemList (tag);
		if(item !=null)
		{
			item.transform.SetParent(myParent.transform);
			// Centres the item in myParent after reparenting. Scale is reset because reparenting
			// keeps world scale.
			item.transform.GetComponent<RectTransform>().localPosition  = new Vector3(0,0,0);
			item.transform.localScale = new Vector3(1,1,1);
			item.SetActive(true);
			return item;
		}

		return null;
	}

	public GameObject InstantiateAPSListSize(string tag,GameObject myParent,float scale)
	{
		GameObject item = GetPooledItemList (tag);
		if(item !=null)
		{
			item.transform.SetParent(myParent.transform);
			item.transform.GetComponent<RectTransform>().localPosition  = new Vector3(0,0,0);
			item.transform.localScale = new Vector3(scale,scale,scale);
			item.SetActive(true);
			return item;
		}
		
		return null;
	}

	/// <summary>
	/// Position is left as reparenting leaves it; only scale is set.
	/// </summary>
	public GameObject InstantiateAPSCtrl(string tag, float scale, GameObject myParent)
	{
		GameObject item = GetPooledItemList (tag);
		if(item !=null)
		{
			item.transform.SetParent(myParent.transform);
			item.transform.localScale = new Vector3(scale,scale,scale);
			item.SetActive(true);
			return item;
		}
		
		return null;
	}


	/* PlayEffect: similar to INstantiateAPS it recibes the gameobject that you want plays it effects it thows particles
	 * you need to cofigue them in the sprite you use.
	*/
	public static void PlayEffect(GameObject particleEffect, int particlesAmount)
	{
		// Objects without a ParticleSystem are ignored.
		if(particleEffect.GetComponent<ParticleSystem>())
		{
			particleEffect.GetComponent<ParticleSystem>().Emit(particlesAmount);
		}
	}

	/* PlaySound: similar to PlayEffect it recives the gameobject that has the sound and play his own sound.
	 * Caller object needs the sound on, so when object is active it will play this sound.
	*/
	public static void PlaySound(GameObject soundSource)
	{
		if(soundSource.GetComponent<AudioSource>())
		{
			soundSource.GetComponent<AudioSource>().PlayOneShot(soundSource.GetComponent<AudioSource>().GetComponent<AudioSource>().clip);
		}
	}

	/* GetPooledItem: Search Items in pooling System depends of the tag that it init in the awake system.
	 * 
	 * if it can find it returns it.
	 * If not it creates a new one if this wants.
	*/
	public GameObject GetPooledItem(string itemType)
	{

		for(int i = 0; i < poolingItems.Length;i++)
		{
			// Matches on the prefab name, not listTag; the first entry with that name wins.
			if(poolingItems[i].prefab.name == itemType)
			{
				for(int n = 0; n < pooledItems[i].Count; n++)
				{
						if(!pooledItems[i][n].activeInHierarchy)
						{
							return pooledItems[i][n];
						}
				}

				// The expanded copy is already in the list and comes back inactive, and the caller
				// activates it. With poolExpand off and every copy active, the result is null.
				if (poolExpand)
				{
					GameObject item = (GameObject)Instantiate(poolingItems[i].prefab);
					item.SetActive(false);
					pooledItems[i].Add(item);
					item.transform.parent = this.transform;
					return item;
				}
				break;
			}
		}
		return null;
	}

	public GameObject GetPooledItemRect(string itemType)
	{
		for(int i = 0; i < poolingItems.Length;i++)
		{
			if(poolingItems[i].prefab.name == itemType)
			{
				for(int n = 0; n < pooledItems[i].Count; n++)
				{
					if(!pooledItems[i][n].activeInHierarchy)
					{
						return pooledItems[i][n];
					}
				}
				
				if (poolExpand)
				{
					GameObject item = (GameObject)Instantiate(poolingItems[i].prefab);
					item.SetActive(false);
					pooledItems[i].Add(item);
					item.transform.SetParent(this.transform);
					return item;
				}
				break;
			}
		}
		return null;
	}

	public GameObject GetPooledItemList(string tag)
	{
		for(int i = 0; i < this.poolingItems.Length;i++)
		{
			if(poolingItems[i].listTag == tag)
			{
				// Unlike the name lookups, a tag lookup removes the copy from the list, so it
				// stays checked out until DestroyList adds it back.
				for(int n = 0; n < pooledItems[i].Count; n++)
				{
					if(!pooledItems[i][n].activeInHierarchy)
					{
						GameObject item  = pooledItems[i][n];
						this.pooledItems[i].RemoveAt(n);
						return item;
					}
				}
                
                // The new copy is not added to the list; DestroyList adds it when it is returned.
                if (poolExpand)
                {
                    GameObject item = (GameObject)Instantiate(poolingItems[i].prefab);
                    item.SetActive(false);
                    item.transform.SetParent(this.transform);
                    return item;
                }
				break;
			}
		}

		return null;
	}
}

public static class PoolingSystemExtensions
{
	public static void DestroyAPS(this GameObject myobject)
	{
		PoolingSystem.DestroyAPS(myobject);
	}

	public static void PlayEffect(this GameObject particleEffect, int particlesAmount)
	{
		PoolingSystem.PlayEffect(particleEffect,particlesAmount);
	}

	public static void PlaySound(this GameObject soundSource)
	{
		PoolingSystem.PlaySound(soundSource);
	}
}
