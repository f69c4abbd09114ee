/*
 * Button handlers that load the scene after the current one in build order, or quit the
 * application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelCompelete : MonoBehaviour
{
    public void loadnextlevel()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex +1);
    }

    public void exitUI()
    {
        Application.Quit();
    }
}
