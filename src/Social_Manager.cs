/*
 * Takes a screenshot through the sharing library after calling CM.SetBallsCG. The share button is
 * shown one second later and hidden after six.
 */
using UnityEngine;


public class Social_Manager : MonoBehaviour {

	[Header (" Managers ")]
	public Canvas_Manager CM;


	void Start () {
		
	}
	

	void Update () {
		
	}

	public void TakeScreenshot () {
		
		CM.SetBallsCG ();

		TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot ();

		Invoke ("OpenScreenshotButton", 1f);
		Invoke ("HideScreenshotButton", 6f);
	}

	private void OpenScreenshotButton () {
		TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton ();
	}

	private void HideScreenshotButton () {
		TalroDor.SharingSystem.VSSHARE.DOHideScreenshotIcon ();
	}

}
