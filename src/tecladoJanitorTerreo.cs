/*
 * A programable puzzle whose solution sets tecladoSerial to 1, which switches the server terminal
 * to its keyboard dialogue.
 */
using UnityEngine;

public class tecladoJanitorTerreo : programable
{
    // Update is called once per frame
    public override void Update()
    {
        base.Update();
    }

    public override void clicka()
    {
        base.clicka();
    }

    public override void destrancar()
    {
        PlayerPrefs.SetInt("tecladoSerial", 1);
    }

}
