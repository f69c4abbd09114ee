/*
 * When the player hits a collider tagged "Obstical", it turns off movement input and ends the run
 * through the first GameManager found.
 */
using UnityEngine;

public class PlayerCollsion : MonoBehaviour
{
    public Player_Movement movement;
    private void OnCollisionEnter(Collision collision)
    {
        
        if (collision.collider.tag == "Obstical")
        {
            Debug.Log("Hit Obstical");
            movement.enabled = false;
            FindObjectOfType<GameManager>().EndGame();
        }
    }
}
