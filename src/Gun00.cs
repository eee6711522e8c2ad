/*
 * In Awake, names the gun "Pistol" and writes its interval, power and range into shoot1's statics.
 */
using UnityEngine;

public class Gun00 : MonoBehaviour {

	// Use this for initialization
		void Awake () {
        ScoreCard.gunName = "Pistol";
        shoot1.shootInterval = 1.0f;
        shoot1.bulletPower = 0.2f;
        shoot1.bulletRange = 0.15f;
	}
	
}
