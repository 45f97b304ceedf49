// Stand-in for Spine.Unity.SkeletonRenderer of the Spine runtime: the component that builds a
// Skeleton from its skeletonDataAsset (nothing is drawn here). The skeleton is built the first time
// the game touches it; Reset builds it anew, as after the asset was changed.
using UnityEngine;

namespace Spine.Unity
{
	public class SkeletonRenderer : MonoBehaviour
	{
		public SkeletonDataAsset skeletonDataAsset;

		private Skeleton skeletonInstance;

		public Skeleton skeleton
		{
			get
			{
				if (skeletonInstance == null)
					Reset();
				return skeletonInstance;
			}
		}

		public Skeleton Skeleton
		{
			get { return skeleton; }
		}

		public virtual void Reset()
		{
			skeletonInstance = new Skeleton(skeletonDataAsset != null ? skeletonDataAsset.GetSkeletonData(false) : new SkeletonData());
		}
	}
}
