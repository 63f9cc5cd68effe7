using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Entering starts the animation, and staying triggers one respawn.
/// </summary>
public class bomb : MonoBehaviour
{
    /// <summary>
    /// The same delay is used for the animation and again before the respawn.
    /// </summary>
    [SerializeField]
    private float exDelay = .5f;
    public Animator animator;
    private GameManager gameManager;

    private void Start()
    {
        gameManager = FindObjectOfType<GameManager>();
    }
    private void OnTriggerEnter2D(Collider2D other) //Player ile nesneler arasında collider var mı yok mu bakar, varsa aşağıdaki karşılığı döndürür.
    {
        if (other.tag == "Player") //Çarpışan nesneyi tag'ına bakar, tag'ı Player ise aşağıdaki if else karşılılşır.
        {
            StartCoroutine("AnimateAndWait");
        }
    }
    private void OnTriggerStay2D(Collider2D other)
    {
        // Bombing is set on enter. Clearing it here means a stay only starts one respawn per
        // contact.
        if (other.tag == "Player" && animator.GetBool("Bombing"))
        {
            animator.SetBool("Bombing", false); //anim
            StartCoroutine("WaitAndRespawn");
        }
    }
    public IEnumerator AnimateAndWait()
    {
        animator.SetBool("Bombing", true);
        yield return new WaitForSeconds(exDelay);
    }
    public IEnumerator WaitAndRespawn()
    {
        yield return new WaitForSeconds(exDelay);
        // This needs a GameManager in the scene, found in Start.
        gameManager.Respawn(); //Mevcut bulunan noktayı tekrardan çağırıyor.
    }
}
