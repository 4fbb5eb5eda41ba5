using UnityEngine;

public class portaJanitorTerreo : doorBase
{
    // Update is called once per frame
    public override void Update()
    {
        base.Update();
    }


    public override void clicka()
    {
        trancado = PlayerPrefs.GetInt("trancaSalaJanitorTerreo", 1) == 1;
        base.clicka();
    }

}
