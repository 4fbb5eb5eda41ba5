/*
 * Builds a word-ordering puzzle from a space-separated sentence. The top panel gets one empty slot
 * per word in order, and the bottom panel gets the same words shuffled, each slot holding a
 * draggable Block. Play runs validate, which checks every top slot against the block dropped into
 * it. On failure it shows a red message for two seconds through a coroutine hosted on a borrowed
 * scene MonoBehaviour. The constructor performs the whole build.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class baseCodeBlocks: baseCanvas {
    GameObject topPanel;
    GameObject botPanel;

    string Sentenca;

    public baseCodeBlocks(string sentenca) {
        Sentenca = sentenca;
        tearUp();
    }

    public override void tearUp() {
        base.tearUp();
        // This class is not a MonoBehaviour, so coroutines run on any active one found in the
        // scene; if none is found, _mb stays null.
        _mb = Object.FindObjectOfType<MonoBehaviour>();
        instantiateTopPanel();
        instantiateBotPanel();
    }

    void instantiateTopPanel() {
        topPanel = new GameObject("topPanel");
        topPanel.AddComponent<CanvasRenderer>();
        topPanel.AddComponent<RectTransform>();
        topPanel.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 750.82f);
        topPanel.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 180);
        topPanel.GetComponent<RectTransform>().SetPositionAndRotation(new Vector3(0, 90, 0), Quaternion.identity);
        setGridLayoutGroup(topPanel);
        instantiateSlots(topPanel, false);
        topPanel.transform.SetParent(panel.transform, false);
    }

    void instantiateBotPanel() {
        botPanel = new GameObject("botPanel");
        botPanel.AddComponent<CanvasRenderer>();
        botPanel.AddComponent<RectTransform>();
        botPanel.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 750.82f);
        botPanel.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 200);
        botPanel.GetComponent<RectTransform>().SetPositionAndRotation(new Vector3(0, -105, 0), Quaternion.identity);
        setGridLayoutGroup(botPanel);
        instantiateSlots(botPanel, true);
        // Each bottom slot gets its own block, so every top slot starts empty and both panels hold
        // the same words.
        foreach (Transform slot in botPanel.transform) {
            instantiateBlocks(slot.gameObject);
        }
        botPanel.transform.SetParent(panel.transform, false);
    }

    void setGridLayoutGroup(GameObject APanel) {
        GridLayoutGroup grid = APanel.AddComponent<GridLayoutGroup>();
        // The Flexible constraint fits as many 100-unit cells as the width allows: in 750.82 units
        // that is 6 per row (6*100+5*10=650, while a 7th would need 760).
        grid.cellSize = new Vector2(100, 100);
        grid.spacing = new Vector2(10, 10);
        grid.startCorner = GridLayoutGroup.Corner.UpperLeft;
        grid.startAxis = GridLayoutGroup.Axis.Horizontal;
        grid.childAlignment = TextAnchor.MiddleCenter;
        grid.constraint = GridLayoutGroup.Constraint.Flexible;
    }

    void instantiateSlots(GameObject APanel, bool random) {
        // Shuffling orders the words by a fresh random key, and duplicates are kept. Splitting on
        // single spaces turns two adjacent spaces into an empty word with its own slot.
        System.Random rnd = new System.Random();
        char[] delimitador = { ' ' };
        string[] Splitados;
        if (random) Splitados = Sentenca.Split(delimitador).OrderBy(x => rnd.Next()).ToArray();
        else Splitados = Sentenca.Split(delimitador);

        foreach (string item in Splitados) {
            // Apostrophes are stripped only from the object name. comando keeps the raw word, so
            // 'Hello is named slot_Hello but compared as 'Hello.
            GameObject slot = new GameObject("slot_" + item.Replace("'", string.Empty));
            slot.AddComponent<CanvasRenderer>();
            slot.AddComponent<RectTransform>();
            slot.AddComponent<GridLayoutGroup>();
            slot.GetComponent<GridLayoutGroup>().cellSize = new Vector2(90, 90);
            slot.GetComponent<GridLayoutGroup>().spacing = Vector2.zero;
            slot.GetComponent<GridLayoutGroup>().startCorner = GridLayoutGroup.Corner.UpperLeft;
            slot.GetComponent<GridLayoutGroup>().startAxis = GridLayoutGroup.Axis.Horizontal;
            slot.GetComponent<GridLayoutGroup>().childAlignment = TextAnchor.MiddleCenter;
            slot.GetComponent<GridLayoutGroup>().constraint = GridLayoutGroup.Constraint.Flexible;
            slot.AddComponent<Slot>();
            slot.GetComponent<Slot>().comando = item;
            Image imagem = slot.AddComponent<Image>();
            imagem.color = Color.gray;
            slot.transform.SetParent(APanel.transform, false);
        }
    }

    void instantiateBlocks(GameObject ASlot) {
        GameObject block = new GameObject("block_" + ASlot.GetComponent<Slot>().comando.Replace("'", string.Empty));
        block.AddComponent<CanvasRenderer>();
        block.AddComponent<RectTransform>();
        block.AddComponent<CanvasGroup>();
        block.AddComponent<Block>();
        block.GetComponent<Block>().comando = ASlot.GetComponent<Slot>().comando;
        setText(block, block.GetComponent<Block>().comando);
        block.transform.SetParent(ASlot.transform, false);
    }

    void setText(GameObject ABlock, string AText) {
        Text label = ABlock.AddComponent<Text>();
        label.text = AText;
        label.font = blockFont;
        label.fontSize = 35;
        label.alignment = TextAnchor.MiddleCenter;
        // Checked in order: an exact keyword is blue, any apostrophe red, an integer green,
        // anything else white; e.g. "0" is green and "'a'" red.
        if (BlueWords.Contains(AText)) label.color = Color.blue;
        else if (AText.Contains("'")) label.color = Color.red;
        else if (int.TryParse(AText, out _)) label.color = Color.green;
        else label.color = Color.white;
    }

    public override void clickPlay() {
        // On failure estado is set to atual rather than proximo.
        estado = validate() ? State.proximo : State.atual;
    }

    public bool validate() {
        // Empty slots are rejected first so the second loop can call GetChild(0), which would
        // throw on a slot with no child.
        foreach (Transform slot in topPanel.transform) {
            if (slot.childCount == 0) {
                _mb.StartCoroutine(error("nao concluido!!!"));
                return false;
            }
        }

        foreach (Transform item in topPanel.transform) {
            // Matching is by word, not by block identity, so blocks with equal words are
            // interchangeable.
            if (item.GetComponent<Slot>().comando != item.GetChild(0).GetComponent<Block>().comando) {
                _mb.StartCoroutine(error("instrucao incorreta!!!"));
                return false;
            }
        }
        return true;
    }

    IEnumerator error(string aMessage) {
        GameObject msgError = new GameObject();
        msgError.AddComponent<CanvasRenderer>();
        msgError.AddComponent<RectTransform>();
        // Width is 30 units per character, e.g. the 16 characters of "nao concluido!!!" give 480.
        msgError.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, aMessage.Length * 30);
        Text message = msgError.AddComponent<Text>();
        message.text = aMessage;
        message.font = blockFont;
        message.fontSize = 40;
        message.fontStyle = FontStyle.Bold;
        message.alignment = TextAnchor.MiddleCenter;
        message.color = Color.red;

        msgError.transform.SetParent(codeForm.transform, false);
        // A realtime wait still elapses when Time.timeScale is 0.
        yield return new WaitForSecondsRealtime(2);
        Object.Destroy(msgError);
    }
}
