/*
 * A programable puzzle whose solution sets trancaSalaGerencia3andar to 0, which portaSalaGerencia
 * reads when clicked.
 */
using UnityEngine;

public class pcSalaProcessos2Andar : programable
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
        PlayerPrefs.SetInt("trancaSalaGerencia3andar", 0);
    }
}
