using UnityEngine;

public class portaDescanso2Andar : doorBase
{
    // Update is called once per frame
    public override void Update()
    {
        base.Update();
    }


    public override void clicka()
    {
        // Re-reads the lock each click; a missing key counts as locked.
        trancado = PlayerPrefs.GetInt("trancaSalaDescanso2andar", 1) == 1;
        base.clicka();
    }
}
