/*
 * A server terminal whose puzzle depends on tecladoSerial. Once tecladoSerial is 1, a click loads
 * the keyboard dialogue with an Exit() code block, and solving it sets trancaPortaSaidaTerreo to
 * 0. Without the keyboard, the dialogue has no code block and its unlock does nothing.
 */
using UnityEngine;

public class terminalSalaServidor1Andar : programable
{
    // Update is called once per frame
    public override void Update()
    {
        base.Update();
    }

    public override void clicka()
    {
        if (PlayerPrefs.GetInt("tecladoSerial", 0) == 1)
        {
            FileName = "diagTerminalComTecladoServidor1andar";
            sentenca = "Exit()";
        }
        else
        {
            FileName = "diagTerminalSemTecladoServidor1andar";
            sentenca = string.Empty;
        }
        base.clicka();
    }

    public override void destrancar()
    {
        if (PlayerPrefs.GetInt("tecladoSerial", 0) == 1)
        {
            PlayerPrefs.SetInt("trancaPortaSaidaTerreo", 0);
        }
    }
}
