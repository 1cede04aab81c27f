/*
 * Each frame, unless Options.sliding is set, copies one world axis of follower's position onto
 * myTransform and keeps the other two axes.
 */
using System;
using UnityEngine;

[Serializable]
public class PositionFollower : UnityEngine.MonoBehaviour
{
    public int whichOne;

    public Transform follower;

    public Transform myTransform;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Options.sliding)
        {
            return;
        }
        // 0 copies x and 1 copies z; any other value moves nothing.
        if (whichOne == 0)
        {
            float followerX = follower.position.x;
            // Vector3 is a struct, so the edited copy must be assigned back to position.
            Vector3 pos = myTransform.position;
            pos.x = followerX;
            myTransform.position = pos;
        }
        if (whichOne == 1)
        {
            float followerZ = follower.position.z;
            Vector3 pos = myTransform.position;
            pos.z = followerZ;
            myTransform.position = pos;
        }
    }

    public virtual void Main()
    {
    }
}
