/*
 * Dialogue screen built on baseCanvas: it shows the text that dialogos returns for a key in green,
 * top-left, inside the console panel. When the key equals the exact success sentence, it shows
 * that sentence centered instead and adds the acertou image.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class baseDialogos: baseCanvas {

    string FileName;
    bool correto;
    WWW arq;

    public baseDialogos(string AFileName) {
        FileName = AFileName;
        // The key doubles as success text: only this exact string switches to the success layout.
        correto = FileName == "codigo compilado com sucesso.";
        tearUp();
    }

    public override void tearUp() {
        base.tearUp();
        _mb = Object.FindObjectOfType<MonoBehaviour>();
        instantiateTextBase();
        if (correto) instantiateImageCorreto();
    }

    void instantiateTextBase() {
        dialogos txt = new dialogos();
        GameObject TxtBase = new GameObject("textBase");
        TxtBase.AddComponent<CanvasRenderer>();
        TxtBase.AddComponent<RectTransform>();
        TxtBase.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 750.82f);
        // The success layout is a shorter 200-unit box raised to 90, leaving room for the image;
        // otherwise it is 400 units at -20 with top-left text.
        TxtBase.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, correto ? 200 : 400);
        TxtBase.GetComponent<RectTransform>().SetPositionAndRotation(new Vector3(0, correto ? 90 : -20, 0), Quaternion.identity);
        Text dialogo = TxtBase.AddComponent<Text>();
        dialogo.name = "dialogo";
        dialogo.text = correto ? FileName : txt.getDialogo(FileName);
        dialogo.color = Color.green;
        dialogo.font = blockFont;
        dialogo.fontSize = 30;
        dialogo.alignment = correto ? TextAnchor.MiddleCenter : TextAnchor.UpperLeft;
        TxtBase.transform.SetParent(panel.transform, false);
    }

    void instantiateImageCorreto() {
        GameObject ImgBase = new GameObject("imageBase");
        ImgBase.AddComponent<CanvasRenderer>();
        ImgBase.AddComponent<RectTransform>();
        Image img = ImgBase.AddComponent<Image>();
        img.sprite = acertou;

        ImgBase.transform.SetParent(panel.transform, false);
    }

    IEnumerator arquivo() {
        // Yields the WWW request so the coroutine resumes once it finishes.
        string caminho = Path.Combine(Application.streamingAssetsPath + "/Dialogos/", FileName);
        arq = new WWW(caminho);
        yield return arq;
    }
}
