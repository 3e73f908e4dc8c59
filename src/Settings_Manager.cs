/*
 * Handles the settings menu: a rate button that pops in on a timer, a sound toggle, and a confirm
 * panel for resetting progress. Sound is turned off by deactivating SoundsContainer. A reset
 * deletes every PlayerPrefs key and reloads the Main scene one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Settings_Manager : MonoBehaviour {

	[Header (" Rate Options ")]
	public string PackageName;
	public Button RateButton;

	[Header (" Canvas Groups ")]
	public CanvasGroup REALLY_RESET_CG;

	[Header (" Sound Management ")]
	public GameObject SoundsContainer;
	public Image SoundImage;
	public Sprite SoundONSprite, SoundOFFSprite;
	private bool soundOn = true;

	void Start () {
		DisableCG (REALLY_RESET_CG);
		SoundImage.sprite = SoundONSprite;

		// Hidden at scale zero until ShowRateButton first runs.
		RateButton.transform.localScale = Vector3.zero;
		// First pop-in after 30 seconds, then again every 300 seconds.
		InvokeRepeating ("ShowRateButton", 30, 300);
	}

	void Update () {
		
	}

	public void RateGame () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=" + PackageName);
	}

	public void ChangeSoundState () {

		// The flag starts true and is not saved, so sound is on again after every scene load.
		soundOn = !soundOn;

		if (soundOn) {
			SoundsContainer.SetActive (true);
			SoundImage.sprite = SoundONSprite;
		} else {
			SoundsContainer.SetActive (false);
			SoundImage.sprite = SoundOFFSprite;
		}

	}

	public void ShowReallyResetCG () {
		EnableCG (REALLY_RESET_CG);
	}

	public void HideReallyResetCG () {
		DisableCG (REALLY_RESET_CG);
	}

	public void ResetProgress () {
		PlayerPrefs.DeleteAll();
		PlayerPrefs.DeleteAll();
		PlayerPrefs.DeleteAll();
		// The one-second delay runs before the reload.
		Invoke ("ReloadScene", 1);
	}

	private void ReloadScene () {
		// Static fields keep their values across a scene load, so they are zeroed here. Otherwise
		// the next Game_Controller would start from the old balance until it reloads from
		// PlayerPrefs.
		Game_Controller.COINS = 0;
		Game_Controller.GOLDENCOINS = 0;
		SceneManager.LoadSceneAsync ("Main");
	}

	private void ShowRateButton () {
		StartCoroutine ("ShowRateButtonCoroutine");
	}

	/// <summary>
	/// Grows the button by 0.07 per step to just past 1.5, shrinks it back to about 1, holds for 20
	/// seconds, then shrinks it to nothing. The 0.001-second waits end after about one frame.
	/// </summary>
	private IEnumerator ShowRateButtonCoroutine () {

		float step 		= 0.07f;
		float maxBump	= 1.5f;

		RateButton.transform.localScale = Vector3.zero;

		while (RateButton.transform.localScale.x < maxBump) {

			Vector3 scale = RateButton.transform.localScale;
			scale.x += step;
			scale.y += step;
			RateButton.transform.localScale = scale;

			yield return new WaitForSeconds (0.001f);
		}

		while (RateButton.transform.localScale.x > 1) {

			Vector3 scale = RateButton.transform.localScale;
			scale.x -= step;
			scale.y -= step;
			RateButton.transform.localScale = scale;

			yield return new WaitForSeconds (0.001f);
		}


		yield return new WaitForSeconds (20);


		while (RateButton.transform.localScale.x > 0) {

			Vector3 scale = RateButton.transform.localScale;
			scale.x -= step;
			scale.y -= step;
			RateButton.transform.localScale = scale;
			
			yield return new WaitForSeconds (0.001f);
		}

		// Steps of 0.07 can leave the scale slightly below zero, so it is snapped to exactly zero.
		RateButton.transform.localScale = Vector3.zero;

		yield return null;
	}

	/// <summary>
	/// Alpha, interactable and blocksRaycasts are set together, so a hidden panel neither shows nor
	/// catches clicks.
	/// </summary>
	private void EnableCG (CanvasGroup cg) {
		cg.alpha = 1;
		cg.interactable = true;
		cg.blocksRaycasts = true;
	}

	private void DisableCG (CanvasGroup cg) {
		cg.alpha = 0;
		cg.interactable = false;
		cg.blocksRaycasts = false;
	}

}
