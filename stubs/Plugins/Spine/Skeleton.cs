// Stand-in for Spine.Skeleton of the Spine runtime: the posed instance of a SkeletonData. It keeps the
// plain state the game sets and reads: the tint colour (R, G, B, A from 0 to 1) and the current skin.
namespace Spine
{
	public class Skeleton
	{
		public float R { get; set; } = 1f;
		public float G { get; set; } = 1f;
		public float B { get; set; } = 1f;
		public float A { get; set; } = 1f;

		public SkeletonData Data { get; private set; }

		public Skin Skin { get; private set; }

		public Skeleton(SkeletonData data)
		{
			Data = data;
		}

		public void SetSkin(Skin newSkin)
		{
			Skin = newSkin;
		}

		public void SetSkin(string skinName)
		{
			SetSkin(Data.FindSkin(skinName));
		}

		// The runtime puts every slot back to its setup attachment from the skin; with no slots here
		// the skin set by SetSkin is all there is to show.
		public void SetSlotsToSetupPose()
		{
		}
	}
}
