/*
 * A programable puzzle that runs the base unlock step and then sets trancaSalaProcesso2andar to 0,
 * the key portaProcessos2Andar checks.
 */
using UnityEngine;

public class noteBanheiro3Andar : programable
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
        base.destrancar();
        PlayerPrefs.SetInt("trancaSalaProcesso2andar", 0);
    }


}
