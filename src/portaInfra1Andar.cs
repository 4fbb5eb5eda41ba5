/*
 * Before base clicka runs, reloads trancado from trancaSalaInfra1andar; an unset key defaults to
 * 1, locked.
 */
using UnityEngine;

public class portaInfra1Andar : doorBase {
    public override void Update() {

        base.Update();
    }

    public override void clicka() {
        trancado = PlayerPrefs.GetInt("trancaSalaInfra1andar", 1) == 1;
        base.clicka();
    }
}
