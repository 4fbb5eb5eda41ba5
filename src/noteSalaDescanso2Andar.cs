/*
 * A programable puzzle whose solution sets trancaSalaServidor1andar to 0; update and click go
 * straight to the base class.
 */
using UnityEngine;

public class noteSalaDescanso2Andar : programable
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
        PlayerPrefs.SetInt("trancaSalaServidor1andar", 0);
    }
}
