using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CheckerForOffObjects : UnityEngine.MonoBehaviour
{
    public int amount;

    public List<GameObject> objectsList;

    public CheckerForOffObjects()
    {
        objectsList = new List<GameObject>();
    }

    public virtual void OnEnable()
    {
        int num = default(int);
        for (num = 0; num < amount; num++)
        {
            if (objectsList[num].activeSelf)
            {
                continue;
            }
            objectsList[num].SetActive(true);
        }
    }

    public virtual void Main()
    {
    }
}
