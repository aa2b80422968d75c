using UnityEngine;

public class ShipController : MonoBehaviour
{
    public float speed = 5;
    public float turnSpeed = 180;
    public int life = 3;

    // x -1 (steer left) turns counter-clockwise; y drives the ship along its nose.
    public void SetInputVector(Vector2 input)
    {
        transform.Rotate(new Vector3(0f, 0f, -input.x * turnSpeed * Time.deltaTime));
        GetComponent<Rigidbody2D>().velocity = transform.up * (input.y * speed);
    }

    public void ShipTakeDamage(int damage)
    {
        life -= damage;
        if (life <= 0)
        {
            Destroy(gameObject);
        }
    }
}
