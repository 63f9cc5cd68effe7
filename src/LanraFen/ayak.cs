using UnityEngine;

public class ayak : MonoBehaviour
{
    public bool isGrounded;
    public void OnTriggerEnter2D(Collider2D Player) //karakter yere değdiğinde bunu çağır
    {
        if (Player.gameObject.tag == "zemin") //çarptığım objenin tagi zemin mi
        {
            isGrounded = true;
        }
    }
    public void OnTriggerExit2D(Collider2D Player) //karakter yerden kesilince bunu çağır
    {
        if (Player.gameObject.tag == "zemin")
        {
            isGrounded = false;
        }
    }
}
