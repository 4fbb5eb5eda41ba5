/*
 * Loads scenes from the menu. ChangeScene loads a scene by name. LoadSavedScene and NewGameScene
 * both load the scene stored in cena (3andar by default), the latter after resetting progress.
 * Jogar loads straight in on the very first play, and afterwards shows the continue and new-game
 * buttons in place of the play button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class sceneChange : MonoBehaviour
{
    public GameObject continuar;
    public GameObject novoJogo;
    public GameObject jogar;
    public void ChangeScene(string AScene)
    {
        SceneManager.LoadScene(AScene);
    }

    public void LoadSavedScene()
    {
        ChangeScene(PlayerPrefs.GetString("cena", "3andar"));
    }

    public void NewGameScene()
    {
        newGame n = new newGame();
        n.ResetGame();
        ChangeScene(PlayerPrefs.GetString("cena", "3andar"));
    }

    public void Jogar()
    {
        if (PlayerPrefs.GetInt("primeiraVez", 1) == 1)
        {
            PlayerPrefs.SetInt("primeiraVez", 0);            
            ChangeScene(PlayerPrefs.GetString("cena", "3andar"));
        }
        else
        {
            jogar.SetActive(false);
            continuar.SetActive(true);
            novoJogo.SetActive(true);
        }

    }


}
