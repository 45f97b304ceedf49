// Stand-in for Spine.SkeletonData of the Spine runtime: the setup data read from a Spine asset. No
// asset is read here, so FindSkin makes the skin it is asked for and keeps it, and later calls with
// the same name return that same skin.
using System.Collections.Generic;

namespace Spine
{
	public class SkeletonData
	{
		private readonly Dictionary<string, Skin> skins = new Dictionary<string, Skin>();

		public Skin FindSkin(string skinName)
		{
			Skin skin;
			if (!skins.TryGetValue(skinName, out skin))
			{
				skin = new Skin(skinName);
				skins.Add(skinName, skin);
			}
			return skin;
		}
	}
}
