using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each level and eases the progress slider toward realSliderValue.
/// </summary>
public class Level_Manager : MonoBehaviour {

	[Header("Other Managers")]
	public Tap_Circle_Manager 	TCM;

	[Header ("Items")]
	public Slider 		 		LevelProgressSlider;
	public Text 				LevelText;

	[Header ("Other variables")]
	public static int   		LEVEL = 0;
	public static float 		realSliderValue;



	private void Start () {

		InitializeSlider ();
	}



	private void Update () {

		// Moves a tenth of the remaining gap each frame, so the bar approaches its target
		// smoothly.
		LevelProgressSlider.value = Mathf.Lerp (LevelProgressSlider.value, realSliderValue, 0.1f);
	}


	
	// GENERATE NEW LEVEL
	public void SetLevel () {

		TCM.ResetTapCirclesPositions		();
		TCM.InstantiateNewTapCircles 		();
		UpdateLevelText 		();
		InitializeSlider 		();

	}



	private void UpdateLevelText () {

		LevelText.text = "LVL " + LEVEL;
		
	}



	/// <summary>
	/// Slider length in taps per circle: 7 at level 1, 10 at level 2, then 10 × 1.5^(level−2)
	/// rounded, e.g. level 4 gives 22 (22.5 rounded to even), held at 2,000,000,000 from level 50 as the
	/// circles are.
	/// </summary>
	private void InitializeSlider () {

		LevelProgressSlider.value = 0;
		realSliderValue = 0;

		float factor = 1.5f;

		if (LEVEL == 1) {
			LevelProgressSlider.maxValue = 7 * TCM.initialAmountOfTapCircles;
		} else if (LEVEL == 2) {
			LevelProgressSlider.maxValue = 10 * TCM.initialAmountOfTapCircles;
		} else {
			LevelProgressSlider.maxValue = Mathf.Min (Mathf.Round(10 * Mathf.Pow(factor, (LEVEL - 2))), 2000000000) * TCM.initialAmountOfTapCircles;
		}

	}



}
