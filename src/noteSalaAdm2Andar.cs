/*
 * A programable puzzle whose solution sets trancaSalaReuniao3andar to 0, which portaSalaReuniao
 * reads on its next click.
 */
using UnityEngine;

public class noteSalaAdm2Andar : programable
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
        PlayerPrefs.SetInt("trancaSalaReuniao3andar", 0);
    }
}
