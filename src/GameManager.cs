/*
 * Each fixed step moves the main camera along its up axis by cameraSpeed per second and stores the
 * screen's world edges in cameraEdges as top, right, bottom, left; Awake sets gm.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager gm;
    public LevelManager lm;
    public Vector4 cameraEdges;
    public float cameraSpeed;

    void Awake()
    {
        gm = this;
    }

    void FixedUpdate()
    {
        Camera.main.transform.Translate(0, cameraSpeed * Time.deltaTime, 0);
        Vector3 solAlt = Camera.main.ScreenToWorldPoint(new Vector3(0, 0)), sagUst = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height));
        cameraEdges = new Vector4(sagUst.y, sagUst.x, solAlt.y, solAlt.x);
    }
}
