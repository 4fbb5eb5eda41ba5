/*
 * A programable puzzle whose solution sets trancaSalaRefeitorio2andar to 0, the lock that
 * portaRefeitorio2Andar reads on each click.
 */
using UnityEngine;

public class noteSalaReuniao3Andar : programable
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
        PlayerPrefs.SetInt("trancaSalaRefeitorio2andar", 0);
    }
}
