/*
 * Spawns a copy of cisim at shooterPos with this object's rotation every timeshoot seconds,
 * counting down in FixedUpdate.
 */
using UnityEngine;

public class shooter : MonoBehaviour
{
    public float timeshoot;
    float shoot;

    public GameObject cisim;
    public Transform shooterPos;
    // Start is called before the first frame update
    void Start()
    {
        // The first shot also waits a full timeshoot.
        shoot = timeshoot;
    }

	void FixedUpdate()
    {

        shoot -= Time.deltaTime;
        if (shoot < 0)
        {

            Instantiate(cisim, shooterPos.position, transform.rotation);
            shoot = timeshoot;

        }



    }
}
