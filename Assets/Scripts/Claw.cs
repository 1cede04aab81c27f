using System;
using UnityEngine;

[Serializable]
public class Claw : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void OnTriggerStay(Collider collision)
    {
        if (Options.selectedBall != collision.gameObject && !(collision.gameObject.name == "Glass Box 10") && !(collision.gameObject.name == "Glass Box 9"))
        {
            Options.selectedBall = collision.gameObject;
        }
    }

    public virtual void Main()
    {
    }
}
