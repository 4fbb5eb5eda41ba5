/*
 * Saves and restores the four second-floor doors. Each door's open state is written as 1 or 0
 * under its GameObject name and read back into Aberto, with a missing key meaning closed.
 */
using UnityEngine;

public class state2Andar : MonoBehaviour
{
    public GameObject portaSalaAdm;
    public GameObject portaSalaRefeitorio;
    public GameObject portaSalaDescanso;
    public GameObject portaSalaProcesso;

    public void Save()
    {
        PlayerPrefs.SetInt(portaSalaAdm.name, portaSalaAdm.GetComponent<portaAdm2Andar>().Aberto ? 1 : 0);
        PlayerPrefs.SetInt(portaSalaRefeitorio.name, portaSalaRefeitorio.GetComponent<portaRefeitorio2Andar>().Aberto ? 1 : 0);
        PlayerPrefs.SetInt(portaSalaDescanso.name, portaSalaDescanso.GetComponent<portaDescanso2Andar>().Aberto ? 1 : 0);
        PlayerPrefs.SetInt(portaSalaProcesso.name, portaSalaProcesso.GetComponent<portaProcessos2Andar>().Aberto ? 1 : 0);
    }

    public void Load()
    {
        // trancado is refreshed from PlayerPrefs only in clicka, so here it holds its serialized
        // value. If that value is true, a door saved open stays closed and its notice canvas
        // flashes.
        portaSalaAdm.GetComponent<portaAdm2Andar>().Aberto = PlayerPrefs.GetInt(portaSalaAdm.name, 0) == 1;
        portaSalaRefeitorio.GetComponent<portaRefeitorio2Andar>().Aberto = PlayerPrefs.GetInt(portaSalaRefeitorio.name, 0) == 1;
        portaSalaDescanso.GetComponent<portaDescanso2Andar>().Aberto = PlayerPrefs.GetInt(portaSalaDescanso.name, 0) == 1;
        portaSalaProcesso.GetComponent<portaProcessos2Andar>().Aberto = PlayerPrefs.GetInt(portaSalaProcesso.name, 0) == 1;
    }
}
