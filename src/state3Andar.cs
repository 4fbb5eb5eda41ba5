/*
 * Saves and restores the five third-floor doors. Save writes each door's Aberto as 1 or 0 under
 * its GameObject name, and Load feeds those keys back through the Aberto setter, defaulting to
 * closed when a key is absent.
 */
using UnityEngine;

public class state3Andar : MonoBehaviour
{
    public GameObject portaSalaTi;
    public GameObject portaBanheiro;
    public GameObject portaBanheiroNote;
    public GameObject portaSalaReuniao;
    public GameObject portaSalaGerencia;
    private void Start()
    {

    }
    private void Update()
    {

    }
    public void Save()
    {

        // Reading Aberto compares the live rotation with the open pose, so any rotation other than
        // exactly that pose saves as 0.
        PlayerPrefs.SetInt(portaSalaTi.name, portaSalaTi.GetComponent<portaSalaTi>().Aberto ? 1 : 0);
        PlayerPrefs.SetInt(portaBanheiro.name, portaBanheiro.GetComponent<portaBanheiro3Andar>().Aberto ? 1 : 0);
        PlayerPrefs.SetInt(portaBanheiroNote.name, portaBanheiroNote.GetComponent<portaBanheiroNote>().Aberto ? 1 : 0);
        PlayerPrefs.SetInt(portaSalaReuniao.name, portaSalaReuniao.GetComponent<portaSalaReuniao>().Aberto ? 1 : 0);
        PlayerPrefs.SetInt(portaSalaGerencia.name, portaSalaGerencia.GetComponent<portaSalaGerencia>().Aberto ? 1 : 0);
    }

    public void Load()
    {
        // A missing key reads 0 and closes the door, which the setter allows even while the door
        // is locked.
        portaSalaTi.GetComponent<portaSalaTi>().Aberto = PlayerPrefs.GetInt(portaSalaTi.name, 0) == 1;
        portaBanheiro.GetComponent<portaBanheiro3Andar>().Aberto = PlayerPrefs.GetInt(portaBanheiro.name, 0) == 1;
        portaBanheiroNote.GetComponent<portaBanheiroNote>().Aberto = PlayerPrefs.GetInt(portaBanheiroNote.name, 0) == 1;
        portaSalaReuniao.GetComponent<portaSalaReuniao>().Aberto = PlayerPrefs.GetInt(portaSalaReuniao.name, 0) == 1;
        portaSalaGerencia.GetComponent<portaSalaGerencia>().Aberto = PlayerPrefs.GetInt(portaSalaGerencia.name, 0) == 1;
    }
}
