/*
 * Animates the lens distortion and chromatic aberration overrides that Start takes from
 * effactVolume's profile. While LensUp has set IsPlayerIn, FixedUpdate ping-pongs both
 * intensities; LensDown clears the flag and writes both values once.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;

public class VolumeManager : MonoBehaviour
{
    public Volume effactVolume;
    LensDistortion Lens;
    ChromaticAberration chromatic;
    public bool IsPlayerIn;
    

    // Start is called before the first frame update
    public void Start()
    {
        effactVolume.profile.TryGet(out Lens);
        effactVolume.profile.TryGet(out chromatic);
    }

    public void LensUp()
    {
       
        IsPlayerIn = true;
    }

    public void LensDown()
    {
       
        IsPlayerIn = false;
        Lens.intensity.value = Mathf.PingPong(Time.time * 0, 0);
        chromatic.intensity.value = Mathf.PingPong(Time.time * 0, 0);



    }

    public void FixedUpdate()
    {
        if (IsPlayerIn)
        {
            // The lens value goes from 0 to 1 and back each second; the chromatic value, at speed
            // 6, does so three times a second.
            Lens.intensity.value = Mathf.PingPong(Time.time * 2, 1);
            chromatic.intensity.value = Mathf.PingPong(Time.time * 6, 1);

          
        }
    }


    }
