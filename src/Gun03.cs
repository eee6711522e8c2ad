/*
 * In Awake, names the gun "SMG" and writes its interval, power and range into shoot1's statics.
 */
using UnityEngine;

public class Gun03 : MonoBehaviour {

	// Use this for initialization
	void Awake () {
        ScoreCard.gunName = "SMG";
        shoot1.shootInterval = 0.2f;
        shoot1.bulletPower = 0.2f;
        shoot1.bulletRange = 0.2f;


    }
}
