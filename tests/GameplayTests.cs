/*
 * Plays the game through the same command strings the host program reads, starting each test with
 * Play.Start. Each test checks object positions, scales and texts and the game's static fields.
 * Expected values are written as sums so the arithmetic behind each one stays visible.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each thing the game does, played through the program's scene and commands. Where play
/// would take long to reach a state (gold, a level), the test sets the game's own static field.
/// </summary>
public class GameplayTests
{
    static Vector3 PlayerAt => Play.At("Player").position;

    [Fact]
    public void StartLaysOutTheHud()
    {
        Play.Start();
        Assert.Equal("   HP:1000/1000", Play.Text("TextHp"));
        // The expected positions match the default 1920 by 1080 screen. 960 is half the width,
        // 1520 and 1670 are 400 and 250 from the right edge, and 1050 is 30 below the top.
        Assert.Equal(new Vector3(1520, 75, 0), Play.At("ButtonAttack").position);
        Assert.Equal(new Vector3(960, 8, 0), Play.At("Barhp").position);
        Assert.Equal(new Vector3(250, 250, 0), Play.At("LeftControl").position);
        Assert.Equal(new Vector3(1670, 250, 0), Play.At("RightControl").position);
        Assert.Equal(new Vector3(1800, 1050, 0), Play.At("ButtonHelp").position);
    }

    [Fact]
    public void DriveByKeysOnScreenControlsAndTouch()
    {
        Play.Start();
        // W held for 61 frames moves the player 25.42 forward, 61 / 60 × 25, a speed of 25 units a
        // second.
        Play.Run("key W", "frames 61", "unkey W", "frames 1");
        Play.Near(new Vector3(0, 1, 50.42f), PlayerAt);
        Play.Run("key S", "key A", "frames 61", "unkey S", "unkey A", "frames 1");
        // S and A together move 25.42 back and 25.42 left, so each key moves at full speed and a
        // diagonal is not scaled down.
        Play.Near(new Vector3(-25.42f, 1, 25), PlayerAt);
        Play.Run("key Q", "frames 45", "unkey Q");
        // Q turns 2 degrees a frame: 45 frames give −90, kept between 0 and 360 as 270.
        Assert.Equal(270, Player.myrotation.eulerAngles.y, 0.01f);
        Play.Run("send Controller TurnRightBegin", "frames 45", "send Controller TurnRightEnd");
        Assert.Equal(0, Player.myrotation.eulerAngles.y, 0.01f);
        Play.Run("send Controller UpBegin", "send Controller RightBegin", "frames 61", "send Controller UpEnd", "send Controller RightEnd", "frames 1");
        Play.Near(new Vector3(0, 1, 50.42f), PlayerAt);
        // A finger on the left half is a stick around (250, 250); on the right half it turns 0.8 degrees a pixel.
        Play.Run("touch 250 100 0 0", "frames 61", "untouch", "frames 1");
        // A finger at y 100 sits 150 pixels below the stick's centre and drives the player back
        // from z 50.42 to 25.
        Play.Near(new Vector3(0, 1, 25), PlayerAt);
        Play.Run("touch 1500 500 10 0", "frames 10", "untouch");
        // Ten pixels a frame for 10 frames, at 0.8 degrees a pixel, turn the player by 80 degrees.
        Assert.Equal(80, Player.myrotation.eulerAngles.y, 0.01f);
        Play.Run("touch 1500 500 -10 0", "touch 250 400 0 0", "frames 10", "untouch");
        Assert.Equal(0, Player.myrotation.eulerAngles.y, 0.01f);
        // Both fingers act at once. The heading swings back from 80 to 0 while the stick drives
        // forward, so part of the path runs along +x.
        Assert.True(PlayerAt.x > 1);
    }

    [Fact]
    public void JumpNeedsGroundAndFiftyFramesWhileTurning()
    {
        Play.Start();
        Play.Run("key Q", "send Controller JumpBegin", "frames 48");
        // Turning while holding jump for 48 frames leaves the player on the ground; two more
        // frames make 50, and then it leaves the ground.
        Assert.Equal(1, PlayerAt.y);
        Play.Run("frames 2", "send Controller JumpEnd");
        Assert.True(PlayerAt.y > 1);
        Play.Run("frames 300");
        // The player is at exactly 1 again because the engine stops a falling body at half its
        // height, 2 / 2.
        Assert.Equal(1, PlayerAt.y);
    }

    [Fact]
    public void CamerasFollowThePlayer()
    {
        Play.Start();
        Play.Run("key E", "frames 45", "unkey E");
        // The camera starts 6 behind and 2 above the player, (0, 3, 19) against (0, 1, 25), and
        // the light starts 1 ahead. After a 90-degree right turn, behind is −x and ahead is +x.
        Play.Near(PlayerAt + new Vector3(-6, 2, 0), Play.At("Main Camera").position);
        Play.Near(PlayerAt + new Vector3(1, 0, 0), Play.At("Playerforelight").position);
        Play.Run("scroll -1", "frames 1");
        Assert.Equal(120, Camera.main.fieldOfView);
        Play.Run("scroll 0.9", "frames 1");
        Assert.Equal(35, Camera.main.fieldOfView);
        Play.Run("scroll -9", "frames 1");
        Assert.Equal(140, Camera.main.fieldOfView);
    }

    [Fact]
    public void AutoAttackHitsAheadEveryThirteenFrames()
    {
        Play.Start();
        Skills.BallThrow.skilllv = 2;
        Player.damagemultiplier = 2;
        // Turning by keyboard does not hold the attack back.
        Play.Run("key Q");
        for (int frame = 2; frame <= 14; frame++) {
            Play.Ahead("CubeMan1", 20);
            Play.Run("frames 1");
        }
        // One hit of (3 + 1) × 2 = 8 lands in the 13 frames, leaving 42 of 50.
        Assert.Equal(50 - (3 + 1) * 2, Play.Hp("CubeMan1"));
        Assert.NotNull(GameObject.Find("BallthrowBall"));
        Play.Run("frames 6");
        Assert.Null(GameObject.Find("BallthrowBall"));
    }

    [Fact]
    public void ForeLightBurstFromLevelThree()
    {
        Play.Start();
        // After 300 frames below level 3, F is refused and the button names level 3.
        Play.Run("frames 299", "send Controller ConductF", "frames 1");
        Assert.Equal("升级到Lv.3以解锁该技能", Play.Text("ButtonForeLightText"));
        Player.lv = 3;
        Skills.LightBurst.skilllv = 2;
        Play.Ahead("GiantCubeMan", 50);
        Play.Run("send Controller ConductF", "frames 1");
        // One burst at skill level 2 takes 55 from the giant's 300, and the light's intensity goes
        // up to 100.
        Assert.Equal(300 - 55, Play.Hp("GiantCubeMan"));
        Assert.Equal(100, GameObject.Find("Playerforelight").GetComponent<Light>().intensity);
        Assert.Equal("冷却中。。。", Play.Text("ButtonForeLightText"));
        // Cooling down: F does nothing for 300 frames.
        Play.Run("frames 298", "send Controller ConductF", "frames 1");
        // After 298 more frames the cooldown is not over, so F fires nothing and the light stays
        // at 0.01.
        Assert.Equal(0.01f, GameObject.Find("Playerforelight").GetComponent<Light>().intensity);
    }

    [Fact]
    public void HeatBurnsEnemiesAndPlayerForNinetyFrames()
    {
        Play.Start();
        Player.lv = 6;
        Player.damagemultiplier = 0.5f;
        Play.Run("send Controller ConductX");
        for (int frame = 0; frame < 95; frame++) {
            Play.Ahead("GiantCubeMan", 0, 60);
            Play.Run("frames 1");
        }
        // Ninety frames of 4 damage, halved by the 0.5 multiplier, leave 300 − 180 = 120; the five
        // extra frames show the burn ends after 90.
        Assert.Equal(300 - 90 * 4 * 0.5f, Play.Hp("GiantCubeMan"));
        // The player takes 2 a frame for 90 frames, not scaled by its damage multiplier, and
        // recovers 0.06 in 94 of the 95 frames: 1000 − 180 + 5.64 = 825.64.
        Assert.Equal(1000 - 90 * 2 + 94 * 0.06f, Player.hp, 0.01f);
    }

    [Fact]
    public void EnemiesRoamHitAndTheBossSpawns()
    {
        Play.Start();
        // Start gives each kind of enemy its own speed: 30, 40, 20 and 6.
        Assert.Equal(30, Vector3.Magnitude(GameObject.Find("CubeMan1").GetComponent<Rigidbody>().velocity), 0.001f);
        Assert.Equal(40, Vector3.Magnitude(GameObject.Find("FastCubeMan").GetComponent<Rigidbody>().velocity), 0.001f);
        Assert.Equal(20, Vector3.Magnitude(GameObject.Find("GiantCubeMan").GetComponent<Rigidbody>().velocity), 0.001f);
        Assert.Equal(6, Vector3.Magnitude(GameObject.Find("BossCubeMan").GetComponent<Rigidbody>().velocity), 0.001f);
        Play.Ahead("CubeMan1", 25);
        Play.Run("frames 1");
        Assert.Equal(999, Player.hp);
        for (int frame = 3; frame <= 30; frame++) {
            Play.Ahead("BossCubeMan", 100);
            Play.Run("frames 1");
        }
        Play.Run("frames 1");
        // By frame 30 the boss has sent out a copy named for that time, with 70 hp and the fast
        // enemy's speed of 40.
        Assert.Equal(70, Play.Hp("FastCubeOfBossAtTime30"));
        Assert.Equal(40, Vector3.Magnitude(GameObject.Find("FastCubeOfBossAtTime30").GetComponent<Rigidbody>().velocity), 0.001f);
    }

    [Fact]
    public void KillsPayExpAndGoldAndTheBossTakesBoxEnd()
    {
        Play.Start();
        Player.damagemultiplier = 20;
        for (int frame = 2; frame <= 14; frame++) {
            Play.Ahead("CubeMan1", 20);
            Play.Run("frames 1");
        }
        // At 20 times damage, CubeMan1 dies within 13 frames and pays 20 exp and 3 gold, while
        // BoxEnd stays.
        Assert.Null(GameObject.Find("CubeMan1"));
        Assert.Equal(20, Player.exp);
        Assert.Equal("GOLD:3", Play.Text("TextGold"));
        Assert.NotNull(GameObject.Find("BoxEnd"));
        Player.damagemultiplier = 2000;
        for (int frame = 15; frame <= 27; frame++) {
            Play.Ahead("BossCubeMan", 20);
            Play.Run("frames 1");
        }
        // The boss pays 2500 exp and 300 gold on top, giving 20 + 2500 = 2520 and 3 + 300 = 303,
        // and BoxEnd leaves with it.
        Assert.Null(GameObject.Find("BossCubeMan"));
        Assert.Null(GameObject.Find("BoxEnd"));
        Assert.Equal(2520, Player.exp);
        Assert.Equal("GOLD:303", Play.Text("TextGold"));
    }

    [Fact]
    public void LevelUpRaisesAttributesAndRecovery()
    {
        Play.Start();
        Player.hp = 500;
        Play.Run("frames 1");
        // At multiplier 1 the player recovers 0.06 hp a frame.
        Assert.Equal(500.06f, Player.hp, 0.0001f);
        Player.exp = 110;
        Play.Run("frames 1");
        Assert.Equal("Lv.2", Play.Text("TextLv"));
        Assert.Equal(1200, Player.hpmax);
        // 110 exp passes the first level's 100, leaving 10. Max hp rises by a fifth to 1200, and
        // hp gains 240 on top of that frame's 0.06.
        Assert.Equal(500.06f + 240 + 0.06f, Player.hp, 0.001f);
        Assert.Equal(140, Player.expmax);
        Assert.Equal(10, Player.exp);
        Assert.Equal(1, Player.skillpoint);
        float hp = Player.hp;
        Play.Run("frames 1");
        // Recovery now also grows by a fifth: 0.06 × 1.2 = 0.072 a frame.
        Assert.Equal(0.06f * 1.2f, Player.hp - hp, 0.0001f);
        Player.hp = 1199.99f;
        Play.Run("frames 1");
        // 1199.99 + 0.072 would pass 1200, so hp is held at the maximum.
        Assert.Equal(1200, Player.hp);
    }

    [Fact]
    public void SkillButtonsSpendPointsAndExplain()
    {
        Play.Start();
        Player.skillpoint = 3;
        Play.Run("send ButtonAttack MouseClick", "send ButtonForelight MouseClick", "frames 12");
        Assert.Equal(2, Skills.BallThrow.skilllv);
        Assert.Equal(2, Skills.LightBurst.skilllv);
        Assert.Equal("普通攻击lv.2\n（C）点击升级该技能", Play.Text("ButtonAttackText"));
        // Three points buy the attack level, the forelight level and one heat level; the second
        // heat click has no point to spend.
        Play.Run("send ButtonHeat MouseClick", "send ButtonHeat MouseClick", "frames 1");
        Assert.Equal(2, Skills.Heat.skilllv);
        Assert.Equal(0, Player.skillpoint);
        Assert.Equal("普通攻击lv.2\n（C）", Play.Text("ButtonAttackText"));
        Assert.EndsWith("现等级的技能伤害为6点", Play.Text("ButtonHeatTextExplain"));
        foreach ((string button, string explain) in new[] { ("ButtonAttack", "ButtonAttackExplain"), ("ButtonForelight", "ButtonForeLightTextExplain"), ("ButtonHeat", "ButtonHeatTextExplain") }) {
            Play.Run($"send {button} MouseEnter");
            // Pointing at each button shows its explanation at scale 1, and leaving hides it again
            // at scale 0.
            Assert.Equal(new Vector3(1, 1, 1), Play.At(explain).localScale);
            Play.Run($"send {button} MouseExit");
            Assert.Equal(Vector3.zero, Play.At(explain).localScale);
        }
    }

    [Fact]
    public void ShopSellsWhatGoldPaysForAndCloses()
    {
        string[] items = { "ButtonShopDamage", "ButtonShopHealth", "ButtonShopHPRecover", "ButtonShopSpeed", "ButtonShopCamera", "ButtonShopQuit" };
        Play.Start();
        Player.gold = 35;
        Play.Run("send ButtonShop MouseClick", "send ButtonShopDamage MouseClick");
        Assert.All(items, item => Assert.Equal(new Vector3(1, 1, 1), Play.At(item).localScale));
        // 35 gold is too little for the damage pickup, so nothing spawns and the menu stays open.
        Assert.Null(GameObject.Find("BallDamage(Clone)"));
        Play.Run("send ButtonShopHealth MouseClick");
        Assert.All(items, item => Assert.Equal(Vector3.zero, Play.At(item).localScale));
        // Health costs 20 (35 − 15). Its pickup appears 2 above the player's centre, exactly the
        // two half-heights 1 + 1, where the engine already counts the boxes as touching.
        Assert.Equal(PlayerAt + new Vector3(0, 2, 0), Play.At("BallHealth(Clone)").position);
        Assert.Equal("GOLD:15", Play.Text("TextGold"));
        Play.Run("send ButtonShop MouseClick", "send ButtonShopQuit MouseClick");
        Assert.All(items, item => Assert.Equal(Vector3.zero, Play.At(item).localScale));
    }

    [Fact]
    public void PickupsRaiseTheirAttribute()
    {
        Play.Start();
        // This is the gold for exactly one of each pickup, so the last purchase leaves 0.
        Player.gold = 40 + 40 + 15 + 20;
        Buy("ButtonShopDamage");
        Assert.Equal(1.1f, Player.damagemultiplier, 0.0001f);
        Assert.Null(GameObject.Find("BallDamage(Clone)"));
        Buy("ButtonShopSpeed");
        Assert.Equal(1.2f, Player.speedmultiplier, 0.0001f);
        Buy("ButtonShopHPRecover");
        Assert.Equal(1.2f, Player.hprecovermultiplier, 0.0001f);
        Player.hp = 100;
        Buy("ButtonShopHealth");
        // The health pickup adds 400 here, plus that frame's recovery at the new rate, 0.06 × 1.2.
        Assert.Equal(100 + 300 + 100 + 0.06f * 1.2f, Player.hp, 0.001f);
        Assert.Equal(0, Player.gold);
        // Two balls of a kind bought at once share a name; each touch takes its own ball, once.
        Player.gold = 2 * (40 + 40 + 15 + 20);
        Player.hp = 100;
        foreach (string item in new[] { "ButtonShopDamage", "ButtonShopSpeed", "ButtonShopHPRecover", "ButtonShopHealth" }) {
            Play.Run("send ButtonShop MouseClick", $"send {item} MouseClick", "send ButtonShop MouseClick", $"send {item} MouseClick");
        }
        Play.Run("frames 2");
        // Two of each bought before any frame are all taken: damage is 1.1 + 2 × 0.1, speed and
        // recovery are 1.2 + 2 × 0.2, and hp is 100 + 2 × 400.
        Assert.Equal(1.3f, Player.damagemultiplier, 0.0001f);
        Assert.Equal(1.6f, Player.speedmultiplier, 0.0001f);
        Assert.Equal(1.6f, Player.hprecovermultiplier, 0.0001f);
        Assert.Equal(100 + 2 * 400, Player.hp, 1f);
        Assert.Null(GameObject.Find("BallHealth(Clone)"));
    }

    // Each purchase closes the menu; the pickup it spawns by the player is touched in the next frame.
    static void Buy(string item)
    {
        Play.Run("send ButtonShop MouseClick", $"send {item} MouseClick");
        Assert.Equal(Vector3.zero, Play.At(item).localScale);
        Play.Run("frames 1");
    }

    [Fact]
    public void FloatCameraStepsAndGoldCheck()
    {
        Play.Start();
        Player.gold = 89;
        Play.Run("send ButtonShopCamera MouseClick", "frames 1");
        // The first camera step costs 30. It leaves 59 of 89, one short of the 60 the button now
        // asks, so the next click changes nothing.
        Assert.Equal(new Rect(0, 0.6f, 0.25f, 0.32f), GameObject.Find("FloatCamera").GetComponent<Camera>().rect);
        Assert.Equal("升级你的悬浮摄像机——$60", Play.Text("TextButtonShopCamera"));
        Play.Run("send ButtonShopCamera MouseClick");
        Assert.Equal(59, Player.gold);
        Player.gold = 80;
        Play.Run("send ButtonShopCamera MouseClick");
        Assert.Equal(120, GameObject.Find("FloatCamera").GetComponent<Camera>().fieldOfView);
        Play.Run("send ButtonShopCamera MouseClick", "key D", "frames 2");
        // With 80 gold, the two remaining steps are paid to the last coin.
        Assert.Equal(0, Player.gold);
        Assert.Equal("<空>", Play.Text("TextButtonShopCamera"));
        Assert.Equal(new Rect(0.75f, 0.6f, 0.25f, 0.32f), GameObject.Find("FloatCameraExtended").GetComponent<Camera>().rect);
        // The extended camera follows the player's x and z at height 60.
        Assert.Equal(new Vector3(Player.myposition.x, 60, Player.myposition.z), Play.At("FloatCameraExtended").position);
    }

    [Fact]
    public void DifficultyChoiceAndRestart()
    {
        Play.Start();
        string[] options = { "ButtonDifficultyEasy", "ButtonDifficultyNormal", "ButtonDifficultyHard" };
        Play.Run("send ButtonDifficulty OnClick");
        Assert.All(options, option => Assert.Equal(new Vector3(1, 1, 1), Play.At(option).localScale));
        Play.Run("send ButtonDifficulty OnClick");
        Assert.All(options, option => Assert.Equal(Vector3.zero, Play.At(option).localScale));
        foreach ((string option, string text) in new[] { ("ButtonDifficultyNormal", "普通"), ("ButtonDifficultyEasy", "简单"), ("ButtonDifficultyHard", "困难") }) {
            Play.Run("send ButtonDifficulty OnClick");
            Assert.All(options, shown => Assert.Equal(new Vector3(1, 1, 1), Play.At(shown).localScale));
            Play.Run($"send {option} OnClick");
            Assert.Equal("选择难度：" + text, Play.Text("ButtonDifficultyText"));
            Assert.All(options, hidden => Assert.Equal(Vector3.zero, Play.At(hidden).localScale));
        }
        Play.Run("key W", "frames 30", "send ButtonRestart OnClick");
        // Restart puts the player back where the scene placed it, and the last choice, hard,
        // leaves max hp at 800.
        Assert.Equal(new Vector3(0, 1, 25), PlayerAt);
        Assert.Equal(800, Player.hpmax);
        Assert.Equal(Vector3.zero, Play.At("ButtonDifficulty").localScale);
    }

    [Fact]
    public void HpBarShrinksFromTheLeftAndHelpShows()
    {
        Play.Start();
        Player.hp = 500;
        Play.Run("frames 1");
        Assert.Equal(0.5f, Play.At("Barhp").localScale.x, 0.001f);
        // At half hp the 600-pixel bar is half as wide. Its centre moves left by a quarter of 600,
        // to 810, so its left edge stays at 660.
        Assert.Equal(960 - 0.5f * 0.5f * 600, Play.At("Barhp").position.x, 0.1f);
        Assert.Equal("   HP:500/1000", Play.Text("TextHp"));
        Play.Run("send ButtonHelp MouseEnter");
        Assert.Equal(new Vector3(1, 1, 1), Play.At("ButtonHelpExplain").localScale);
        Play.Run("send ButtonHelp MouseExit");
        Assert.Equal(Vector3.zero, Play.At("ButtonHelpExplain").localScale);
    }

    [Fact]
    public void DeathQuitsAndTheProgramEnds()
    {
        Play.Start();
        // Six heat bursts burn the player's 1000 hp; the test sets the level that heat needs.
        Player.lv = 6;
        string input = "";
        // Six heat bursts of 90 frames take 6 × 180 = 1080 hp, more than 1000 plus at most 540 ×
        // 0.06 = 32.4 of recovery.
        for (int burst = 0; burst < 6; burst++) {
            input += "send Controller ConductX\nframes 90\n";
        }
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetIn(new StringReader(input + "frames 1\n"));
        Console.SetOut(output);
        Program.Main(new string[0]);
        Console.SetOut(console);
        Assert.True(Player.hp <= 1);
        Assert.EndsWith("The game called Application.Quit: the program ends.\n", output.ToString());
        // The input plans 541 frames; no status for frame 541 shows the program stopped at the
        // quit before running them all.
        Assert.DoesNotContain("frame 541 ", output.ToString());
    }
}
