/*
 * When an object tagged Player enters the trigger, sets checkpointReached and shows the whiteFlag
 * sprite; nothing here clears it again.
 */
using UnityEngine;

public class checkPoint : MonoBehaviour
{
    public Sprite blueFlag;
    public bool checkpointReached;
    public Sprite whiteFlag;

    private SpriteRenderer SR;
    private void Start()
    {
        // Must run before any trigger, because the handler writes SR's sprite.
        SR = GetComponent<SpriteRenderer>(); //Rengini değiştirmek için import etmen gerekiyor. 
    }

    private void Update()
    {
       
    }
     

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player")) 
        {
            checkpointReached = true;
            SR.sprite = whiteFlag;
        }
    }
}
