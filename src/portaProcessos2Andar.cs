using UnityEngine;

public class portaProcessos2Andar : doorBase
{
    // Update is called once per frame
    public override void Update()
    {
        base.Update();
    }

    public override void clicka()
    {
        // The key is singular "Processo", matching the unlocker and the reset, not the class name.
        trancado = PlayerPrefs.GetInt("trancaSalaProcesso2andar", 1) == 1;
        base.clicka();
    }
}
