/*
 * Each frame this pushes the player forward and applies a sideways velocity change while A or D is
 * held. It ends the run once the player falls below y = -1.
 */
using UnityEngine;

public class Player_Movement : MonoBehaviour
{
    public Rigidbody rb;
    public float Force = 2000f;
    public float SideForce = 500f;

    void Update()
    {
        rb.AddForce(0, 0 ,Force * Time.deltaTime);

        if (Input.GetKey("d"))
        {
           
            rb.AddForce(SideForce * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        }
        if (Input.GetKey("a"))
        {
            rb.AddForce(-SideForce * Time.deltaTime, 0, 0, ForceMode.VelocityChange); 
        }

        // This runs every frame, so EndGame is called again and again after a fall, and its flag
        // makes it act only once.
        if(rb.position.y < -1f)
        {
            FindObjectOfType<GameManager>().EndGame();
        }
    }
}
