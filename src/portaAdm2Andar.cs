using UnityEngine;

public class portaAdm2Andar : doorBase
{
    // Update is called once per frame
    public override void Update()
    {
        base.Update();
    }


    public override void clicka()
    {
        // The lock is re-read on every click, so unlocks from other scenes apply; a missing key
        // counts as locked.
        trancado = PlayerPrefs.GetInt("trancaSalaAdm2andar", 1) == 1;
        base.clicka();
    }
}
