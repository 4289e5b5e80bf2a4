using UnityEngine;

public class Yildiz : MonoBehaviour
{
    public float itmeGucu;
    private Rigidbody2D rb;
    public float timeshoot;
    float shoot;


    float geber = 8;


    // Start is called before the first frame update
    void Start()
    {
        shoot = timeshoot;
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
	void Update()
    {
        shoot -= Time.deltaTime;
        geber -= Time.deltaTime;

        // For the first timeshoot seconds it moves at a steady itmeGucu units per second, then
        // physics force accelerates it.
        if (shoot > 0)
        {

            transform.Translate(itmeGucu * Time.deltaTime, 0, 0);

        }else if(shoot<0)
        {

            rb.AddForce(transform.right * itmeGucu);
        }

        // Each object removes itself 8 seconds after spawning.
        if(geber<0)
        {

            Destroy(gameObject);
        }
    }
}
