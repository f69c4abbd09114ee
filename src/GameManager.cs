/*
 * Coordinates the end of a run. EndGame hides one text, toggles the panel and writes the player's
 * final z distance to the score text, but only once. Completelevel shows the completion object and
 * loads the next scene in build order four seconds later, unless the run already ended.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Set by EndGame and never cleared within the scene, so a later Completelevel call does
    /// nothing.
    /// </summary>
    bool gamehasend= false;

    public float restartDelay = 1f;

    public Transform rb;
    score_obj score_Obj;

    public Text TextHide;
    public Text ScoreText;

    public GameObject panel;
    public LevelCompelete levelCompelete;
    public GameObject CompleteLevel;

    public void EndGame()
    {
        if(gamehasend == false)
        {
            gamehasend = true;
            resp();
        }
       
    }

    public void Completelevel()
    {
        if (gamehasend) return;
        CompleteLevel.SetActive(true);
        Invoke("loadseen", 4);
    }

    public void loadseen()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    void resp()
    {

        if (panel != null)
        {
            TextHide.enabled = false;


            panel.SetActive(!panel.activeSelf);



            if (ScoreText.tag == "ScoreText1")
            {
                ScoreText.text = rb.position.z.ToString("0");
            }

        }
    }
}
