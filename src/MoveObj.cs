/*
 * Sends an object leftward at a set speed while spinning it, and destroys it once it leaves the x
 * range from -50 to 60.
 */
using UnityEngine;

public class MoveObj : MonoBehaviour
{
    private Rigidbody2D _rb;
    public float vel = 10;


    void Start()
    {
        _rb = GetComponent<Rigidbody2D>();
        _rb.velocity = new Vector2(-vel, 0);
    }

    private void Update()
    {
        // Spins 90 degrees per second about z.
        transform.Rotate(new Vector3(0f, 0f, 90 * Time.deltaTime));
        if (transform.position.x < -50 || transform.position.x > 60)
        {
            Destroy(gameObject);
        }
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject)
            _rb.isKinematic = false;
    }
}
