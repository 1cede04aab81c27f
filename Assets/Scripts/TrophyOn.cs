/*
 * Shows one trophy stand and keeps it within reach of the camera along x. On start it reads the
 * saved XP for the entry chosen by whichOne, broadcasts a silver or golden look to its own
 * hierarchy at 1000 or 2000 XP, and after a short delay shifts itself 106.2 units sideways if it
 * starts more than 33 units from the camera. Once ready is set, OnTriggerExit repeats that
 * 106.2-unit shift whenever a collider named mover leaves its trigger. turnOn and turnOff enlarge
 * and restore the stand with LeanTween and toggle the spotlight, with onner making each act only
 * on a change of state. turnOn and turnOn2 save the chosen index, object name and a row number to
 * PlayerPrefs, and recheckStatus repeats the XP check on demand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Per-stand component; every behaviour depends on whichOne and on stand and camTransform being
/// assigned before Start runs.
/// </summary>
[Serializable]
public class TrophyOn : MonoBehaviour
{
    /// <summary>
    /// Optional highlight object; turnOn and turnOff null-check it, so a stand without one still
    /// scales normally.
    /// </summary>
    public GameObject spotlight;

    /// <summary>
    /// Object that turnOn scales to 1.5 times originalScale and turnOff scales back and un-rotates;
    /// it must be assigned, because Start reads its scale straight away.
    /// </summary>
    public GameObject stand;

    /// <summary>
    /// Index from 0 to 37 that selects both the PlayerPrefs XP key and the saved row number; any
    /// other value matches no branch, so animalXP keeps its previous value and no row is written.
    /// </summary>
    public int whichOne;

    /// <summary>
    /// Copied into the static Options.whichBuyer on every turnOn call, even when the stand is
    /// already on.
    /// </summary>
    public int whichBuyer;

    /// <summary>
    /// Last XP read from PlayerPrefs; 1000 and above gives the silver broadcast and 2000 and above
    /// the golden one.
    /// </summary>
    public int animalXP;

    public GameObject fancyStuff;

    public GameObject mustache;

    /// <summary>
    /// True while the stand is enlarged; it stops repeated turnOn calls from restarting the tween
    /// and lets turnOff act only after a turnOn.
    /// </summary>
    public bool onner;

    /// <summary>
    /// Scale of the stand captured at the start of Start, used as the base for the 1.5x enlargement
    /// and as the target when shrinking back.
    /// </summary>
    public Vector3 originalScale;

    /// <summary>
    /// Camera x minus this stand's x, measured once in Start after the delay; positive means the
    /// camera is to the right.
    /// </summary>
    public float distance;

    /// <summary>
    /// Reference point for all position checks; it has to be set before Start resumes after its
    /// delay, or the distance line fails.
    /// </summary>
    public Transform camTransform;

    /// <summary>
    /// Assigned in Start only after the 0.25-second wait, so nothing that reads it should run
    /// before ready is true.
    /// </summary>
    public Transform myTransform;

    /// <summary>
    /// Set at the end of Start so that OnTriggerExit ignores exits that happen before myTransform
    /// and the initial placement exist.
    /// </summary>
    public bool ready;

    /// <summary>
    /// Wraps the stand to the other side of the camera when a collider named mover leaves its
    /// trigger: a stand right of the camera moves 106.2 local units left, one left of it moves
    /// 106.2 right, and one at exactly the camera's x stays put.
    /// </summary>
    public void OnTriggerExit(Collider collision)
    {
        if (ready)
        {
            // Right-of-camera case: for example, with the stand at x 60 and the camera at 20,
            // local x drops by 106.2; the return keeps the second block from looking at the moved
            // position.
            if (collision.name == "mover")
            {
                if (!(myTransform.position.x <= camTransform.position.x))
                {
                    var newX = myTransform.localPosition.x - 106.2f;
                    var position = myTransform.localPosition;
                    position.x = newX;
                    myTransform.localPosition = position;
                    return;
                }
            }

            // Reached only when the first block did not move the stand, so one exit shifts the
            // stand at most once.
            if (collision.name == "mover")
            {
                // Left-of-camera case: for example, with the stand at x -10 and the camera at 20,
                // local x rises by 106.2.
                if (!(myTransform.position.x >= camTransform.position.x))
                {
                    var newX = myTransform.localPosition.x + 106.2f;
                    var position = myTransform.localPosition;
                    position.x = newX;
                    myTransform.localPosition = position;
                }
            }
        }
    }

    /// <summary>
    /// Runs as a coroutine: it reads XP and broadcasts the look at once, then waits 0.25 seconds
    /// before measuring distance to the camera, placing the stand and setting ready.
    /// </summary>
    public IEnumerator Start()
    {
        // Captured before anything else so turnOn and turnOff always have a base scale to work
        // from once Start has run.
        originalScale = stand.transform.localScale;
        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a fresh save gives 0 XP
        // and no broadcast.
        if (whichOne == 0)
        {
            animalXP = PlayerPrefs.GetInt("goatXP");
        }
        else if (whichOne == 1)
        {
            animalXP = PlayerPrefs.GetInt("cowXP");
        }
        else if (whichOne == 2)
        {
            animalXP = PlayerPrefs.GetInt("pigXP");
        }
        else if (whichOne == 3)
        {
            animalXP = PlayerPrefs.GetInt("narwhalXP");
        }
        else if (whichOne == 4)
        {
            animalXP = PlayerPrefs.GetInt("penguinXP");
        }
        else if (whichOne == 5)
        {
            animalXP = PlayerPrefs.GetInt("sheepXP");
        }
        else if (whichOne == 6)
        {
            animalXP = PlayerPrefs.GetInt("polarBearXP");
        }
        else if (whichOne == 7)
        {
            animalXP = PlayerPrefs.GetInt("snakeXP");
        }
        else if (whichOne == 8)
        {
            animalXP = PlayerPrefs.GetInt("horseXP");
        }
        else if (whichOne == 9)
        {
            animalXP = PlayerPrefs.GetInt("chickenXP");
        }
        else if (whichOne == 10)
        {
            animalXP = PlayerPrefs.GetInt("wolfXP");
        }
        else if (whichOne == 11)
        {
            animalXP = PlayerPrefs.GetInt("batXP");
        }
        else if (whichOne == 12)
        {
            animalXP = PlayerPrefs.GetInt("crabXP");
        }
        else if (whichOne == 13)
        {
            animalXP = PlayerPrefs.GetInt("cucumberXP");
        }
        else if (whichOne == 14)
        {
            animalXP = PlayerPrefs.GetInt("dinosaurXP");
        }
        else if (whichOne == 15)
        {
            animalXP = PlayerPrefs.GetInt("elephantXP");
        }
        else if (whichOne == 16)
        {
            animalXP = PlayerPrefs.GetInt("goldfishXP");
        }
        else if (whichOne == 17)
        {
            animalXP = PlayerPrefs.GetInt("llamaXP");
        }
        else if (whichOne == 18)
        {
            animalXP = PlayerPrefs.GetInt("mummyXP");
        }
        else if (whichOne == 19)
        {
            animalXP = PlayerPrefs.GetInt("onionXP");
        }
        else if (whichOne == 20)
        {
            animalXP = PlayerPrefs.GetInt("pumpkinXP");
        }
        else if (whichOne == 21)
        {
            animalXP = PlayerPrefs.GetInt("redpandaXP");
        }
        else if (whichOne == 22)
        {
            animalXP = PlayerPrefs.GetInt("skeletonXP");
        }
        else if (whichOne == 23)
        {
            animalXP = PlayerPrefs.GetInt("spiderXP");
        }
        else if (whichOne == 24)
        {
            animalXP = PlayerPrefs.GetInt("squidXP");
        }
        else if (whichOne == 25)
        {
            animalXP = PlayerPrefs.GetInt("squirrelXP");
        }
        else if (whichOne == 26)
        {
            animalXP = PlayerPrefs.GetInt("tomatoXP");
        }
        else if (whichOne == 27)
        {
            animalXP = PlayerPrefs.GetInt("turtleXP");
        }
        else if (whichOne == 28)
        {
            animalXP = PlayerPrefs.GetInt("walrusXP");
        }
        else if (whichOne == 29)
        {
            animalXP = PlayerPrefs.GetInt("zombieXP");
        }
        else if (whichOne == 30)
        {
            animalXP = PlayerPrefs.GetInt("loliXP");
        }
        else if (whichOne == 31)
        {
            animalXP = PlayerPrefs.GetInt("tigerXP");
        }
        else if (whichOne == 32)
        {
            animalXP = PlayerPrefs.GetInt("ratXP");
        }
        else if (whichOne == 33)
        {
            animalXP = PlayerPrefs.GetInt("ladpenguinXP");
        }
        else if (whichOne == 34)
        {
            animalXP = PlayerPrefs.GetInt("catXP");
        }
        else if (whichOne == 35)
        {
            animalXP = PlayerPrefs.GetInt("dogXP");
        }
        else if (whichOne == 36)
        {
            animalXP = PlayerPrefs.GetInt("ghostXP");
        }
        else if (whichOne == 37)
        {
            animalXP = PlayerPrefs.GetInt("giraffeXP");
        }

        // Thresholds are checked highest first, so 2500 XP sends only the golden messages and 1500
        // only the silver ones; below 1000 nothing is sent.
        if (animalXP >= 2000)
        {
            // BroadcastMessage calls the named method on every component of this object and its
            // children, so the receivers can sit on child objects.
            gameObject.BroadcastMessage("turnOnFancy2");
            gameObject.BroadcastMessage("golden");
        }
        else if (animalXP >= 1000)
        {
            gameObject.BroadcastMessage("turnOnFancy");
            gameObject.BroadcastMessage("silver");
        }

        // The position checks below run only after this 0.25-second wait.
        yield return new WaitForSeconds(0.25f);

        myTransform = gameObject.transform;
        // Example: camera at 50 and stand at 10 gives 40, which is above 33, so the stand moves
        // 106.2 to the right.
        distance = camTransform.position.x - myTransform.position.x;
        // Covers the camera more than 33 units to the right; a distance of exactly 33 leaves the
        // stand where it is.
        if (!(distance <= 33))
        {
            var newX = myTransform.localPosition.x + 106.2f;
            var position = myTransform.localPosition;
            position.x = newX;
            myTransform.localPosition = position;
        }

        // Uses the same distance measured earlier rather than a new reading, and since a value
        // cannot be both above 33 and below -33, Start moves the stand at most once.
        if (!(distance >= -33))
        {
            var newX = myTransform.localPosition.x - 106.2f;
            var position = myTransform.localPosition;
            position.x = newX;
            myTransform.localPosition = position;
        }

        // From here on OnTriggerExit responds to mover exits.
        ready = true;
        yield break;
    }

    /// <summary>
    /// Selects this stand: it always publishes whichBuyer, and on the first call since the last
    /// turnOff it lights the spotlight, grows the stand and saves the selection.
    /// </summary>
    public void turnOn()
    {
        Options.whichBuyer = whichBuyer;
        if (!onner)
        {
            if (spotlight != null)
            {
                spotlight.SetActive(true);
            }

            // Scales from the current size toward 1.5 times originalScale over 0.3 seconds, so an
            // originalScale of (2, 2, 2) ends at (3, 3, 3); it relies on Start having already set
            // originalScale.
            LeanTween.scale(
                stand,
                new Vector3(
                    originalScale.x * 1.5f, originalScale.y * 1.5f, originalScale.z * 1.5f),
                0.3f).setEase(LeanTweenType.easeOutQuad);
            // An object named "?" still lights up and grows, but it overwrites none of the saved
            // selection keys.
            if (gameObject.name != "?")
            {
                PlayerPrefs.SetInt("Animal", whichOne);
                PlayerPrefs.SetString("lastname", gameObject.name);
                // Row map: indices 0, 1, 2, 5, 8, 9, 13, 17, 19, 26 give row 0; 11, 18, 20, 22,
                // 23, 29, 36 give 1; 3, 4, 6, 10, 28, 33 give 2; 25, 30, 32, 34, 35 give 3; 12,
                // 16, 24, 27 give 4; and 7, 14, 15, 21, 31, 37 give 5. turnOn2 repeats the same
                // map, so a change here has to be made there too.
                if (whichOne == 0)
                {
                    PlayerPrefs.SetInt("whichRow", 0);
                }
                else if (whichOne == 1)
                {
                    PlayerPrefs.SetInt("whichRow", 0);
                }
                else if (whichOne == 2)
                {
                    PlayerPrefs.SetInt("whichRow", 0);
                }
                else if (whichOne == 3)
                {
                    PlayerPrefs.SetInt("whichRow", 2);
                }
                else if (whichOne == 4)
                {
                    PlayerPrefs.SetInt("whichRow", 2);
                }
                else if (whichOne == 5)
                {
                    PlayerPrefs.SetInt("whichRow", 0);
                }
                else if (whichOne == 6)
                {
                    PlayerPrefs.SetInt("whichRow", 2);
                }
                else if (whichOne == 7)
                {
                    PlayerPrefs.SetInt("whichRow", 5);
                }
                else if (whichOne == 8)
                {
                    PlayerPrefs.SetInt("whichRow", 0);
                }
                else if (whichOne == 9)
                {
                    PlayerPrefs.SetInt("whichRow", 0);
                }
                else if (whichOne == 10)
                {
                    PlayerPrefs.SetInt("whichRow", 2);
                }
                else if (whichOne == 11)
                {
                    PlayerPrefs.SetInt("whichRow", 1);
                }
                else if (whichOne == 12)
                {
                    PlayerPrefs.SetInt("whichRow", 4);
                }
                else if (whichOne == 13)
                {
                    PlayerPrefs.SetInt("whichRow", 0);
                }
                else if (whichOne == 14)
                {
                    PlayerPrefs.SetInt("whichRow", 5);
                }
                else if (whichOne == 15)
                {
                    PlayerPrefs.SetInt("whichRow", 5);
                }
                else if (whichOne == 16)
                {
                    PlayerPrefs.SetInt("whichRow", 4);
                }
                else if (whichOne == 17)
                {
                    PlayerPrefs.SetInt("whichRow", 0);
                }
                else if (whichOne == 18)
                {
                    PlayerPrefs.SetInt("whichRow", 1);
                }
                else if (whichOne == 19)
                {
                    PlayerPrefs.SetInt("whichRow", 0);
                }
                else if (whichOne == 20)
                {
                    PlayerPrefs.SetInt("whichRow", 1);
                }
                else if (whichOne == 21)
                {
                    PlayerPrefs.SetInt("whichRow", 5);
                }
                else if (whichOne == 22)
                {
                    PlayerPrefs.SetInt("whichRow", 1);
                }
                else if (whichOne == 23)
                {
                    PlayerPrefs.SetInt("whichRow", 1);
                }
                else if (whichOne == 24)
                {
                    PlayerPrefs.SetInt("whichRow", 4);
                }
                else if (whichOne == 25)
                {
                    PlayerPrefs.SetInt("whichRow", 3);
                }
                else if (whichOne == 26)
                {
                    PlayerPrefs.SetInt("whichRow", 0);
                }
                else if (whichOne == 27)
                {
                    PlayerPrefs.SetInt("whichRow", 4);
                }
                else if (whichOne == 28)
                {
                    PlayerPrefs.SetInt("whichRow", 2);
                }
                else if (whichOne == 29)
                {
                    PlayerPrefs.SetInt("whichRow", 1);
                }
                else if (whichOne == 30)
                {
                    PlayerPrefs.SetInt("whichRow", 3);
                }
                else if (whichOne == 31)
                {
                    PlayerPrefs.SetInt("whichRow", 5);
                }
                else if (whichOne == 32)
                {
                    PlayerPrefs.SetInt("whichRow", 3);
                }
                else if (whichOne == 33)
                {
                    PlayerPrefs.SetInt("whichRow", 2);
                }
                else if (whichOne == 34)
                {
                    PlayerPrefs.SetInt("whichRow", 3);
                }
                else if (whichOne == 35)
                {
                    PlayerPrefs.SetInt("whichRow", 3);
                }
                else if (whichOne == 36)
                {
                    PlayerPrefs.SetInt("whichRow", 1);
                }
                else if (whichOne == 37)
                {
                    PlayerPrefs.SetInt("whichRow", 5);
                }
            }

            // Set even when the name check skipped saving, so a second turnOn does nothing beyond
            // updating Options.whichBuyer until turnOff runs.
            onner = true;
        }
    }

    /// <summary>
    /// Saves the same Animal, lastname and whichRow values as turnOn, but without touching
    /// whichBuyer, the spotlight, the scale or onner, so it can be called whatever state the stand
    /// is in.
    /// </summary>
    public void turnOn2()
    {
        if (gameObject.name != "?")
        {
            PlayerPrefs.SetInt("Animal", whichOne);
            PlayerPrefs.SetString("lastname", gameObject.name);
            if (whichOne == 0)
            {
                PlayerPrefs.SetInt("whichRow", 0);
            }
            else if (whichOne == 1)
            {
                PlayerPrefs.SetInt("whichRow", 0);
            }
            else if (whichOne == 2)
            {
                PlayerPrefs.SetInt("whichRow", 0);
            }
            else if (whichOne == 3)
            {
                PlayerPrefs.SetInt("whichRow", 2);
            }
            else if (whichOne == 4)
            {
                PlayerPrefs.SetInt("whichRow", 2);
            }
            else if (whichOne == 5)
            {
                PlayerPrefs.SetInt("whichRow", 0);
            }
            else if (whichOne == 6)
            {
                PlayerPrefs.SetInt("whichRow", 2);
            }
            else if (whichOne == 7)
            {
                PlayerPrefs.SetInt("whichRow", 5);
            }
            else if (whichOne == 8)
            {
                PlayerPrefs.SetInt("whichRow", 0);
            }
            else if (whichOne == 9)
            {
                PlayerPrefs.SetInt("whichRow", 0);
            }
            else if (whichOne == 10)
            {
                PlayerPrefs.SetInt("whichRow", 2);
            }
            else if (whichOne == 11)
            {
                PlayerPrefs.SetInt("whichRow", 1);
            }
            else if (whichOne == 12)
            {
                PlayerPrefs.SetInt("whichRow", 4);
            }
            else if (whichOne == 13)
            {
                PlayerPrefs.SetInt("whichRow", 0);
            }
            else if (whichOne == 14)
            {
                PlayerPrefs.SetInt("whichRow", 5);
            }
            else if (whichOne == 15)
            {
                PlayerPrefs.SetInt("whichRow", 5);
            }
            else if (whichOne == 16)
            {
                PlayerPrefs.SetInt("whichRow", 4);
            }
            else if (whichOne == 17)
            {
                PlayerPrefs.SetInt("whichRow", 0);
            }
            else if (whichOne == 18)
            {
                PlayerPrefs.SetInt("whichRow", 1);
            }
            else if (whichOne == 19)
            {
                PlayerPrefs.SetInt("whichRow", 0);
            }
            else if (whichOne == 20)
            {
                PlayerPrefs.SetInt("whichRow", 1);
            }
            else if (whichOne == 21)
            {
                PlayerPrefs.SetInt("whichRow", 5);
            }
            else if (whichOne == 22)
            {
                PlayerPrefs.SetInt("whichRow", 1);
            }
            else if (whichOne == 23)
            {
                PlayerPrefs.SetInt("whichRow", 1);
            }
            else if (whichOne == 24)
            {
                PlayerPrefs.SetInt("whichRow", 4);
            }
            else if (whichOne == 25)
            {
                PlayerPrefs.SetInt("whichRow", 3);
            }
            else if (whichOne == 26)
            {
                PlayerPrefs.SetInt("whichRow", 0);
            }
            else if (whichOne == 27)
            {
                PlayerPrefs.SetInt("whichRow", 4);
            }
            else if (whichOne == 28)
            {
                PlayerPrefs.SetInt("whichRow", 2);
            }
            else if (whichOne == 29)
            {
                PlayerPrefs.SetInt("whichRow", 1);
            }
            else if (whichOne == 30)
            {
                PlayerPrefs.SetInt("whichRow", 3);
            }
            else if (whichOne == 31)
            {
                PlayerPrefs.SetInt("whichRow", 5);
            }
            else if (whichOne == 32)
            {
                PlayerPrefs.SetInt("whichRow", 3);
            }
            else if (whichOne == 33)
            {
                PlayerPrefs.SetInt("whichRow", 2);
            }
            else if (whichOne == 34)
            {
                PlayerPrefs.SetInt("whichRow", 3);
            }
            else if (whichOne == 35)
            {
                PlayerPrefs.SetInt("whichRow", 3);
            }
            else if (whichOne == 36)
            {
                PlayerPrefs.SetInt("whichRow", 1);
            }
            else if (whichOne == 37)
            {
                PlayerPrefs.SetInt("whichRow", 5);
            }
        }
    }

    /// <summary>
    /// Undoes turnOn only when onner is set: it hides the spotlight and, over 0.3 seconds, tweens
    /// the stand back to zero rotation and to originalScale.
    /// </summary>
    public void turnOff()
    {
        if (onner)
        {
            if (spotlight != null)
            {
                spotlight.SetActive(false);
            }

            // Rotation and scale are two separate tweens started together, so both finish after
            // the same 0.3 seconds.
            LeanTween.rotate(stand, new Vector3(0, 0, 0), 0.3f).setEase(LeanTweenType.easeOutQuad);
            LeanTween.scale(stand, originalScale, 0.3f).setEase(LeanTweenType.easeOutQuad);
            onner = false;
        }
    }

    /// <summary>
    /// Repeats the XP lookup and broadcast from Start without the delay or repositioning, so the
    /// look can be refreshed after XP changes.
    /// </summary>
    public void recheckStatus()
    {
        if (whichOne == 0)
        {
            animalXP = PlayerPrefs.GetInt("goatXP");
        }
        else if (whichOne == 1)
        {
            animalXP = PlayerPrefs.GetInt("cowXP");
        }
        else if (whichOne == 2)
        {
            animalXP = PlayerPrefs.GetInt("pigXP");
        }
        else if (whichOne == 3)
        {
            animalXP = PlayerPrefs.GetInt("narwhalXP");
        }
        else if (whichOne == 4)
        {
            animalXP = PlayerPrefs.GetInt("penguinXP");
        }
        else if (whichOne == 5)
        {
            animalXP = PlayerPrefs.GetInt("sheepXP");
        }
        else if (whichOne == 6)
        {
            animalXP = PlayerPrefs.GetInt("polarBearXP");
        }
        else if (whichOne == 7)
        {
            animalXP = PlayerPrefs.GetInt("snakeXP");
        }
        else if (whichOne == 8)
        {
            animalXP = PlayerPrefs.GetInt("horseXP");
        }
        else if (whichOne == 9)
        {
            animalXP = PlayerPrefs.GetInt("chickenXP");
        }
        else if (whichOne == 10)
        {
            animalXP = PlayerPrefs.GetInt("wolfXP");
        }
        else if (whichOne == 11)
        {
            animalXP = PlayerPrefs.GetInt("batXP");
        }
        else if (whichOne == 12)
        {
            animalXP = PlayerPrefs.GetInt("crabXP");
        }
        else if (whichOne == 13)
        {
            animalXP = PlayerPrefs.GetInt("cucumberXP");
        }
        else if (whichOne == 14)
        {
            animalXP = PlayerPrefs.GetInt("dinosaurXP");
        }
        else if (whichOne == 15)
        {
            animalXP = PlayerPrefs.GetInt("elephantXP");
        }
        else if (whichOne == 16)
        {
            animalXP = PlayerPrefs.GetInt("goldfishXP");
        }
        else if (whichOne == 17)
        {
            animalXP = PlayerPrefs.GetInt("llamaXP");
        }
        else if (whichOne == 18)
        {
            animalXP = PlayerPrefs.GetInt("mummyXP");
        }
        else if (whichOne == 19)
        {
            animalXP = PlayerPrefs.GetInt("onionXP");
        }
        else if (whichOne == 20)
        {
            animalXP = PlayerPrefs.GetInt("pumpkinXP");
        }
        else if (whichOne == 21)
        {
            animalXP = PlayerPrefs.GetInt("redpandaXP");
        }
        else if (whichOne == 22)
        {
            animalXP = PlayerPrefs.GetInt("skeletonXP");
        }
        else if (whichOne == 23)
        {
            animalXP = PlayerPrefs.GetInt("spiderXP");
        }
        else if (whichOne == 24)
        {
            animalXP = PlayerPrefs.GetInt("squidXP");
        }
        else if (whichOne == 25)
        {
            animalXP = PlayerPrefs.GetInt("squirrelXP");
        }
        else if (whichOne == 26)
        {
            animalXP = PlayerPrefs.GetInt("tomatoXP");
        }
        else if (whichOne == 27)
        {
            animalXP = PlayerPrefs.GetInt("turtleXP");
        }
        else if (whichOne == 28)
        {
            animalXP = PlayerPrefs.GetInt("walrusXP");
        }
        else if (whichOne == 29)
        {
            animalXP = PlayerPrefs.GetInt("zombieXP");
        }
        else if (whichOne == 30)
        {
            animalXP = PlayerPrefs.GetInt("loliXP");
        }
        else if (whichOne == 31)
        {
            animalXP = PlayerPrefs.GetInt("tigerXP");
        }
        else if (whichOne == 32)
        {
            animalXP = PlayerPrefs.GetInt("ratXP");
        }
        else if (whichOne == 33)
        {
            animalXP = PlayerPrefs.GetInt("ladpenguinXP");
        }
        else if (whichOne == 34)
        {
            animalXP = PlayerPrefs.GetInt("catXP");
        }
        else if (whichOne == 35)
        {
            animalXP = PlayerPrefs.GetInt("dogXP");
        }
        else if (whichOne == 36)
        {
            animalXP = PlayerPrefs.GetInt("ghostXP");
        }
        else if (whichOne == 37)
        {
            animalXP = PlayerPrefs.GetInt("giraffeXP");
        }

        // As in Start, no message is sent below 1000, so nothing here undoes a silver or golden
        // look sent earlier; only a higher tier is broadcast on top.
        if (animalXP >= 2000)
        {
            gameObject.BroadcastMessage("turnOnFancy2");
            gameObject.BroadcastMessage("golden");
        }
        else if (animalXP >= 1000)
        {
            gameObject.BroadcastMessage("turnOnFancy");
            gameObject.BroadcastMessage("silver");
        }
    }

    public void Main()
    {
    }
}
