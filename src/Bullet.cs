/*
 * Drives a projectile along its local up axis, removes it after a timeout, and on trigger contact
 * damages ship or asteroid components before destroying itself.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {
    
    public float speed;
    public int damage;
    public float autoDestroy;
    
    private Rigidbody2D _rb;

    void Awake() {
        _rb = GetComponent<Rigidbody2D>();
    }

    void Start() {
        _rb.velocity = transform.up * speed;
        Destruct();
    }

    public void OnTriggerEnter2D(Collider2D hit) {
        // Each controller type found on a layer 10 collider takes damage, and the bullet is
        // destroyed even if neither is present.
        if (hit.gameObject.layer == 10) {
            var sc = hit.GetComponent<ShipController>();
            var scnp = hit.GetComponent<ShipNPController>();

            if (sc != null) {
                sc.ShipTakeDamage(damage);
            }

            if (scnp != null){
                scnp.ShipTakeDamage(damage);
            }
            
            Destroy(gameObject);
        }

        if (hit.CompareTag("Asteroid"))
        {
            var al = hit.GetComponent<AsteroidLife>();
            if (al != null)
            {
                al.AsteroidTakeDamage(damage);
            }
            Destroy(gameObject);
        }

        // Layer 8 contacts only remove the bullet and deal no damage.
        if (hit.gameObject.layer == 8) {
            Destroy(gameObject);
        }
    }

    private void Destruct() {
        Destroy(gameObject, autoDestroy);
    }
}
