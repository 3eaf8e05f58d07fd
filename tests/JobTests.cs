using UnityEngine;
using Xunit;

public class JobTests
{
    [Fact]
    public void StartLaysOutTheHud()
    {
        Play.Load();
        Play.Run("frames 1");
        Assert.Equal("   HP:1000/1000", Play.Text("TextHp"));
        Assert.Equal(new Vector3(1520, 75, 0), Play.At("ButtonAttack").position);
        Assert.Equal(new Vector3(960, 8, 0), Play.At("Barhp").position);
        Assert.Equal(new Vector3(250, 250, 0), Play.At("LeftControl").position);
        Assert.Equal(new Vector3(1670, 250, 0), Play.At("RightControl").position);
        Assert.Equal(new Vector3(1800, 1050, 0), Play.At("ButtonHelp").position);
    }
}
