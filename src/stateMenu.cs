using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Empty placeholder behaviour for the menu scene.
/// </summary>
public class stateMenu : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
