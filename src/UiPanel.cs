/*
 * Button handlers that reload the current scene by name to restart, or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UiPanel : MonoBehaviour
{
    public  void restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void Quit()
    {
        Application.Quit();
    }
}
