/*
 * Resets stored progress for a fresh game. The saved scene becomes 3andar with spawn point (2, 0,
 * -74). The porta keys listed here are set to 0 (closed), the tranca lock keys to 1 (locked), and
 * tecladoSerial to 0.
 */
using UnityEngine;

public class newGame
{
    public void ResetGame()
    {
        // NewGameScene loads this scene right after the reset.
        PlayerPrefs.SetString("cena", "3andar");
        PlayerPrefs.SetFloat("X", 2f);
        PlayerPrefs.SetFloat("Y", 0f);
        PlayerPrefs.SetFloat("Z", -74f);

        // The state classes save doors under each door's GameObject name, so these keys reset a
        // door only if its scene object bears exactly this name.
        PlayerPrefs.SetInt("portaSalaTi3Andar", 0);
        PlayerPrefs.SetInt("portaBanheiro3Andar", 0);
        PlayerPrefs.SetInt("portaBanheiroNote3Andar", 0);
        PlayerPrefs.SetInt("portaSalaReuniao3Andar", 0);
        PlayerPrefs.SetInt("portaGerencia3Andar", 0);

        PlayerPrefs.SetInt("portaSalaAdm2andar", 0);
        PlayerPrefs.SetInt("portaSalaRefeitorio2andar", 0);
        PlayerPrefs.SetInt("portaSalaProcessos2andar", 0);
        PlayerPrefs.SetInt("portaSalaDescanso2andar", 0);

        PlayerPrefs.SetInt("portaSalaInfra1andar", 0);
        PlayerPrefs.SetInt("portaSalaDev1andar", 0);
        PlayerPrefs.SetInt("portaSalaServidor1andar", 0);

        PlayerPrefs.SetInt("portaSalaJanitorTerreo", 0);
        PlayerPrefs.SetInt("portaSaida", 0);

        // This value of 1 is also what animacaoPlayerInicial reads to show the intro canvas.
        PlayerPrefs.SetInt("trancaSalaTi3andar", 1);
        PlayerPrefs.SetInt("trancaSalaGerencia3andar", 1);
        PlayerPrefs.SetInt("trancaSalaReuniao3andar", 1);
        PlayerPrefs.SetInt("trancaBanheiro3andar", 1);
        PlayerPrefs.SetInt("trancaBanheiroNote3andar", 1);

        PlayerPrefs.SetInt("trancaSalaAdm2andar", 1);
        PlayerPrefs.SetInt("trancaSalaDescanso2andar", 1);
        PlayerPrefs.SetInt("trancaSalaProcesso2andar", 1);
        PlayerPrefs.SetInt("trancaSalaRefeitorio2andar", 1);

        PlayerPrefs.SetInt("trancaSalaDev1andar", 1);
        PlayerPrefs.SetInt("trancaSalaInfra1andar", 1);
        PlayerPrefs.SetInt("trancaSalaServidor1andar", 1);

        PlayerPrefs.SetInt("trancaSalaJanitorTerreo", 1);
        PlayerPrefs.SetInt("trancaPortaSaidaTerreo", 1);
        // At 0 the server terminal shows its no-keyboard dialogue and cannot unlock the exit.
        PlayerPrefs.SetInt("tecladoSerial", 0);
    }
}
