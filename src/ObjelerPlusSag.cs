/*
 * Once the object becomes visible, this pushes it along its local right axis with force itmeGucu
 * every frame and sets its gravity scale to scaleOran after yercekimiZamani seconds.
 */
using UnityEngine;

public class ObjelerPlusSag : MonoBehaviour
{
    private Rigidbody2D rb;
    private bool canMove;
    public float scaleOran;

    public float yercekimiZamani;
    public float itmeGucu;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }


    void Update()
    {
        if (canMove)
        {
            Invoke("Yercekimi", yercekimiZamani);
            rb.AddForce(transform.right * itmeGucu);
        }

    }
    void OnBecameVisible()
    {
        canMove = true;
    }

    private void OnEnable()
    {
        canMove = false;
    }

    void Yercekimi()
    {
        rb.gravityScale = scaleOran;

        

    }

}
