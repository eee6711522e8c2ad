/*
 * Runs a zombie with the shared wander-and-bounce movement and health equal to difficulty, capped
 * at 10. It also tries to spawn a wormSpawn copy every 3 seconds from the moment it starts. A kill
 * scores 3 points, swaps in a dying prefab for 5 seconds and lowers the shared on-screen count.
 */
using UnityEngine;

public class Zombie003 : MonoBehaviour
{
    int roll;
    int stepsToRoll;
    int dir;

    public GameObject dyingZombie;
    public GameObject wormSpawn;

   

    float health;
    bool dying;

    int deathanim;
  


    void Start()
    {
        ZombieSpawnner.zombiesInScreen++;
        health = 1f * GameConstants.difficulty;
        health = Mathf.Clamp(health, -1, 10);
        dying = false;
        stepsToRoll = 0;
        // The first Vomit call runs at once, then repeats every 3 seconds for as long as this
        // component exists.
        InvokeRepeating("Vomit", 0, 3);
    }


    void FixedUpdate()
    {
        if (!dying)
        {
            if (stepsToRoll <= 0)
            {
                roll = Random.Range(0, 30);
                stepsToRoll = 7;
                if (roll > 10 && roll < 15)
                {
                    dir = -1;
                }
                if (roll > 15 && roll < 20)
                {
                    dir = 1;
                }
            }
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

    void Vomit()
    {
        // The integer range excludes its upper bound, so difficulty must be at least 32 before
        // random can exceed 30. At 50, values 31–49 pass, which is 19 of 50.
        int random = Random.Range(0, GameConstants.difficulty);
        // This is integer division: at difficulty 50, a spawn needs ZombieSpawnner.vomitOnScreen
        // below 10.
        if (random > 30 && ZombieSpawnner.vomitOnScreen < GameConstants.difficulty / 5)
        {
            GameObject wormSpawnObject = Instantiate(wormSpawn, transform.position, transform.rotation);
            // Each spawned copy is removed after 6 seconds.
            Destroy(wormSpawnObject, 6);
        }
    }


    void MovementAndRotation()
    {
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
        // The same single-death guard applies; this zombie adds 3 points instead of 1.
        if (health <= 0 && !dying)
        {
            dying = true;
            Player1.zombiePoints+= 3;
            Destroy(gameObject);
            GameObject clone = Instantiate(dyingZombie, transform.position, transform.rotation);
            Destroy(clone, 5);
            ZombieSpawnner.zombiesInScreen--;
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("player"))
        {
            col.SendMessageUpwards("PlayerDamaged", 0.3f * GameConstants.difficulty);
        }
    }
}
