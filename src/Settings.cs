/*
 * Binds the options menu widgets to PlayerPrefs. Start loads each stored value, or its default,
 * into the toggles, dropdown and slider. OnDestroy writes them back under the same keys that
 * GetSettings reads, so changes are stored only when this component is destroyed, such as when the
 * menu scene unloads.
 */
using UnityEngine;
using UnityEngine.UI;

public class Settings : MonoBehaviour
{
    public Toggle soundTG;
    public Dropdown controllerKind;
    public Slider sliderMovementSpeed;
    public Toggle miniMapTG;

    // Start is called before the first frame update
    void Start()
    {
        soundTG.isOn = PlayerPrefs.GetInt("sound", 1) == 1;
        controllerKind.value = PlayerPrefs.GetInt("controller", 0);
        sliderMovementSpeed.value = PlayerPrefs.GetFloat("movementSpeed", 2);
        miniMapTG.isOn = PlayerPrefs.GetInt("miniMap", 1) == 1;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnDestroy()
    {
        PlayerPrefs.SetInt("sound", soundTG.isOn ? 1 : 0);
        PlayerPrefs.SetInt("controller", controllerKind.value);
        PlayerPrefs.SetFloat("movementSpeed", sliderMovementSpeed.value);
        PlayerPrefs.SetInt("miniMap", miniMapTG.isOn ? 1 : 0);
        PlayerPrefs.Save();
    }

    void OnApplicationQuit()
    {
    }

}
