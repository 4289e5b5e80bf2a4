using UnityEngine;

public class HandleMovement : MonoBehaviour
{

    private Vector2 mousePos;
     private Rigidbody2D rb;

    private Vector2 offsetClicked;
    private Vector2 offsetReleased;

     private void Start() {
        rb = GetComponent<Rigidbody2D>();

        offsetReleased = transform.position;

    }



        /// <summary>
        /// Moving through the Rigidbody in FixedUpdate lets physics register trigger contacts along
        /// the path.
        /// </summary>
        private void FixedUpdate() {
        // mousePos is the mouse position in world space. The z position is dropped.
        // Check Camera.ScreenToWorldPoint()
        //https://docs.unity3d.com/ScriptReference/Camera.ScreenToWorldPoint.html
        mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // If mousePos.x is larger than Camera Right shift it the boundary edge
        // If mousePos.x is smaller than Camera Left shift it the boundary edge
        
        // Use simple input controls

        if (SimpleInput.GetMouseButton(0)){

            // Keep x 0.32 units inside the camera edges; cameraEdges.w is the left bound and .y
            // the right.
            Vector2 newPos = new Vector2(Mathf.Clamp(mousePos.x+offsetClicked.x,GameManager.gm.cameraEdges.w+0.32f,GameManager.gm.cameraEdges.y-0.32f), mousePos.y+offsetClicked.y);
            rb.MovePosition(newPos);
            // Store the position relative to the camera so the balloon rides along with it after
            // release.
            offsetReleased = newPos - (Vector2) Camera.main.transform.position;
        }else
        {
            Vector2 newPos = new Vector2(Mathf.Clamp(Camera.main.transform.position.x+offsetReleased.x,GameManager.gm.cameraEdges.w+0.32f,GameManager.gm.cameraEdges.y-0.32f), Camera.main.transform.position.y+offsetReleased.y);
            rb.MovePosition(newPos);
            // Keep the cursor-to-balloon offset so the next press drags from here instead of
            // jumping, e.g. balloon (1,2), press at (0,0) gives offset (1,2).
            offsetClicked = newPos-mousePos;
        }
    }
}
