/*
 * A programable puzzle whose solution clears three locks at once: trancaSalaTi3andar,
 * trancaBanheiro3andar and trancaBanheiroNote3andar. The matching doors read these keys on their
 * next click.
 */
using UnityEngine;

public class noteSalaTi3Andar : programable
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
        PlayerPrefs.SetInt("trancaSalaTi3andar", 0);
        PlayerPrefs.SetInt("trancaBanheiro3andar", 0);
        PlayerPrefs.SetInt("trancaBanheiroNote3andar", 0);
    }
}
