using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// On the Player: puts it at the saved place and restores the floor's doors at Start; Save writes
/// the scene, the place and the doors before leaving the floor.
/// </summary>
public class state : MonoBehaviour
{
    void Start()
    {
        // A missing key keeps the scene's own placement.
        transform.position = new Vector3(PlayerPrefs.GetFloat("X", transform.position.x), PlayerPrefs.GetFloat("Y", transform.position.y), PlayerPrefs.GetFloat("Z", transform.position.z));

        switch (SceneManager.GetActiveScene().name)
        {
            case "3andar":
                FindObjectOfType<state3Andar>().Load();
                break;
            case "2andar":
                FindObjectOfType<state2Andar>().Load();
                break;
            case "1andar":
                FindObjectOfType<state1Andar>().Load();
                break;
            case "terreo":
                FindObjectOfType<stateTerreo>().Load();
                break;
        }
    }

    public void Save()
    {
        PlayerPrefs.SetString("cena", SceneManager.GetActiveScene().name);
        PlayerPrefs.SetFloat("X", transform.position.x);
        PlayerPrefs.SetFloat("Y", transform.position.y);
        PlayerPrefs.SetFloat("Z", transform.position.z);

        switch (SceneManager.GetActiveScene().name)
        {
            case "3andar":
                FindObjectOfType<state3Andar>().Save();
                break;
            case "2andar":
                FindObjectOfType<state2Andar>().Save();
                break;
            case "1andar":
                FindObjectOfType<state1Andar>().Save();
                break;
            case "terreo":
                FindObjectOfType<stateTerreo>().Save();
                break;
        }
        PlayerPrefs.Save();
    }
}
