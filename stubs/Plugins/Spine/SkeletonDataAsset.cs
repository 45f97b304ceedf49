// Stand-in for Spine.Unity.SkeletonDataAsset of the Spine runtime: the asset that holds a skeleton's
// data. No Spine file is read; the data is made empty on first use and then shared by every
// skeleton built from this asset.
using UnityEngine;

namespace Spine.Unity
{
	public class SkeletonDataAsset : ScriptableObject
	{
		private SkeletonData skeletonData;

		public SkeletonData GetSkeletonData(bool quiet)
		{
			if (skeletonData == null)
				skeletonData = new SkeletonData();
			return skeletonData;
		}
	}
}
