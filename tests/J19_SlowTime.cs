/*
 * Checks that the slow-time object lowers the time scale from its first frame. The buttons' One
 * restores 1, and the scale stays at 1 through a later frame; two slows time again.
 */
using UnityEngine;
using Xunit;

public class J19_SlowTime : HostTest
{
    [Fact]
    public void TimeSlowOnlyWhileOn()
    {
        testtest t = null;
        Host.Scene(() =>
        {
            t = Obj("Buttons").AddComponent<testtest>();
            t.script = Obj("Slow");
            t.script.AddComponent<SlowTime>();
        });
        Host.Frame();
        Assert.True(Time.timeScale < 1f);
        float start = Time.time;
        Host.Frame(0.1f);
        // A frame of 0.1 real seconds advances game time by less than that, because the scale is
        // below 1.
        Assert.True(Time.time - start < 0.1f);
        t.One();
        Assert.Equal(1f, Time.timeScale);
        Host.Frame();
        Assert.Equal(1f, Time.timeScale);
        t.two();
        Assert.True(Time.timeScale < 1f);
    }
}
