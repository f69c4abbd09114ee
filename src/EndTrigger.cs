/*
 * Hands level completion to the assigned GameManager when anything enters this trigger.
 */
using UnityEngine;

public class EndTrigger : MonoBehaviour
{
    public GameManager gameManager;
    private void OnTriggerEnter()
    {
        gameManager.Completelevel();
    }
}
