using UnityEngine;

/// <summary>
/// Ground sensor. It only tracks colliders tagged "zemin".
/// </summary>
public class ayak : MonoBehaviour
{
    public bool isGrounded;
    public void OnTriggerEnter2D(Collider2D other) //karakter yere değdiğinde bunu çağır
    {
        // Only objects tagged "zemin" count as ground.
        if (other.gameObject.tag == "zemin") //çarptığım objenin tagi zemin mi
        {
            isGrounded = true;
        }
    }
    public void OnTriggerExit2D(Collider2D other) //karakter yerden kesilince bunu çağır
    {
        if (other.gameObject.tag == "zemin")
        {
            isGrounded = false;
        }
    }
}
