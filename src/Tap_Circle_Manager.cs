/*
 * Spawns tap circles at random points inside the rectangle spanned by the BL and TR transforms,
 * parented to TapCirclesContainer, and starts the next level once that container is empty.
 * InstantiateNewTapCircles places initialAmountOfTapCircles circles, each kept away from every
 * position stored in tapCirclesPositions. That list keeps growing until ResetTapCirclesPositions
 * clears it. FixedUpdate checks the container only while canCheck is set, and SetCanCheck sets it
 * one second after Start and after each level change.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tap_Circle_Manager : MonoBehaviour
{
    [Header("Managers")]
    private Game_Controller GC;

    [Header("Prefab")]
    public GameObject TapCirclePrefab;
    public Transform TapCirclesContainer;

    [Header("Boundaries")]
    public Transform BL;
    public Transform TR;

    [Header("Some values")]
    public float maxDistanceBetweenTapCircles;

    [Header("Initial values")]
    public int initialAmountOfTapCircles;

    [Header("Check for Next Level")]
    private bool canCheck;

    [Header("Store the Tap Circles Instantiated")]
    private List<Vector2> tapCirclesPositions = new List<Vector2>();
    /// <summary>
    /// Cap on placement passes, so a crowded rectangle cannot keep the search running forever.
    /// </summary>
    private int maxIterations = 1000;

    void Start()
    {
        GC = GameObject.FindGameObjectWithTag("GameController").GetComponent<Game_Controller>();
        StartCoroutine("SetCanCheck");
    }

    IEnumerator SetCanCheck()
    {
        // The one-second wait keeps SetNextLevel from being called again at once while the
        // container is still empty.
        yield return new WaitForSeconds(1);
        canCheck = true;
        yield return null;
    }

    private void FixedUpdate()
    {
        if (canCheck) { CheckIfAllCirclesDestroyed(); }
    }

    public void CheckIfAllCirclesDestroyed()
    {
        if (TapCirclesContainer.childCount == 0)
        {
            GC.SetNextLevel();
            canCheck = false;
            StartCoroutine("SetCanCheck");
        }
    }

    private void InstantiateTapCircle()
    {
        float belowBoundX, belowBoundY, topBoundX, topBoundY;

        belowBoundX = BL.position.x;
        belowBoundY = BL.position.y;

        topBoundX = TR.position.x;
        topBoundY = TR.position.y;

        // Random.Range with floats can return either bound, so a point may sit on the rectangle's
        // edge.
        float randomX = Random.Range(belowBoundX, topBoundX), randomY = Random.Range(belowBoundY, topBoundY);
        Vector2 randomPosition = new Vector2(randomX, randomY);
        // The first circle has nothing to keep away from and is placed at once.
        if (tapCirclesPositions.Count == 0)
        {
            tapCirclesPositions.Add(randomPosition);

            GameObject ghostTapCircle = Instantiate(TapCirclePrefab, (Vector3)randomPosition, Quaternion.identity, TapCirclesContainer);
        }
        else
        {
            // A candidate is kept only once a whole pass has found it farther than
            // maxDistanceBetweenTapCircles from every stored position. Each miss picks a new random
            // point, so a pass with a miss is run again to check that point against all of them.
            int distancesCompleted = tapCirclesPositions.Count, iterations = 0;
            while (distancesCompleted != 0)
            {
                distancesCompleted = tapCirclesPositions.Count;
                for (int i = 0; i < tapCirclesPositions.Count; i++)
                {
                    if (Vector2.Distance(randomPosition, tapCirclesPositions[i]) > maxDistanceBetweenTapCircles)
                    {
                        distancesCompleted--;
                    }
                    else
                    {
                        randomX = Random.Range(belowBoundX, topBoundX); randomY = Random.Range(belowBoundY, topBoundY);
                        randomPosition = new Vector2(randomX, randomY);
                    }
                }
                iterations++;
                // After 1001 passes the search stops, and the last candidate is used even if it is
                // still too close.
                if (iterations > maxIterations)
                {
                    break;
                }
            }
            tapCirclesPositions.Add(randomPosition);

            GameObject newTapCircle = Instantiate(TapCirclePrefab, (Vector3)randomPosition, Quaternion.identity, TapCirclesContainer);
        }
    }

    public void ResetTapCirclesPositions()
    {
        // Stored positions outlive the circles that used them. Until this is called, new circles
        // also keep away from the spots of circles already destroyed.
        tapCirclesPositions.Clear();
    }

    public void InstantiateNewTapCircles()
    {
        for (int i = 0; i < initialAmountOfTapCircles; i++)
        {
            InstantiateTapCircle();
        }
    }
}
