/*
 * Plain, non-MonoBehaviour base for full-screen UI screens. tearUp builds an overlay canvas
 * GameObject named codeForm with a background image, a centered console panel and Play and Back
 * buttons. Subclasses add their content to panel after calling base.tearUp. The buttons only
 * change estado, to proximo or anterior, and nothing here acts on that value.
 */
using UnityEngine;
using UnityEngine.UI;

/*classe "abstrata" de telas*/
public class baseCanvas {
    public enum State { atual, proximo, anterior }

    public State estado;

    public GameObject codeForm;
    public Canvas canvas;
    public GameObject panel;

    public MonoBehaviour _mb;

    /// <summary>
    /// Keywords that baseCodeBlocks.setText colors blue, matched against a block's whole text
    /// exactly.
    /// </summary>
    public string[] BlueWords = { "public", "class", "using", "void", "for", "in", "if", "true", "false", "not", "exists", "printf", "int", "new" };

    /// <summary>
    /// Field initializers run at construction, before a subclass constructor calls tearUp, so the
    /// sprites are loaded before the UI is built; a missing resource yields null.
    /// </summary>
    public Sprite backGround = Resources.Load<Sprite>("MonitorBackCanvasAssinado2");
    public Sprite console = Resources.Load<Sprite>("prompt");

    public Sprite blockBackGround = Resources.Load<Sprite>("Background");
    public Sprite btnPlay = Resources.Load<Sprite>("PlayButton");
    public Sprite btnBack = Resources.Load<Sprite>("BackButton");
    public Sprite acertou = Resources.Load<Sprite>("acerto");

    public Font blockFont = Resources.GetBuiltinResource(typeof(Font), "Arial.ttf") as Font;

    /// <summary>
    /// Order matters: codeForm must exist before the panel and buttons are parented to it.
    /// </summary>
    public virtual void tearUp() {
        instantiateObject();
        instantiateBasePanel();
        loadButtons();
    }

    void loadButtons() {
        instantiateButtonPlay();
        instantiateButtonBack();
    }

    void instantiateObject() {
        codeForm = new GameObject("codeForm");
        instantiateCanvas();
        codeForm.AddComponent<CanvasScaler>();
        // Scales the UI from a 1920x1080 reference, so the sizes and offsets used below are in
        // reference units.
        codeForm.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        codeForm.GetComponent<CanvasScaler>().referenceResolution = new Vector2(1920, 1080);
        codeForm.GetComponent<CanvasScaler>().screenMatchMode = CanvasScaler.ScreenMatchMode.MatchWidthOrHeight;
        codeForm.AddComponent<GraphicRaycaster>();
        Image img = codeForm.AddComponent<Image>();
        img.sprite = backGround;
    }

    void instantiateCanvas() {
        canvas = codeForm.AddComponent<Canvas>();
        canvas.renderMode = RenderMode.ScreenSpaceOverlay;

    }

    void instantiateBasePanel() {
        panel = new GameObject("Panel");
        panel.AddComponent<CanvasRenderer>();
        panel.AddComponent<RectTransform>();
        // Anchors are left at their defaults here, giving a 750.82 by 408.9 panel.
        panel.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 750.82f);
        panel.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 408.9f);
        panel.AddComponent<Image>().sprite = console;
        // worldPositionStays false keeps the size and position set before parenting.
        panel.transform.SetParent(codeForm.transform, false);
    }

    void instantiateButtonPlay() {
        GameObject buttonPlay = new GameObject("buttonPlay");
        buttonPlay.AddComponent<CanvasRenderer>();
        buttonPlay.AddComponent<RectTransform>();
        buttonPlay.GetComponent<RectTransform>().SetPositionAndRotation(new Vector3(-85, 85, 0), Quaternion.identity);
        // Anchors at the bottom-right corner tie the play button to that corner of codeForm.
        buttonPlay.GetComponent<RectTransform>().anchorMin = new Vector2(1f, 0f);
        buttonPlay.GetComponent<RectTransform>().anchorMax = new Vector2(1f, 0f);
        buttonPlay.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 0.5f);
        Image image = buttonPlay.AddComponent<Image>();
        image.sprite = btnPlay;
        Button button = buttonPlay.AddComponent<Button>();
        button.onClick.AddListener(clickPlay);
        buttonPlay.transform.SetParent(codeForm.transform, false);
    }

    void instantiateButtonBack() {
        GameObject buttonBack = new GameObject("buttonBack");
        buttonBack.AddComponent<CanvasRenderer>();
        buttonBack.AddComponent<RectTransform>();
        buttonBack.GetComponent<RectTransform>().SetPositionAndRotation(new Vector3(35, 25, 0), Quaternion.identity);
        // Zero anchors and pivot tie the back button to the bottom-left corner.
        buttonBack.GetComponent<RectTransform>().anchorMin = Vector2.zero;
        buttonBack.GetComponent<RectTransform>().anchorMax = Vector2.zero;
        buttonBack.GetComponent<RectTransform>().pivot = Vector2.zero;
        Image image = buttonBack.AddComponent<Image>();
        image.sprite = btnBack;
        Button button = buttonBack.AddComponent<Button>();
        button.onClick.AddListener(clickBack);
        buttonBack.transform.SetParent(codeForm.transform, false);
    }

    /// <summary>
    /// Virtual so a screen can gate advancing; baseCodeBlocks overrides it to validate first.
    /// </summary>
    public virtual void clickPlay() {
        estado = State.proximo;
    }

    /// <summary>
    /// Back always sets anterior without any check.
    /// </summary>
    public virtual void clickBack() {
        estado = State.anterior;
    }
}
