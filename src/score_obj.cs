/*
 * Each frame it writes the player's z position, rounded to a whole number, into a text tagged
 * "ScoreText". For example, z = 123.6 shows "124".
 */
using UnityEngine;
using UnityEngine.UI;

public class score_obj : MonoBehaviour
{
    public Transform rb;

    public Text Text;

    private void Update()
    {
        if (Text.tag == "ScoreText")
        {
            Text.text = rb.position.z.ToString("0");

        } 
    }

    public string updateScoreView()
    {
        return rb.position.z.ToString("0");
    }
}
