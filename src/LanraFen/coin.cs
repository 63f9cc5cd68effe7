using UnityEngine;

public class coin : MonoBehaviour
{
    public int gold;
    private GameManager gameManager;
    public void Awake()
    {
        // Awake finds the manager before any trigger can fire.
        gameManager = FindObjectOfType<GameManager>();
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player")) //çarpışan nesneyi tag'ına bakar, tag'ı Player ise aşağıdaki if else karşılılşır.
        {
            gameManager.AddGold(gold);
            // The gold is added before the coin object is removed.
            Destroy(gameObject);
        }
    }
}
