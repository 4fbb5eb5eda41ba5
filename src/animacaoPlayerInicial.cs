/*
 * Sets up the opening of the scene. On a new game it shows the intro canvas and hides the walking
 * object; otherwise it goes straight to walking. click() swaps the two and plays the wake-up
 * animation, which delay() switches off after eight real-time seconds.
 */
using System.Collections;
using UnityEngine;

public class animacaoPlayerInicial : MonoBehaviour
{
    public Canvas c;
    public GameObject andar;
    public Transform player;
    bool newGame;

    void Start()
    {
        player.GetComponent<Animator>().SetBool("acordando", false);
        player.GetComponent<Animator>().SetBool("olhando", false);
        // This lock stays at 1, its default and the ResetGame value, until the first puzzle sets
        // it to 0, so 1 marks a game that has not passed that puzzle.
        newGame = PlayerPrefs.GetInt("trancaSalaTi3andar", 1) == 1;
        if (newGame)
        {
            c.gameObject.SetActive(true);
            andar.SetActive(false);
        }
        else
        {
            c.gameObject.SetActive(false);
            andar.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void click()
    {
        c.gameObject.SetActive(false);
        andar.SetActive(true);
        player.GetComponent<Animator>().SetBool("acordando", true);
        StartCoroutine(delay());
    }

    IEnumerator delay()
    {
        player.GetComponent<Animator>().SetBool("acordando", true);
        yield return new WaitForSecondsRealtime(8);
        player.GetComponent<Animator>().SetBool("acordando", false);
        yield return new WaitForSecondsRealtime(6);
        player.GetComponent<Animator>().SetBool("olhando", false);
    }
}
