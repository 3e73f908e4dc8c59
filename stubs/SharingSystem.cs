// Stand-in for the sharing plug-in (TalroDor.SharingSystem). With no renderer the screenshot is recorded, not drawn;
// the share button's state is kept and each step is printed.
using UnityEngine;

namespace TalroDor.SharingSystem
{
	public static class VSSHARE
	{
		public static ButtonShareState buttonState;

		public static void DOTakeScreenShot() => Engine.Print("share: screenshot taken");

		public static void DOOpenScreenshotButton()
		{
			buttonState = ButtonShareState.isIcon;
			Engine.Print("share: share button shown");
		}

		public static void DOHideScreenshotIcon()
		{
			buttonState = ButtonShareState.isClosed;
			Engine.Print("share: share button hidden");
		}
	}
}
