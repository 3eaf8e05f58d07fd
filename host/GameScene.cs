/*
 * Builds the play scene in code. Load empties the engine, then makes each named object in a fixed
 * order, with a position, a uniform size and its components. The engine keeps objects in that
 * order, and GameObject.Find returns the first match, so a script that looks an object up by name
 * gets the one made here. Scale is also each body's collision box, and objects made at scale 0
 * start hidden until a script sets their scale. No Start runs during Load; behaviours start on the
 * first Engine.Step.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene that the Unity editor would load, made in code: every object the scripts find by name,
/// with the components they get from it. No art: each object is a placeholder box.
/// </summary>
public static class GameScene
{
    public static void Load()
    {
        // Clearing first stops a second Load from leaving the old objects ahead in the list, where
        // Find would return them. It also empties pending removals and contacts and sets the frame
        // count back to 0.
        Engine.Clear();
        // The player sits half its scale above the ground, so the 2-unit box rests with its bottom
        // on y = 0, the height the engine's physics holds it at. Its box touches Ground's, whose
        // reach along y is (2 + 2000) / 2 = 1001, exactly the gap 1 − (−1000).
        Make("Player", 0, 1, 25, 2, typeof(Player), typeof(Rigidbody), typeof(Collider));
        // Its top face is the ground plane y = 0.
        Make("Ground", 0, -1000, 0, 2000, typeof(Collider));
        Make("Controller", 0, 0, 0, 1, typeof(Controller));
        Make("Skills", 0, 0, 0, 1, typeof(Skills));
        Make("Main Camera", 0, 3, 19, 1, typeof(Camera), typeof(MainCamera));
        // A rect with zero width and height shows nothing; buying the camera in the shop later
        // gives this camera a visible rect.
        Make("FloatCamera", 0, 60, 0, 1, typeof(Camera)).GetComponent<Camera>().rect = new Rect(0, 0, 0, 0);
        Make("FloatCameraExtended", 0, 60, 0, 1, typeof(Camera), typeof(FloatCameraExtended)).GetComponent<Camera>().rect = new Rect(0, 0, 0, 0);
        Make("Playerforelight", 0, 1, 26, 1, typeof(Light), typeof(Playerforelight));

        // Enemies start far enough from the player that none reaches it in the first seconds.
        Make("CubeMan1", -200, 1.5f, 250, 3, typeof(CubeMan), typeof(Rigidbody), typeof(Collider));
        Make("CubeMan2", 200, 1.5f, 250, 3, typeof(CubeMan), typeof(Rigidbody), typeof(Collider));
        Make("CubeMan3", 0, 1.5f, -250, 3, typeof(CubeMan), typeof(Rigidbody), typeof(Collider));
        Make("FastCubeMan", 300, 1, 0, 2, typeof(FastCubeMan), typeof(Rigidbody), typeof(Collider));
        Make("GiantCubeMan", -300, 4, 0, 8, typeof(GiantCubeMan), typeof(Rigidbody), typeof(Collider));
        Make("BossCubeMan", 0, 6, 400, 12, typeof(BossCubeMan), typeof(Rigidbody), typeof(Collider));
        // BoxEnd is a named box with no components, so without a Collider it takes part in no
        // contact.
        Make("BoxEnd", 0, 5, 450, 10);
        Make("FastCubeOfBoss", 900, 1, -900, 2, typeof(FastCubeMan), typeof(Rigidbody), typeof(Collider));

        // The pickups that the shop copies float out of reach of every moving body.
        Make("BallDamage", -20, 200, 0, 2, typeof(BallDamage), typeof(SphereCollider));
        Make("BallHealth", -10, 200, 0, 2, typeof(BallHealth), typeof(SphereCollider));
        Make("BallHPRecover", 0, 200, 0, 2, typeof(BallHPRecover), typeof(SphereCollider));
        Make("BallSpeed", 10, 200, 0, 2, typeof(BallSpeed), typeof(SphereCollider));
        Make("BallCamera", 20, 200, 0, 2, typeof(BallCamera), typeof(SphereCollider));

        // HUD, laid out by the scripts' Start for the screen size.
        Make("Barhp", 0, 0, 0, 1, typeof(Barhp));
        Make("BarhpBackGround", 0, 0, 0, 1, typeof(BarhpBackGround));
        Make("TextHp", 0, 0, 0, 1, typeof(Text), typeof(TextHp));
        Make("TextLv", 0, 0, 0, 1, typeof(Text), typeof(TextLv)).GetComponent<Text>().text = "Lv.1";
        Make("TextGold", 0, 0, 0, 1, typeof(Text)).GetComponent<Text>().text = "GOLD:0";
        Make("LeftControl", 0, 0, 0, 1, typeof(LeftControl));
        Make("RightControl", 0, 0, 0, 1, typeof(RightControl));

        Make("ButtonAttack", 0, 0, 0, 1, typeof(ButtonAttack));
        Make("ButtonForelight", 0, 0, 0, 1, typeof(ButtonForelight));
        Make("ButtonHeat", 0, 0, 0, 1, typeof(ButtonHeat));
        Make("ButtonAttackText", 0, 0, 0, 1, typeof(Text));
        Make("ButtonForeLightText", 0, 0, 0, 1, typeof(Text));
        Make("ButtonHeatText", 0, 0, 0, 1, typeof(Text));
        // Scale 0 hides this explanation until pointing at its button sets it to 1.
        Make("ButtonAttackExplain", 0, 0, 0, 0, typeof(Text));
        Make("ButtonForeLightTextExplain", 0, 0, 0, 0, typeof(Text));
        Make("ButtonHeatTextExplain", 0, 0, 0, 0, typeof(Text));

        Make("ButtonShop", 0, 0, 0, 1, typeof(ButtonShop));
        // The shop items start at scale 0; opening the shop shows them.
        Make("ButtonShopDamage", 0, 0, 0, 0, typeof(DamageButtonSHop));
        Make("ButtonShopHealth", 0, 0, 0, 0, typeof(HealthButtonShop));
        Make("ButtonShopHPRecover", 0, 0, 0, 0, typeof(HPRecoverButtonShop));
        Make("ButtonShopSpeed", 0, 0, 0, 0, typeof(SpeedButtonShop));
        Make("ButtonShopCamera", 0, 0, 0, 0, typeof(CameraButtonShop));
        Make("TextButtonShopCamera", 0, 0, 0, 1, typeof(Text));
        Make("ButtonShopQuit", 0, 0, 0, 0, typeof(QuiButtonShop));

        Make("ButtonDifficulty", 0, 0, 0, 1, typeof(ButtonDifficulty));
        Make("ButtonDifficultyText", 0, 0, 0, 1, typeof(Text));
        Make("ButtonDifficultyEasy", 0, 0, 0, 0, typeof(EasyButtonDiffulty));
        Make("ButtonDifficultyNormal", 0, 0, 0, 0, typeof(NormalButtonDiffulty));
        Make("ButtonDifficultyHard", 0, 0, 0, 0, typeof(HardButtonDiffulty));
        Make("ButtonRestart", 0, 0, 0, 1, typeof(ButtonRestart));
        Make("ButtonHelp", 0, 0, 0, 1, typeof(ButtonHelp));
        Make("ButtonHelpExplain", 0, 0, 0, 0);
    }

    static GameObject Make(string name, float x, float y, float z, float scale, params Type[] components)
    {
        // The constructor adds the object to Engine.objects, so it is in the scene at once.
        GameObject gameObject = new GameObject(name);
        gameObject.transform.position = new Vector3(x, y, z);
        gameObject.transform.localScale = new Vector3(scale, scale, scale);
        // Components are added in the listed order, and GetComponent returns the first of a type.
        // A SphereCollider therefore also answers for Collider and makes a pickup solid. Each type
        // must derive from Component and have a parameterless constructor, since AddComponent
        // creates it with Activator and casts it.
        foreach (Type component in components) {
            gameObject.AddComponent(component);
        }
        return gameObject;
    }
}
