/*
 * Places a marker at a height taken from the stored best score, using the normal or easy-mode
 * score depending on the EasyMode preference. whichOne picks how much of that score is used: all
 * of it, half, a quarter or three quarters. The result is negated and written to the y position,
 * and the marker is destroyed when the score is under that marker's threshold. When the marker
 * enters a trigger, it is re-parented under the collided object and this component is removed.
 */
using UnityEngine;

[System.Serializable]
public class HighScoreMarker : MonoBehaviour {

	/// <summary>
	/// Selects the fraction of the score, from 0 to 3; any other value leaves the position
	/// untouched.
	/// </summary>
	public int whichOne;
	public int newAmount;

    void Start()
    {
        // An unset EasyMode key also reads as 0, so the normal "HighScore" branch runs; any
        // nonzero value reads "HighScoreEasy" instead.
        if (PlayerPrefs.GetInt("EasyMode") == 0)
        {
            if (whichOne == 0)
            {
                // Destroy only takes effect later in the frame, so the position is still set below
                // even when the marker is being removed.
                if (PlayerPrefs.GetInt("HighScore") < 1)
                    Destroy(this.gameObject);
				// The full score maps straight to depth, so a score of 25 gives y = -25.
				float newY = PlayerPrefs.GetInt("HighScore") * -1;
				Vector3 currPos = transform.position;
				currPos.y = newY;
				transform.position = currPos;
				return;
            }
			else if (whichOne == 1)
			{
				if (PlayerPrefs.GetInt("HighScore") < 10)
					Destroy(this.gameObject);
				// Integer division rounds down, so a score of 25 gives 12 and y = -12.
				newAmount = (PlayerPrefs.GetInt("HighScore") / 2);
				float newY = newAmount * -1;
				Vector3 currPos = transform.position;
				currPos.y = newY;
				transform.position = currPos;
				return;
			}
			else if (whichOne == 2)
			{
				if (PlayerPrefs.GetInt("HighScore") < 20)
					Destroy(this.gameObject);
				// A score of 25 gives 25 / 4 = 6, so y = -6.
				newAmount = (PlayerPrefs.GetInt("HighScore") / 4);
				float newY = newAmount * -1;
				Vector3 currPos = transform.position;
				currPos.y = newY;
				transform.position = currPos;
				return;
			}
			else if (whichOne == 3)
			{
				if (PlayerPrefs.GetInt("HighScore") < 20)
					Destroy(this.gameObject);
				// The division happens before the multiply, so a score of 25 gives 6 * 3 = 18 and
				// y = -18, not -18.75.
				newAmount = (PlayerPrefs.GetInt("HighScore") / 4)*3;
				float newY = newAmount * -1;
				Vector3 currPos = transform.position;
				currPos.y = newY;
				transform.position = currPos;
				return;
			}
        }
        else
        {
			if (whichOne == 0)
			{
				if (PlayerPrefs.GetInt("HighScoreEasy") < 1)
					Destroy(this.gameObject);
				float newY = PlayerPrefs.GetInt("HighScoreEasy") * -1;
				Vector3 currPos = transform.position;
				currPos.y = newY;
				transform.position = currPos;
				return;
			}
			else if (whichOne == 1)
			{
				if (PlayerPrefs.GetInt("HighScoreEasy") < 10)
					Destroy(this.gameObject);
				newAmount = (PlayerPrefs.GetInt("HighScoreEasy") / 2);
				float newY = newAmount * -1;
				Vector3 currPos = transform.position;
				currPos.y = newY;
				transform.position = currPos;
				return;
			}
			else if (whichOne == 2)
			{
				if (PlayerPrefs.GetInt("HighScoreEasy") < 20)
					Destroy(this.gameObject);
				newAmount = (PlayerPrefs.GetInt("HighScoreEasy") / 4);
				float newY = newAmount * -1;
				Vector3 currPos = transform.position;
				currPos.y = newY;
				transform.position = currPos;
				return;
			}
			else if (whichOne == 3)
			{
				if (PlayerPrefs.GetInt("HighScoreEasy") < 20)
					Destroy(this.gameObject);
				newAmount = (PlayerPrefs.GetInt("HighScoreEasy") / 4)*3;
				float newY = newAmount * -1;
				Vector3 currPos = transform.position;
				currPos.y = newY;
				transform.position = currPos;
				return;
			}
        }

    }	
	/// <summary>
	/// Attaching to the hit object makes the marker move with it from then on.
	/// </summary>
	void OnTriggerEnter(Collider collision)
	{
		transform.parent = collision.gameObject.transform;
		// Only this component is destroyed; the marker object itself stays in the scene.
		Destroy(this);
	}
}
