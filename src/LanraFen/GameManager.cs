/*
 * Keeps the coin total and writes it to a UI Text every frame. It also respawns the player: it
 * hides the player, waits respownDelay seconds, then moves the player to its respawnPoint and
 * shows it again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public float respownDelay;
    public Text Score;
    
    public float coin;
    public playerContoller playerContoller;

    private void Start()
    {
        playerContoller = FindObjectOfType<playerContoller>();
    }

    private void Update()
    {
        Setscore();
    }

    public void Respawn()
    {
        // The coroutine runs on this object, so hiding the player does not stop it.
        StartCoroutine("RespawnCoroutine");
    }

    public IEnumerator RespawnCoroutine()
    {
        playerContoller.gameObject.SetActive(false);

        // This wait uses scaled time, so it never ends while the time scale is 0.
        yield return new WaitForSeconds(respownDelay);
        playerContoller.transform.position = playerContoller.respawnPoint;
        playerContoller.gameObject.SetActive(true);
    }

    public void AddGold(int pointOfGold)
    {
        coin += pointOfGold;
        Debug.Log(coin);
    }

    public void Setscore()
    {
        Score.text = "Score : " + coin.ToString();
    }
}
