/*
 * Reads steering and throttle actions each frame, turns them into a direction vector and passes it
 * to the ship controller on the same object.
 */
using UnityEngine;

public class ShipInputHandler : MonoBehaviour
{
    private ShipController _shipController;
    private Actions _controls;

    private void Awake()
    {
        _shipController = GetComponent<ShipController>();
        
        _controls = new Actions();
        _controls.Mobile.Enable();
    }

    private void Update()
    {
        var dir = Vector2.zero;
        var sidesLeft = _controls.Mobile.SteerLeft.ReadValue<float>();
        var sidesRight = _controls.Mobile.SteerRight.ReadValue<float>();
        var speedForward = _controls.Mobile.SpeedUp.ReadValue<float>();
        dir.y = speedForward;

        // Left wins when both steer inputs are held, so x is always -1, 1 or 0.
        if (sidesLeft > 0)
        {
            dir.x = -1;
        }
        else if (sidesRight > 0)
        {
            dir.x = 1;
        }
        else
        {
            dir.x = 0;
        }

        // Negative throttle is clamped to zero, so the controller never gets a reverse input.
        if (dir.y <= 0)
        {
            dir.y = 0;
        }
        _shipController.SetInputVector(dir);
    }

    private void OnDisable()
    {
        _controls.Disable();
    }
}
