using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class exit : MonoBehaviour
{

    private Scene scene;
    private List<string> scenes;
    public GameObject Player;

    // Start is called before the first frame update
    void Start()
    {
        // Only these gameplay scenes save player state when backing out to the menu.
        scenes = new List<string> { "3andar", "2andar", "1andar", "terreo" };
        scene = SceneManager.GetActiveScene();
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown fires once per press, so the press that leaves a floor does not also quit the menu.
        if (Input.GetKeyDown("escape"))
        {
            if (scene.name == "newMenu")
                Application.Quit();
            else
                Back();
        }
    }

    public void Exit()
    {
        Application.Quit();
    }

    public void OnClick()
    {
        Back();
    }

    private void Back()
    {
        // Saves before leaving so the menu's continue option resumes current progress.
        if (scenes.Contains(scene.name))
            Player.GetComponent<state>().Save();
        SceneManager.LoadScene("newMenu");
    }
}
