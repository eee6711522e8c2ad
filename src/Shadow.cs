/*
 * Keeps a translucent black shadow under its parent sprite; ShadowScript assigns the sprite. Start
 * caches the parent's rendered height, tints itself, stretches itself 1.5 times vertically and
 * places itself. ShadowNow then copies the parent's rotation and repositions the shadow every 0.02
 * seconds.
 */
using UnityEngine;

public class Shadow : MonoBehaviour {
    private GameObject Parent;
    private float pWidth;
    private float pHeight;
    private Renderer parentRend;
    private SpriteRenderer spriteRend;
    private Sprite sprite;
    // Use this for initialization
    void Start() {
        Parent = gameObject.transform.parent.gameObject;
        spriteRend = GetComponent<SpriteRenderer>();
        InvokeRepeating("ShadowNow", 0.02f, 0.02f);
        parentRend = Parent.GetComponent<SpriteRenderer>();
        pHeight = parentRend.bounds.size.y;
        pWidth = parentRend.bounds.size.x;
        spriteRend.color = new Color(0, 0, 0, 0.4f);
        transform.localScale = new Vector3(1,1.5f, 1);

        // Offsets the shadow by a sixth of the parent's height downward. The z is pushed back 0.1
        // only here; ShadowNow keeps whatever z the shadow already has.
        transform.position = new Vector3(Parent.transform.position.x, Parent.transform.position.y - pHeight / 6, transform.position.z+0.1f);

    }

    // Update is called once per frame
    void Update()
    {

    }

    void ShadowNow()
    {
        transform.rotation = Parent.transform.rotation;
        transform.position = new Vector3(Parent.transform.position.x, Parent.transform.position.y - pHeight / 6, transform.position.z);
    }
}
