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
        if (whichOne == 0)
        {
            float num = follower.position.x;
            Vector3 vector = myTransform.position;
            float num2 = vector.x = num;
            Vector3 vector2 = myTransform.position = vector;
        }
        if (whichOne == 1)
        {
            float num3 = follower.position.z;
            Vector3 vector3 = myTransform.position;
            float num4 = vector3.z = num3;
            Vector3 vector4 = myTransform.position = vector3;
        }
    }

    public virtual void Main()
    {
    }
}
