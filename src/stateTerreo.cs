using UnityEngine;

/// <summary>
/// Ground floor: the janitor's door is saved under its GameObject name, 1 open and 0 closed, as the
/// other floors save theirs; the exit door's lock lives in its PlayerPrefs key.
/// </summary>
public class stateTerreo : MonoBehaviour
{
    public GameObject portaSalaJanitor;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Save()
    {
        PlayerPrefs.SetInt(portaSalaJanitor.name, portaSalaJanitor.GetComponent<portaJanitorTerreo>().Aberto ? 1 : 0);
    }

    public void Load()
    {
        portaSalaJanitor.GetComponent<portaJanitorTerreo>().Aberto = PlayerPrefs.GetInt(portaSalaJanitor.name, 0) == 1;
    }
}
