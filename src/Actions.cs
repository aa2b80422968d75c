/*
 * Groups five keyboard-bound actions under Mobile so they can be switched on or off together;
 * Actions.Disable just forwards to Mobile.
 */
using System;
using UnityEngine.InputSystem;

public class Actions
{
    public MobileActions Mobile = new();

    public void Disable() => Mobile.Disable();

    public class MobileActions
    {
        public InputAction Fire = new("Fire", binding: "<Keyboard>/space");
        public InputAction Pause = new("Pause", binding: "<Keyboard>/escape");
        public InputAction SteerLeft = new("SteerLeft", binding: "<Keyboard>/a");
        public InputAction SteerRight = new("SteerRight", binding: "<Keyboard>/d");
        public InputAction SpeedUp = new("SpeedUp", binding: "<Keyboard>/w");

        /// <summary>
        /// Built anew on each read, so Enable and Disable act on whatever the fields hold at that
        /// moment.
        /// </summary>
        private InputAction[] All => [Fire, Pause, SteerLeft, SteerRight, SpeedUp];

        public void Enable() => Array.ForEach(All, action => action.Enable());

        public void Disable() => Array.ForEach(All, action => action.Disable());
    }
}
