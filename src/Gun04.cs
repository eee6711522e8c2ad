/*
 * In Awake, names the gun "Rifle" and writes its interval, power and range into shoot1's statics.
 */
using UnityEngine;

public class Gun04 : MonoBehaviour {


	// Use this for initialization
	void Awake () {
        ScoreCard.gunName = "Rifle";
        shoot1.shootInterval = 1f;
        shoot1.bulletPower = 1.8f;
        shoot1.bulletRange = 2f;
    

    }
}
