/*
 * Subtracts each hit from life and destroys the object once life reaches zero.
 */
using UnityEngine;

public class AsteroidLife : MonoBehaviour
{
    public int life = 2;

    public void AsteroidTakeDamage(int damage)
    {
        life -= damage;
        if (life <= 0)
        {
            Destroy(gameObject);
        }
    }
}
