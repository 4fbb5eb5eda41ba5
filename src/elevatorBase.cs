/*
 * Moves the player to another floor. It stores the chosen floor's spawn coordinates in the X, Y
 * and Z keys, then loads the scene with that same name.
 */
using UnityEngine;

public class elevatorBase : MonoBehaviour
{
    public void trocaAndar(string Andar)
    {
        sceneChange mudaCena = new sceneChange();

        switch (Andar)
        {
            case "3andar":
                PlayerPrefs.SetFloat("X", 4f);
                PlayerPrefs.SetFloat("Y", 0f);
                PlayerPrefs.SetFloat("Z", -3f);
                break;
            case "2andar":
                PlayerPrefs.SetFloat("X", 13f);
                PlayerPrefs.SetFloat("Y", 1f);
                PlayerPrefs.SetFloat("Z", -45f);
                break;
            case "1andar":
                PlayerPrefs.SetFloat("X", 2f);
                PlayerPrefs.SetFloat("Y", 0f);
                PlayerPrefs.SetFloat("Z", -27f);
                break;
            case "terreo":
                PlayerPrefs.SetFloat("X", -48f);
                PlayerPrefs.SetFloat("Y", 0f);
                PlayerPrefs.SetFloat("Z", -2f);
                break;
            // An unknown floor name leaves the previous coordinates in place but still tries to
            // load a scene by that name.
            default:
                break;
        }
        mudaCena.ChangeScene(Andar);
    }
}
