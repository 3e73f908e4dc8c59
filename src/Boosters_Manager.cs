/*
 * Turns a watched rewarded video into a timed booster. Each button asks AdManager for a video with
 * a booster number (1 ten tap, 2 double balls, 3 double revenue), and AdManager's reward handler
 * calls the matching Activate method. Each Activate starts a coroutine that sets a static flag,
 * waits a fixed time and clears it, and other code reads those static flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Boosters_Manager : MonoBehaviour {

    [Header("Some booleans")]
    public static bool tenTapActive = false;
    public static bool doubleBallsActive;
    public static bool doubleRevenueActive;
    

    [Header(" Time Management (in seconds) ")]
    private const float TENTAPDURATION = 20f;
    private const float DOUBLEBALLSDURATION = 60f;
    /// <summary>
    /// 14400 seconds is four hours.
    /// </summary>
    private const float DOUBLEREVENUEDURATION = 14400f;


    [Header(" Managers ")]
    public Upgrades_Manager UM;
    public AdManager AM;

    [Header(" Boosters Buttons ")]
    public Button TenTapButton;
    public Button DoubleBallsButton;
    public Button DoubleRevenueButton;

	// Use this for initialization
	void Start () {
        // The numbers passed here must match the cases in AdManager's reward switch.
        TenTapButton.onClick.AddListener(() => {
            AM.ShowRewardVideo(1, 0);
        });

        DoubleBallsButton.onClick.AddListener(() => {
            AM.ShowRewardVideo(2, 0);
        });
        DoubleRevenueButton.onClick.AddListener(() => {
            AM.ShowRewardVideo(3, 0);
        });
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Each Activate method starts its timer only when the flag is off, so a reward while the booster
    /// runs does not extend it.
    /// </summary>
    public void ActivateTenTap()
    {
        if (!Boosters_Manager.tenTapActive)
        {
            // StartCoroutine runs the coroutine up to its first yield before returning, so the
            // flag is already true when this call ends.
            StartCoroutine("TenTapCoroutine");
        }

    }

    public void ActivateDoubleRevenue()
    {
        if (!Boosters_Manager.doubleRevenueActive)
        {
            StartCoroutine("DoubleRevenueCoroutine");
        }
    }

    public void ActivateDoubleBalls()
    {
        if (!Boosters_Manager.doubleBallsActive)
        {
            StartCoroutine("SpawnDoubleBallsCoroutine");
        }
    }

    IEnumerator SpawnDoubleBallsCoroutine()
    {
        Boosters_Manager.doubleBallsActive = true;
        
        // The count is taken before cloning, and clones are added as the last children. With 3
        // balls, the clones become children 3, 4 and 5, and those indices are destroyed after the
        // wait.
        int childNum = UM.BallsContainer.childCount;
        for (int i = 0; i < childNum ; i++)
        {
            Instantiate(UM.BallsContainer.GetChild(i), Vector3.zero, Quaternion.identity, UM.BallsContainer);   
        }
        yield return new WaitForSeconds(DOUBLEBALLSDURATION);

        for (int j = 0; j < childNum; j++)
        {
            // Destroy takes effect at the end of the frame, so child indices do not shift while
            // this loop runs.
            Destroy(UM.BallsContainer.GetChild(childNum + j).gameObject);
        }
        Boosters_Manager.doubleBallsActive = false;

        yield return null;
    }

    IEnumerator TenTapCoroutine()
    {
        Boosters_Manager.tenTapActive = true;

        yield return new WaitForSeconds(TENTAPDURATION);

        Boosters_Manager.tenTapActive = false;

        yield return null;
    }

    IEnumerator DoubleRevenueCoroutine()
    {
        Boosters_Manager.doubleRevenueActive = true;

        yield return new WaitForSeconds(DOUBLEREVENUEDURATION);

        Boosters_Manager.doubleRevenueActive = false;

        yield return null;
    }

}
