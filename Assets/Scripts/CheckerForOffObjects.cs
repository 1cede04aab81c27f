/*
 * Each time the component is enabled, it switches back on any inactive GameObject among the first
 * amount entries of objectsList.
 */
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
        // amount must not exceed objectsList.Count, or the indexing throws; zero or negative does
        // nothing.
        for (int i = 0; i < amount; i++)
        {
            if (objectsList[i].activeSelf)
            {
                continue;
            }
            objectsList[i].SetActive(true);
        }
    }

    public virtual void Main()
    {
    }
}
