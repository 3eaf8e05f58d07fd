/*
 * The test sets a 1280×720 screen, where UIadaptive scales by 720/1080 = 2/3, and checks anchored
 * offsets; for example, leftdown (120, 30) becomes (80, 20) and rightdown (-250, 250) becomes
 * (1280 - 166.67, 166.67).
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class UIadaptiveTests
{
    [Fact]
    public void AnchorsScaleByScreenHeight()
    {
        Screen.width = 1280;
        Screen.height = 720;
        UIadaptive uiadaptive = new UIadaptive();
        Vector2 rightdown = uiadaptive.PositionAdaptive(-250, 250, UIadaptive.Dependence.rightdown);
        Assert.Equal(1113.33f, rightdown.x, 0.01f);
        Assert.Equal(166.67f, rightdown.y, 0.01f);
        Assert.Equal(new Vector2(80, 20), uiadaptive.PositionAdaptive(120, 30, UIadaptive.Dependence.leftdown));
        Assert.Equal(new Vector2(640, 20), uiadaptive.PositionAdaptive(0, 30, UIadaptive.Dependence.middledown));
        Assert.Equal(new Vector2(80, 696), uiadaptive.PositionAdaptive(120, -36, UIadaptive.Dependence.leftup));
        Assert.Equal(new Vector2(1200, 700), uiadaptive.PositionAdaptive(-120, -30, UIadaptive.Dependence.rightup));
        // An anchor it does not handle logs an error and gives the corner.
        Assert.Equal(Vector2.zero, uiadaptive.PositionAdaptive(120, 30, UIadaptive.Dependence.middle));
        Assert.Equal(2f / 3, uiadaptive.ScaleAdaptive().y, 0.0001f);
        // This restores the 1920×1080 screen that Play.Start also sets.
        Screen.width = 1920;
        Screen.height = 1080;
    }
}
