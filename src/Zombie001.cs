/*
 * Drives one wandering zombie. Every seventh physics step it re-rolls a random drift, stays within
 * x of ±2.3 and tilts toward its sideways direction. Start raises the shared on-screen count and
 * death lowers it once. ZombieDamaged swaps the zombie for a short-lived dying prefab when health
 * runs out.
 */
using UnityEngine;

public class Zombie001 : MonoBehaviour
{
    int roll;
    /// <summary>
    /// Fixed steps left before the next roll; it is reset to 7 on each roll and lowered by one per
    /// movement step.
    /// </summary>
    int stepsToRoll;
    int dir;
   
    public GameObject dyingZombie;




    float health;
    bool dying;

    int deathanim;




    void Start()
    {
        ZombieSpawnner.zombiesInScreen++;
        health = 0.2f * GameConstants.difficulty;
        // With difficulty 20 health is 4; with 60 it would be 12, capped to 10.
        health = Mathf.Clamp(health, -1, 10);
        dying = false;
        stepsToRoll = 0;
    }


    void FixedUpdate()
    {
        if (!dying)
        {
            if (stepsToRoll <= 0)
            {
                roll = Random.Range(0, 30);
                stepsToRoll = 7;
                // roll is 0 to 29: 11–14 turn left, 16–19 turn right, and any other value keeps
                // the current dir, which starts at 0.
                if (roll > 10 && roll < 15)
                {
                    dir = -1;
                }
                if (roll > 15 && roll < 20)
                {
                    dir = 1;
                }
            }
            // The edge checks run after the roll, so they override it and turn the zombie back
            // inward.
            if (transform.position.x <= -2.3f)
            {
                dir = 1;
            }
            if (transform.position.x >= 2.3f)
            {
                dir = -1;
            }
            MovementAndRotation();
        }
    }


    void MovementAndRotation()
    {
        // Only rolls below 10 add downward motion, so the other rolls move it sideways only.
        if (roll < 10)
        {
            transform.Translate(Vector3.down * Time.deltaTime);
        }
        transform.Translate(Vector3.right * Time.deltaTime * dir);

        float angle = dir * 30;
        transform.rotation = Quaternion.Euler(0, 0, angle);
        stepsToRoll -= 1;
    }


    void ZombieDamaged(float dmg)
    {
        health -= dmg;
        if (health <= 0 && !dying)
        {
            dying = true;
            // Destroy takes effect at the end of the frame, so position and rotation are still
            // valid for the clone below.
            Destroy(gameObject);

            Player1.zombiePoints += 1;


            GameObject dyingclonedzombie = Instantiate(dyingZombie, transform.position, transform.rotation);
            Destroy(dyingclonedzombie, 5);
            ZombieSpawnner.zombiesInScreen--;
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("player"))
        {
            col.SendMessageUpwards("PlayerDamaged", 0.2f * GameConstants.difficulty);
        }
    }
}
