using UnityEngine;
using Xunit;

public class J12_CheckpointSpawn : HostTest
{
    [Fact]
    public void OneMasterPlacesPlayer()
    {
        GameMaster gm = null, dup = null; PosPlayer pp = null;
        Host.Scene(() => { gm = Obj("GM", tag: "GM").AddComponent<GameMaster>(); gm.LastCheckPointPos = new Vector2(5, 2); });
        Host.Frame();
        Host.Scene(() =>
        {
            dup = Obj("GM", tag: "GM").AddComponent<GameMaster>(); dup.LastCheckPointPos = new Vector2(9, 9);
            pp = Obj("P", 1, 1, "Player").AddComponent<PosPlayer>();
        });
        Host.Frame();
        Assert.True(dup == null && gm != null && pp.transform.position == new Vector3(5, 2));
    }
}
