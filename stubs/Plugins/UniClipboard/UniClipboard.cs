// Stand-in for UniClipboard (the UniClipboard asset, global namespace): the device clipboard. There
// is no device clipboard here; the text last set is kept in memory.
public class UniClipboard
{
	public static string Text { get; private set; }

	public static void SetText(string str)
	{
		Text = str;
	}
}
