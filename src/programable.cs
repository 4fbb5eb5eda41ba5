/*
 * Runs a staged puzzle flow on top of interactable. A click opens a dialogue from FileName,
 * advancing it opens a code block for sentenca, and advancing that shows a success message and
 * calls the virtual destrancar, which subclasses use to clear locks. Each frame, Update polls the
 * estado of every live stage; on a transition it destroys the codeForm object and nulls that
 * stage. Going back from the code block reopens the dialogue.
 */
using UnityEngine;

public class programable : interactable
{

    private baseCodeBlocks codigo;
    private baseDialogos dialogo;
    private baseDialogos correto;
    public string FileName;
    public string sentenca;

    public override void Update()
    {
        base.Update();

        if (dialogo != null)
        {
            switch (dialogo.estado)
            {
                case baseCanvas.State.anterior:
                    Destroy(GameObject.Find("codeForm"));
                    dialogo = null;
                    break;
                case baseCanvas.State.proximo:
                    Destroy(GameObject.Find("codeForm"));
                    dialogo = null;
                    // A sentenca of FIM or empty skips the code block and unlocks straight from
                    // the dialogue. For example, the server terminal without the keyboard sets an
                    // empty sentenca.
                    if (sentenca == "FIM")
                    {
                        destrancar();
                        break;
                    }
                    else if (sentenca == string.Empty)
                    {
                        destrancar();
                        break;
                    }
                    else if (sentenca != string.Empty)                    
                        codigo = new baseCodeBlocks(sentenca);            
                    break;
            }
        }
        if (codigo != null)
        {
            switch (codigo.estado)
            {
                case baseCanvas.State.anterior:
                    Destroy(GameObject.Find("codeForm"));
                    codigo = null;
                    dialogo = new baseDialogos(FileName);
                    break;
                case baseCanvas.State.proximo:
                    Destroy(GameObject.Find("codeForm"));
                    codigo = null;
                    correto = new baseDialogos("codigo compilado com sucesso.");
                    destrancar();
                    break;
            }
        }
        if (correto != null)
        {
            switch (correto.estado)
            {
                case baseCanvas.State.anterior:
                    break;
                case baseCanvas.State.proximo:
                    Destroy(GameObject.Find("codeForm"));
                    correto = null;
                    break;
            }
        }
    }

    public override void clicka()
    {
        // A new click is ignored while a dialogue or code block is open, so stages never stack.
        if (dialogo == null && codigo == null)
        {
            base.clicka();
            
            dialogo = new baseDialogos(FileName);
        }
    }

    public virtual void destrancar() { }
}
