/*
 * Holds an enemy's audio sources and a dust particle system, with one private method per sound
 * plus one that plays the dust particles. Each method only starts its own component and reads no
 * state, so they can run in any order.
 */
using UnityEngine;

public class rooferEnemySounds : MonoBehaviour
{
    public AudioSource IdleRooferSounds;
    public AudioSource AttackRooferSounds;
    public AudioSource GroundkRooferSounds;
    public AudioSource HurtRooferSounds;
    public AudioSource ScreemRooferSounds;
    public ParticleSystem DustAttack;

    void CreateIdleSounds()
    {
        IdleRooferSounds.Play();

    }
    void CreateAttackSounds()
    {
        AttackRooferSounds.Play();
    }
    void CreateGroundSounds()
    {
        GroundkRooferSounds.Play();
    }
    void CreateHurtSounds()
    {
        HurtRooferSounds.Play();
    }
    void CreateScreemSounds()
    {
        ScreemRooferSounds.Play();
    }

    void CreateDustAttackEffact()
    {
        DustAttack.Play();
    }

}
