using UnityEngine;

// A ship that no player steers.
public class ShipNPController : MonoBehaviour
{
    public int life = 3;

    public void ShipTakeDamage(int damage)
    {
        life -= damage;
        if (life <= 0)
        {
            Destroy(gameObject);
        }
    }
}
