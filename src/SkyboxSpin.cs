/*
 * Spins the skybox material by setting its rotation property each frame from elapsed time times
 * speedMultiplier.
 */
using UnityEngine;

public class SkyboxSpin : MonoBehaviour
{
    public float speedMultiplier = 10f;
    private static readonly int Rotation = Shader.PropertyToID("_Rotation");

    private void Update()
    {
        RenderSettings.skybox.SetFloat(Rotation, Time.time * speedMultiplier);
    }
}
