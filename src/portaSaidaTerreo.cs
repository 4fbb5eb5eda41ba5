/*
 * The exit door, run as a programable puzzle. While trancaPortaSaidaTerreo is still 1, a click
 * only shows the canvas for one second of game time. Otherwise the click opens the puzzle
 * dialogue, and solving it loads the newCredito scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class portaSaidaTerreo : programable
{
    // Update is called once per frame
    public override void Update()
    {
        base.Update();
    }

    public override void clicka()
    {
        if (PlayerPrefs.GetInt("trancaPortaSaidaTerreo", 1) == 1)
        {
            StartCoroutine(portaTrancada());
        }
        else
        {
            base.clicka();
            GameObject.Find("dialogo").GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
        }
    }

    public override void destrancar()
    {
        sceneChange stageChange = new sceneChange();
        stageChange.ChangeScene("newCredito");
    }

    IEnumerator portaTrancada()
    {
        canvas.SetActive(true);
        yield return new WaitForSeconds(1);
        canvas.SetActive(false);
    }
}
