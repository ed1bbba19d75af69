/*
 * Shakes the virtual camera on this GameObject for a set time: ShakeCamera sets the Perlin noise
 * amplitude and starts shakeTimer, and Update sets the amplitude back to zero once shakeTimer runs
 * out; callers reach it through the static Instance.
 */
using UnityEngine;
using Cinemachine;

public class CinemachineShake : MonoBehaviour
{
    public static CinemachineShake Instance { get; private set; }

    private CinemachineVirtualCamera cinemachineVirtualCamera;
    private float shakeTimer;

    private void Awake()
    {
        // Each Awake overwrites Instance, so if several of these exist the last one to wake is
        // used.
        Instance = this;
        cinemachineVirtualCamera = GetComponent<CinemachineVirtualCamera>();
    }
    public void ShakeCamera(float intensity, float time)
    {
        CinemachineBasicMultiChannelPerlin cinemachineBasicMulti =
            cinemachineVirtualCamera.GetCinemachineComponent<
        CinemachineBasicMultiChannelPerlin>();
        cinemachineBasicMulti.m_AmplitudeGain = intensity;
        shakeTimer = time;
    }
    private void Update()
    {
        if (shakeTimer > 0)
        {
            shakeTimer -= Time.deltaTime;
            if (shakeTimer <= 0)
            {
                CinemachineBasicMultiChannelPerlin cinemachineBasicMulti = cinemachineVirtualCamera.GetCinemachineComponent<CinemachineBasicMultiChannelPerlin>();
                cinemachineBasicMulti.m_AmplitudeGain = 0;
            }

        }

    }
}
