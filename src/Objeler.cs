/*
 * Sets the object's gravity scale to scaleOran about one second after it first becomes visible to
 * a camera.
 */
using UnityEngine;

public class Objeler : MonoBehaviour
{
    private Rigidbody2D rb;
    private bool canMove;
    public float scaleOran;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }


    void Update()
    {
        if (canMove)
        {
            Invoke("Yercekimi",1);
        }
    }
    void OnBecameVisible()
    {
        canMove = true;
    }

    /// <summary>
    /// Clears the flag each time the object is enabled.
    /// </summary>
    private void OnEnable()
    {
        canMove = false;
    }

   void Yercekimi()
   {
        rb.gravityScale=scaleOran;

   }

}
