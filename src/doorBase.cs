/*
 * A door that toggles on clicka between a 270-degree yaw when open and identity rotation when
 * closed. A locked door can still be closed, but it refuses to open and instead shows the
 * inherited canvas for one real-time second.
 */
using System.Collections;
using UnityEngine;

public class doorBase : interactable
{
    public bool trancado;
    private bool _aberto;
    private Quaternion aberto = Quaternion.Euler(new Vector3(0, 270, 0));
    private Quaternion fechado = Quaternion.identity;

    public bool Aberto 
    {
        get 
        {
            // The open state is read from the live rotation, so a door turned any other way counts
            // as closed.
            _aberto = transform.rotation == aberto;
            return _aberto;
        }
        set 
        {
            if (!trancado)
            {
                _aberto = value;
                transform.rotation = _aberto ? aberto : fechado;
            }
            else if (value == false)
            {
                _aberto = value;
                transform.rotation = fechado;
            }
            else
            {
                StartCoroutine(Notification());
            }
            
        }
    }


    // Update is called once per frame
    public override void Update()
    {
        base.Update();
    }

    public override void clicka()
    {
        Aberto = !Aberto;
    }

    private IEnumerator Notification()
    {
        canvas.SetActive(true);
        yield return new WaitForSecondsRealtime(1);
        canvas.SetActive(false);
    }


}
