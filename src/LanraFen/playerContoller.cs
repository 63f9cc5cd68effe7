using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// gameManager is never looked up here and has to be assigned in the inspector.
/// </summary>
public class playerContoller : MonoBehaviour
{
    public float speed = 6f;

    public float jump = 6f;
    private bool facingRight = true;
    public Rigidbody2D rgb;
    private Animator anims;
    private ayak Ayak2;
    public GameManager gameManager;
    public bool isGrounded;

    public Vector3 respawnPoint;
    public Vector3 lastCheckPointPos;

    void Start()
    {
        rgb = GetComponent<Rigidbody2D>(); //Componentlerimizi çağırıyoruz.
        anims = GetComponent<Animator>();

        // Until a checkpoint is touched, the player respawns where it started.
        respawnPoint = transform.position;
    }

    void Update()
    {
        rgb.velocity = new Vector2(Input.GetAxis("Horizontal") * speed, rgb.velocity.y);

        anims.SetFloat("speed", Mathf.Abs(rgb.velocity.x)); //yürüme animasyonumuz

        // This needs an active object named exactly "ayak2" with an ayak component. It is looked
        // up every frame.
        isGrounded = GameObject.Find("ayak2").GetComponent<ayak>().isGrounded; // ayak2 içindeki ayak scriptine ait booleaını çağır
        anims.SetBool("isGrounded", isGrounded);

        float move = Input.GetAxisRaw("Horizontal"); //Karakter hareket etsin

        rgb.velocity = new Vector2(move * speed, rgb.velocity.y);
        // Runs the jump check here, so GetKeyDown is read in Update.
        FixedUpdate();
        if (rgb.velocity.x > 0 && !facingRight)
        {
            FlipFace();
        }
        else if (rgb.velocity.x < 0 && facingRight)
        {
            FlipFace();
        }
    }

    void FixedUpdate()
    {
        if (Input.GetKeyDown(KeyCode.Space) && isGrounded == true) //Zıplasın mı ?
        {
            // This replaces the whole velocity, so x is 0 for this frame's facing check.
            rgb.velocity = Vector2.up * jump;
        }
    }

    private void FlipFace()
    {
        facingRight = !facingRight;//Eğer sağı seçili ise sol, sol ise sağa geçsin.
        Vector3 Scale = transform.localScale; // karakterimin xyz eksenindeki scalelerini aldım. 
        // Negating x mirrors the sprite and its children. For example, 1 becomes -1 and then 1
        // again.
        Scale.x *= -1;//scale.x değerini -1 ile çarpar.
        transform.localScale = Scale;
    }
    public void OnTriggerEnter2D(Collider2D other)
    {
        // Keeps the point as it was before this trigger can change it.
        lastCheckPointPos = respawnPoint;

        if (other.CompareTag("dead"))  //Çarpışma bakılıyor tagine göre.
        {
            gameManager.Respawn();
        }
        if (other.CompareTag("CheckPoint")) //Tagine göre burada checkpoint olacak.
        {
            respawnPoint = other.transform.position;
        }
        if (other.CompareTag("NextLevel"))//Tagine göre sonraki Leveli çağırıcak.
        {
            // The next build index must exist, or the load fails.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        if(other.CompareTag("NextLevel2"))
        {
            SceneManager.LoadScene(0);
        }

    }
}
