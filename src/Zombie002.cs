/*
 * Moves a tougher zombie with the same random drift and ±2.3 edge bounce, but with a 20° tilt. Its
 * health is 0.5 times difficulty, with no cap. On death it sets its animator's dying flag and
 * leaves a gib prefab for 5 seconds. It also scores one point and lowers the shared on-screen
 * count that Start raised.
 */
using UnityEngine;

public class Zombie002 : MonoBehaviour
{

    
    int roll;
    int stepsToRoll;
    int dir;

    Transform player;

    float playerDistance;

    public GameObject DeadZombie002;

    float health;
    bool dying;
    int deathanim;

    Animator anim;

    // Use this for initialization
    void Start()
    {
        ZombieSpawnner.zombiesInScreen++;
        health = 0.5f * GameConstants.difficulty;
        dying = false;
        stepsToRoll = 0;
        anim = GetComponent<Animator>();
    }

    void FixedUpdate()
    {
        if (!dying)
        {
            if (stepsToRoll <= 0)
            {
                roll = Random.Range(0, 30);
                stepsToRoll = 7;
                // For example, roll 12 sets dir to -1 and, being 10 or more, adds no downward step
                // this cycle.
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

    void MovementAndRotation()
    {
        if (roll < 10)
        {
            transform.Translate(Vector3.down * Time.deltaTime);
        }
        transform.Translate(Vector3.right * Time.deltaTime * dir);

        float angle = dir * 20;
        transform.rotation = Quaternion.Euler(0, 0, angle);
        // Counts down the 7 steps set at the roll, so FixedUpdate re-rolls once this reaches 0.
        stepsToRoll -= 1;
    }


    void ZombieDamaged(float dmg)
    {
        health -= dmg;
        // The dying flag lets only the first lethal hit score and lower the count.
        if (health <= 0 && !dying)
        {
            dying = true;
            anim.SetBool("dying", true);
            Destroy(gameObject);

            GameObject GibsClone = Instantiate(DeadZombie002, transform.position, transform.rotation);
            Destroy(GibsClone, 5);
            Player1.zombiePoints += 1;
            ZombieSpawnner.zombiesInScreen--;
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("player"))
        {
            // Deals 0.4 times difficulty to anything tagged "player" that enters the trigger,
            // passed up that object's parent chain.
            col.SendMessageUpwards("PlayerDamaged", 0.4f * GameConstants.difficulty);
        }
    }
}
