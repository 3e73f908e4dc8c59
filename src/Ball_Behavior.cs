using UnityEngine;

public class Ball_Behavior : MonoBehaviour {

	// Use this for initialization
	
    [Header("Launch Management")]
	private Rigidbody2D thisRigibody;
    private int tempLevel;
    private float initialMagnitude = 200f;
    private float speedLimit = 5f;

	void Start () {
        thisRigibody = GetComponent<Rigidbody2D>();

        InitialLaunch();

        tempLevel = Level_Manager.LEVEL;
	}
	
	// Update is called once per frame
	void Update () {

		// Relaunch ball every time the level changes

        if (tempLevel != Level_Manager.LEVEL)
        {
            RelaunchBall();
            tempLevel = Level_Manager.LEVEL;
        }

        // Fires every frame while slow, not only once; the relaunch force at 200 must bring speed
        // above 5 or the ball is relaunched again next frame. Skipped in the frame of a level
        // relaunch, whose force is not in the velocity yet.
        else if (thisRigibody.velocity.magnitude < speedLimit)
        {
            RelaunchBall();
        }
	}

    private void InitialLaunch()
    {
        float randomDirectionX = Random.Range(-1.0f, 1.0f);
        float randomDirectionY = Random.Range(-1.0f, 1.0f);

        // A zero vector cannot be normalized into a direction, so both parts are drawn again until
        // at least one is nonzero.
        while (randomDirectionX == 0 && randomDirectionY == 0)
        {
            randomDirectionX = Random.Range(-1.0f, 1.0f);
            randomDirectionY = Random.Range(-1.0f, 1.0f);
        }

        Vector2 direction = new Vector2(randomDirectionX, randomDirectionY).normalized;

        thisRigibody.AddForce(direction * initialMagnitude);


    }

    // Used to relaunch ball again in a random way
    public void RelaunchBall()
    {
        // Clearing velocity first makes every relaunch start from rest, so the force gives the
        // same speed whatever the ball was doing.
        thisRigibody.velocity = Vector3.zero;

        float randomDirectionX = Random.Range(-1.0f, 1.0f);
        float randomDirectionY = Random.Range(-1.0f, 1.0f);

        while (randomDirectionX == 0 && randomDirectionY == 0)
        {
            randomDirectionX = Random.Range(-1.0f, 1.0f);
            randomDirectionY = Random.Range(-1.0f, 1.0f);
        }

        Vector2 direction = new Vector2(randomDirectionX, randomDirectionY).normalized;

        thisRigibody.AddForce(direction * initialMagnitude);
    }
}
