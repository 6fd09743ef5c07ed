// Stand-in for the native dialog plug-in: no dialog is drawn. It prints title and message and stays
// open until the host answers it (Answer, stand-in only), then raises OnComplete with the answer.
using System;

public class MobileNativeDialog
{
	static MobileNativeDialog open;
	public event Action<MNDialogResult> OnComplete;

	public MobileNativeDialog(string title, string message)
	{
		Console.WriteLine("Dialog stand-in: " + title + ": " + message);
		open = this;
	}

	// Stand-in only: answers the dialog that is open; false when none is.
	public static bool Answer(MNDialogResult result)
	{
		MobileNativeDialog dialog = open;
		open = null;
		dialog?.OnComplete?.Invoke(result);
		return dialog != null;
	}
}
