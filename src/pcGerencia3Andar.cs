/*
 * A programable puzzle whose solution sets trancaSalaInfra1andar to 0; clicks and updates are
 * handled by programable.
 */
using UnityEngine;

public class pcGerencia3Andar : programable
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
        PlayerPrefs.SetInt("trancaSalaInfra1andar", 0);
    }
}
