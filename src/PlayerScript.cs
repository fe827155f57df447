/*
 * Makes the player jump on a left click while grounded, and handles collisions: fruit adds one to
 * the PlayerPrefs scorenow counter and is destroyed, while a rock stores a new easterHighScore if
 * it is beaten and then loads scene 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[RequireComponent(typeof(Rigidbody2D))]
public class PlayerScript : MonoBehaviour
{
    public Vector3 jump;
    public float jumpForce = 2.0f;
    public bool isGrounded=true;

    Rigidbody2D rb;

    void Start()
    {
        isGrounded = true;
        rb = GetComponent<Rigidbody2D>();
        // Replaces any Inspector value, so with the default jumpForce of 2 each jump is an impulse
        // of (0, 4).
        jump = new Vector3(0.0f, 2.0f);
    }
    /// <summary>
    /// Any touching collider, not just ground, re-arms the jump on each physics step.
    /// </summary>
    void OnCollisionStay2D()
    {
        isGrounded = true;
    }

    // Fruit scores; a rock ends the run.
    void OnCollisionEnter2D(Collision2D collision)
    {
        int score = PlayerPrefs.GetInt("scorenow");
        if (collision.gameObject.tag == "Fruit")
        {
            PlayerPrefs.SetInt("scorenow", score + 1);
            Destroy(collision.gameObject);
        }
        else if (collision.gameObject.tag == "Rock")
        {
            if (score > PlayerPrefs.GetInt("easterHighScore"))
            {
                PlayerPrefs.SetInt("easterHighScore", score);
            }
            SceneManager.LoadScene(2);
        }
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0)&&isGrounded)
        {
            print("jump");
            rb.AddForce(jump * jumpForce, ForceMode2D.Impulse);
            isGrounded = false;
        }
    }
}
