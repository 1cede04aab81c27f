using UnityEngine;

/// <summary>
/// Lives on a child of the cake. The parent is what gets removed, so Start throws if this object
/// has no parent.
/// </summary>
[System.Serializable]
public class CakeBreak : MonoBehaviour
{
    //these cubes fly apart
    public Transform myTransform;
    public GameObject myParent;
    public GameObject littleCubes;

    // Use this for initialization
    public void Start()
    {
        //setting up my origin pos
        myParent = gameObject.transform.parent.gameObject;
        // The fragments later spawn at the parent's position, not at this trigger's.
        myTransform = myParent.transform;
    }

    //crumbles when hit
    public void OnTriggerEnter(Collider collision)
    {
        //if the player hits it
        if (collision.gameObject.tag == "Chara" && !MainScript.dead)
        {
            //these can no longer die if you come back to them
            myParent.layer = 11;
            //instantiate cubes XD
            Instantiate(littleCubes, myTransform.position, Quaternion.identity);
            //destroying the cake
            Destroy(myParent);
        }
    }
}
