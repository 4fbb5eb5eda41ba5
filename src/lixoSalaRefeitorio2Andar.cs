/*
 * A programable puzzle that sets trancaSalaDev1andar to 0 once solved; updates and clicks go
 * straight to the base class.
 */
using UnityEngine;

public class lixoSalaRefeitorio2Andar : programable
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
        PlayerPrefs.SetInt("trancaSalaDev1andar", 0);
    }
}
