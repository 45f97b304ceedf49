// Stand-in for Spine.Unity.SkeletonExtensions of the Spine runtime: SetColor tints a skeleton with a
// Unity colour (channels 0-255 become 0-1).
using UnityEngine;

namespace Spine.Unity
{
	public static class SkeletonExtensions
	{
		public static void SetColor(this Skeleton skeleton, Color32 color)
		{
			skeleton.R = color.r / 255f;
			skeleton.G = color.g / 255f;
			skeleton.B = color.b / 255f;
			skeleton.A = color.a / 255f;
		}
	}
}
