/*
 * Each test resets the game with Play.Start, drives it by command lines ("send", "frames", "key",
 * "unkey") and then checks the static state that Controller, Skills and Player expose. The first
 * test checks when Controller's keys read true, the second checks which points fall inside each
 * skill's damage area, and the third checks what the restart button sets for each difficulty.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that play rests on: Controller's input, the skills' damage areas, the restart's difficulties.
/// </summary>
public class RuleTests
{
    [Fact]
    public void ControllerPulsesAndKeyboardFirst()
    {
        Play.Start();
        // A sent ConductF reads true at once and is cleared by the next frame.
        Play.Run("send Controller ConductF");
        Assert.True(Controller.Input(KeyCode.F));
        Play.Run("frames 1");
        Assert.False(Controller.Input(KeyCode.F));
        // After ConductX, X still reads true 89 frames later and is false one frame after that.
        Play.Run("send Controller ConductX", "frames 89");
        Assert.True(Controller.Input(KeyCode.X));
        Play.Run("frames 1");
        Assert.False(Controller.Input(KeyCode.X));
        // C is true for one frame in every BallThrow cooldown + 3.
        List<int> pulses = new List<int>();
        // 39 frames leave room for exactly three pulses 13 frames apart, so a missing or extra
        // pulse fails the Equal below.
        for (int frame = 0; frame < 39; frame++) {
            Play.Run("frames 1");
            if (Controller.Input(KeyCode.C)) {
                pulses.Add(Engine.frameCount);
            }
        }
        Assert.Equal(new[] { pulses[0], pulses[0] + 13, pulses[0] + 26 }, pulses);
        // A held key answers true whatever the on-screen flag; otherwise the flag answers.
        Play.Run("key W", "send Controller UpEnd");
        Assert.True(Controller.Input(KeyCode.W));
        Play.Run("unkey W");
        Assert.False(Controller.Input(KeyCode.W));
        // Q is held on the keyboard, W is set only by UpBegin's flag, and E has neither.
        Play.Run("key Q", "send Controller UpBegin");
        Assert.True(Controller.Input(KeyCode.W));
        Assert.True(Controller.Input(KeyCode.Q));
        Assert.False(Controller.Input(KeyCode.E));
    }

    /// <summary>
    /// Gives a point on the ground plane at the given distance from the player, with the angle
    /// measured from +z toward +x; for example, Toward(90, 10) is the player's position plus (10,
    /// 0, 0).
    /// </summary>
    static Vector3 Toward(float degrees, float distance)
    {
        return Player.myposition + new Vector3(Mathf.Sin(degrees * Mathf.PI / 180), 0, Mathf.Cos(degrees * Mathf.PI / 180)) * distance;
    }

    [Fact]
    public void SkillDamageByArea()
    {
        Play.Start();
        Player.lv = 6;
        // The auto attack fires on frame 14, and its damage lasts that frame only.
        Play.Run("frames 13");
        // The offsets 7.9 and 8.1 sideways and the distances 50 and 60.1 ahead straddle the edges
        // of the BallThrow area.
        Assert.Equal(3, Skills.BallThrow.Damage(Toward(0, 50) + new Vector3(7.9f, 0, 0)));
        Assert.Equal(3, Skills.BallThrow.Damage(Toward(180, 50)));
        Assert.Equal(0, Skills.BallThrow.Damage(Toward(0, 50) + new Vector3(8.1f, 0, 0)));
        Assert.Equal(0, Skills.BallThrow.Damage(Toward(0, 60.1f)));
        Play.Run("frames 1");
        Assert.Equal(0, Skills.BallThrow.Damage(Toward(0, 50)));
        Play.Run("frames 285", "send Controller ConductF", "frames 1");
        // 69 and 71 degrees straddle the angular edge of the burst, and 100.1 lies just past its
        // reach.
        Assert.Equal(40, Skills.LightBurst.Damage(Toward(69, 99)));
        Assert.Equal(0, Skills.LightBurst.Damage(Toward(71, 50)));
        Assert.Equal(0, Skills.LightBurst.Damage(Toward(0, 100.1f)));
        Play.Run("send Controller ConductX", "frames 1");
        // At 120 degrees, 69.9 and 70.1 straddle Heat's range.
        Assert.Equal(4, Skills.Heat.Damage(Toward(120, 69.9f)));
        Assert.Equal(0, Skills.Heat.Damage(Toward(120, 70.1f)));
        // An unknown area name deals no damage.
        Skill unknown = new Skill() { damagearea = "cone", hotkey = KeyCode.X, cooldown = 1, basicdamage = 5, mytext = "ButtonHeatText", mytextexplain = "ButtonHeatTextExplain" };
        unknown.Start();
        // The ConductX sent above is still in force, so this Update conducts the skill through its
        // X hotkey.
        unknown.Update();
        Assert.True(unknown.skillconducted);
        Assert.Equal(0, unknown.Damage(Toward(0, 1)));
    }

    [Theory]
    [InlineData(1, 1600, 80, 1.1f, 1.5f, 7)]
    [InlineData(2, 1200, 90, 1.0f, 1.2f, 1.2f)]
    [InlineData(3, 800, 110, 0.9f, 7, 0)]
    [InlineData(4, 1000, 100, 1, 7, 7)]
    public void RestartAppliesTheDifficulty(int difficulty, float hpmax, int expmax, float speed, float damage, float recover)
    {
        Play.Start();
        // 7 marks a multiplier that the difficulty leaves as it was.
        Player.damagemultiplier = Player.hprecovermultiplier = 7;
        ButtonDifficulty.difficulty = difficulty;
        // The restart sets hp to the new hpmax, so both must match.
        Play.Run("send ButtonRestart OnClick");
        Assert.Equal(hpmax, Player.hpmax);
        Assert.Equal(hpmax, Player.hp);
        Assert.Equal(expmax, Player.expmax);
        Assert.Equal(speed, Player.speedmultiplier);
        Assert.Equal(damage, Player.damagemultiplier);
        Assert.Equal(recover, Player.hprecovermultiplier);
    }
}
