using UnityEngine;

/// <summary>
/// Ground floor persists nothing here; its locks live in PlayerPrefs keys.
/// </summary>
public class stateTerreo : MonoBehaviour
{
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
    }

    public void Load()
    {
    }
}
