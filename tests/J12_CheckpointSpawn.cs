using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Checks that a reload keeps the first GameMaster and its checkpoint. The reloaded scene's
/// GameMaster is destroyed. PosPlayer moves the new player to (5,2), the checkpoint set before the
/// reload, and not to that builder's (9,9).
/// </summary>
public class J12_CheckpointSpawn : HostTest
{
    [Fact]
    public void OneMasterKeepsCheckpointOverReload()
    {
        GameMaster gm = null; PosPlayer pp = null;
        Host.SceneNames.Add("L");
        Host.Scene(Host.SceneBuilders["L"] = () =>
        {
            gm = Obj("GM", tag: "GM").AddComponent<GameMaster>(); gm.LastCheckPointPos = new Vector2(9, 9);
            pp = Obj("P", 1, 1, "Player").AddComponent<PosPlayer>();
        });
        var first = gm;
        Host.Frame();
        first.LastCheckPointPos = new Vector2(5, 2);
        SceneManager.LoadScene(0);
        Host.Frames(2);
        // gm and pp now refer to the objects from the rebuilt scene, because the builder reassigns
        // them.
        Assert.True(gm == null && first != null && pp.transform.position == new Vector3(5, 2));
    }
}
