/*
 * In Awake, names the gun "Revolver" and writes its interval, power and range into shoot1's
 * statics.
 */
using UnityEngine;

public class Gun02 : MonoBehaviour {


	// Use this for initialization
	void Awake () {
        ScoreCard.gunName = "Revolver";
        shoot1.shootInterval = 1.0f;
        shoot1.bulletPower = 0.3f;
        shoot1.bulletRange = 0.2f;


    }
	
}
