using UnityEngine;

/// <summary>
/// Spawns a shadow child that uses this object's current sprite; later sprite changes are not
/// copied.
/// </summary>
public class ShadowScript : MonoBehaviour {

	public GameObject ShadowObject;
	Sprite sprite;
	private GameObject Shadow;
	// Use this for initialization
	void Start ()
    {

        sprite = gameObject.GetComponent<SpriteRenderer>().sprite;
        Shadow = Instantiate(ShadowObject, transform.position, transform.rotation);
        Shadow.GetComponent<SpriteRenderer>().sprite = sprite;
        Shadow.transform.parent = transform;


    }

    // Update is called once per frame
    void Update () {
		
	}
}
