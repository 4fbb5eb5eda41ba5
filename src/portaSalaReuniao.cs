using UnityEngine;

public class portaSalaReuniao : doorBase
{
    // Update is called once per frame
    public override void Update()
    {
        base.Update();
    }

    public override void clicka()
    {
        // Re-reads the lock each click; a missing key counts as locked.
        trancado = PlayerPrefs.GetInt("trancaSalaReuniao3andar", 1) == 1;
        base.clicka();
    }
}
