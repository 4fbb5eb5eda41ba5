/*
 * destrancar stores 0 under trancaSalaJanitorTerreo, which door checks using == 1 read as
 * unlocked.
 */
using UnityEngine;

public class noteSalaServidor1Andar : programable{
    public override void Update(){
        base.Update();
    }
    public override void clicka(){
        base.clicka();
    }
    public override void destrancar()
    {
        PlayerPrefs.SetInt("trancaSalaJanitorTerreo", 0);
    }
}
