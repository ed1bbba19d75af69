/*
 * Checks Steam achievements through Once, which asserts that an achievement is locked, runs the
 * action, then expects it unlocked with exactly one more store. Covered cases are the first-step
 * unlock and five collectibles, each touched first by a rock and then twice by the player. Four
 * bosses unlock on reaching a health mark, and the jellies unlock only when the last of three
 * dies.
 */
using System;
using Steamworks;
using UnityEngine;
using Xunit;

public class J27_SteamAchievements : HostTest
{
    // Not unlocked before act(); unlocked and stored exactly once after it.
    void Once(string name, Action act)
    {
        SteamUserStats.GetAchievement(name, out bool got); Assert.False(got);
        int s = SteamUserStats.StoreCount; act();
        SteamUserStats.GetAchievement(name, out got); Assert.True(got); Assert.Equal(s + 1, SteamUserStats.StoreCount);
    }

    [Fact]
    public void StartAndPickupsUnlockOnce()
    {
        Once("First_Step", () => { Host.Scene(() => Obj("Steam").AddComponent<FirstStep>()); Host.Frames(3); });
        var p = Obj("Player", tag: "Player").AddComponent<BoxCollider2D>();
        var rock = Obj("Rock").AddComponent<BoxCollider2D>();
        foreach (var (t, n) in new[] { (typeof(ConeLevelOne), "collectible_1"), (typeof(IceCollactlevel2), "Collectible2"),
            (typeof(GroveBookLevel3), "Collectible3"), (typeof(clockLEVEL4), "Collectible4"), (typeof(ThedevilLEVEL5), "Collectible5") })
        {
            var c = Obj(n).AddComponent<BoxCollider2D>(); c.gameObject.AddComponent(t);
            // The rock's touch happens outside Once, so Once's first check proves that a
            // non-player leaves the achievement locked.
            Host.TriggerEnter(c, rock);
            Once(n, () => { Host.TriggerEnter(c, p); Host.TriggerEnter(c, p); });
        }
    }

    [Fact]
    public void BossesUnlockOnHealth()
    {
        enemy E() { var e = Obj("Boss").AddComponent<enemy>(); e.anim = e.gameObject.AddComponent<Animator>(); return e; }
        foreach (var (t, n, hp) in new[] { (typeof(BossOneSteam), "ROOK_OneBoss", 0), (typeof(BossIce), "Ice_TwoBoss", 0),
            (typeof(TreeBossSteam), "Tree_ThreeBoss", 0), (typeof(eVILbOSSsTEAM), "Evil_5thBoss", 30) })
        {
            var e = E(); Set(e.gameObject.AddComponent(t), "enemy", e);
            // Brings each boss to hp + 1 health, which is 31 for the evil boss, so the single
            // point of damage inside Once lands exactly on hp; the other bosses reach 0.
            e.TakeDamage(e.health - hp - 1); Host.Frames(2);
            Once(n, () => { e.TakeDamage(1); Host.Frames(3); });
        }
        var j = Obj("Jellies").AddComponent<JellyBossSteam>();
        (j.enemyOne, j.enemyTwo, j.enemyThree) = (E(), E(), E());
        // Killing the first and third jellies must not unlock the achievement, since Once checks
        // before the second one dies.
        j.enemyOne.TakeDamage(100); j.enemyThree.TakeDamage(100); Host.Frames(2);
        Once("Jelly_4thBoss", () => { j.enemyTwo.TakeDamage(100); Host.Frames(3); });
    }
}
