// Stand-in for Spine.Skin of the Spine runtime: a named set of attachments. There are no attachments
// here (no Spine asset is read), so a skin keeps the names of the skins merged into it, each once, in
// the order they were last added (a later skin covers an earlier one, as its attachments would).
using System.Collections.Generic;

namespace Spine
{
	public class Skin
	{
		public string Name { get; private set; }

		public List<string> Parts { get; private set; }

		public Skin(string name, Skin skin)
		{
			Name = name;
			Parts = new List<string>();
			AddFromSkin(skin);
		}

		internal Skin(string name)
		{
			Name = name;
			Parts = new List<string> { name };
		}

		public void AddFromSkin(Skin skin)
		{
			foreach (string part in skin.Parts.ToArray())
			{
				Parts.Remove(part);
				Parts.Add(part);
			}
		}
	}
}
