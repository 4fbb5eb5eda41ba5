/*
 * Saves and restores the three first-floor doors. Save writes each door's open state as 1 or 0
 * under its GameObject name, and Load sets Aberto from those keys, defaulting to closed.
 */
using UnityEngine;

public class state1Andar : MonoBehaviour
{
    public GameObject portaInfra1Andar;
    public GameObject portaServidor1Andar;
    public GameObject portaDev1Andar;

    public void Save()
    {
        PlayerPrefs.SetInt(portaInfra1Andar.name, portaInfra1Andar.GetComponent<portaInfra1Andar>().Aberto ? 1 : 0);
        PlayerPrefs.SetInt(portaServidor1Andar.name, portaServidor1Andar.GetComponent<portaServidor1Andar>().Aberto ? 1 : 0);
        PlayerPrefs.SetInt(portaDev1Andar.name, portaDev1Andar.GetComponent<portaDev1Andar>().Aberto ? 1 : 0);
    }

    public void Load()
    {
        // Opening goes through the Aberto setter, so it only takes effect if that door's trancado
        // field is false at this moment.
        portaInfra1Andar.GetComponent<portaInfra1Andar>().Aberto = PlayerPrefs.GetInt(portaInfra1Andar.name, 0) == 1;
        portaServidor1Andar.GetComponent<portaServidor1Andar>().Aberto = PlayerPrefs.GetInt(portaServidor1Andar.name, 0) == 1;
        portaDev1Andar.GetComponent<portaDev1Andar>().Aberto = PlayerPrefs.GetInt(portaDev1Andar.name, 0) == 1;
    }
}
