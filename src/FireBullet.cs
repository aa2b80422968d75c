/*
 * Spawns a bullet at a spawn point when the fire action triggers, throttled by a rate-of-fire
 * cooldown and skipped while paused, with a sound per shot.
 */
using UnityEngine;

public class FireBullet : MonoBehaviour
{
    public float rateOfFire;
    public Transform shotSpawnPoint;
    public GameObject shot;
    public GameObject som;
    
    private float _nextRangedAttackTime;
    private Actions _controls;
    
    private void Start()
    {
        _controls = new Actions();
        _controls.Mobile.Enable();
    }

    private void Update()
    {
        if (Time.time >= _nextRangedAttackTime)
        {
            if (_controls.Mobile.Fire.triggered && !PauseManager.IsPaused)
            {
                Shooting();
                // With rateOfFire 4 the next shot is allowed 0.25 seconds later, and the cooldown
                // is set only after a shot.
                _nextRangedAttackTime = Time.time + 1f / rateOfFire;
            }
        }
    }
    
    void Shooting()
    {
        som.GetComponent<AudioSource>().Play();
        Instantiate(shot, shotSpawnPoint.position,shotSpawnPoint.rotation);
    }

    private void OnDisable()
    {
        _controls.Disable();
    }
}
