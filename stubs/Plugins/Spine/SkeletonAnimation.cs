// Stand-in for Spine.Unity.SkeletonAnimation of the Spine runtime: a SkeletonRenderer that plays
// animations through its AnimationState at timeScale. Nothing is animated here; AnimationName is the
// animation set last on track 0.
namespace Spine.Unity
{
	public class SkeletonAnimation : SkeletonRenderer
	{
		public float timeScale = 1f;

		private AnimationState stateInstance;

		public AnimationState state
		{
			get
			{
				if (stateInstance == null)
					stateInstance = new AnimationState();
				return stateInstance;
			}
		}

		public string AnimationName
		{
			get { return state.GetCurrent(0); }
		}

		public override void Reset()
		{
			base.Reset();
			stateInstance = new AnimationState();
		}
	}
}
