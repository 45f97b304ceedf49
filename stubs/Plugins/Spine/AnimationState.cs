// Stand-in for Spine.AnimationState of the Spine runtime: the animations playing on a skeleton, one
// per track. Nothing is animated here; it keeps the name of the animation last set on each track.
using System.Collections.Generic;

namespace Spine
{
	public class AnimationState
	{
		private readonly Dictionary<int, string> tracks = new Dictionary<int, string>();

		public void SetAnimation(int trackIndex, string animationName, bool loop)
		{
			tracks[trackIndex] = animationName;
		}

		internal string GetCurrent(int trackIndex)
		{
			string animationName;
			tracks.TryGetValue(trackIndex, out animationName);
			return animationName;
		}
	}
}
