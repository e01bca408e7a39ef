/*
 * Tests the runner scripts: oncoming cars and buildings moved by static speeds, the building
 * spawner, the scrolling road, and the boost effects. Each test sets speeds and PlayerControl
 * flags before the components run. Existence is checked through Unity's bool conversion, which is
 * false once an object is destroyed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunnerTests : GameTest
{
    [Fact]
    public void CarsMoveEachFrameAndGoPastZMinus10WhenEnemyDeadOrOnBoost()
    {
        // At -1 per frame a car is at z -10 after ten frames and is gone after the eleventh.
        CarComingScript.objectSpeed = -1;
        PlayerControl.enemydead = false;
        CarComingScript car = Make<CarComingScript>("Car"), boosted = Make<CarComingScript>("Boosted");
        Animator a = boosted.gameObject.AddComponent<Animator>();
        Engine.Frames(10);
        Assert.Equal(-10, car.transform.position.z);
        Assert.True(car);
        Engine.Frame();
        Assert.False(car);
        a.SetBool("onboostdead", true);
        // DeadOnBoost clears the animator's onboostdead flag and removes the car by the next
        // frame.
        boosted.DeadOnBoost();
        Assert.False(a.GetBool("onboostdead"));
        Engine.Frame();
        Assert.False(boosted);
        car = Make<CarComingScript>("Car");
        // With enemydead set, a new car is gone within two frames.
        PlayerControl.enemydead = true;
        Engine.Frames(2);
        Assert.False(car);
    }

    [Fact]
    public void LeftBuildingPastMinus50AsksTheSpawnerForOneMoreAndBuildingsGoPastTheirLimits()
    {
        // At -2.5 per frame Left passes -50 on frame 21, and the spawner's Next clone appears one
        // frame later at the spawner's z of 100.
        officeBuildingScript.objectSpeed = -2.5f;
        Engine.AddScene("Run", () =>
        {
            GameObject next = Engine.Prefab("Next");
            next.AddComponent<officeBuildingScript>().leftCheck = true;
            SpawnScript s = Make<SpawnScript>("Spawner");
            s.building = next;
            s.transform.position = new Vector3(0, 0, 100);
            Make<officeBuildingScript>("Left").leftCheck = true;
            Make<officeBuildingScript>("Right");
            Make<officeBuildingScript>("Back").building2Check = true;
        });
        Engine.LoadScene("Run");
        System.Func<int> spawned = () => Engine.Objects.Count(o => o.name == "Next(Clone)");
        Engine.Frames(21);
        Assert.Equal(0, spawned());
        Engine.Frame();
        Assert.Equal(100, GameObject.Find("Next(Clone)").transform.position.z);
        Assert.Equal(55, GameObject.Find("Back").transform.position.z);
        // Right is removed on frame 25 and Left only on frame 73, so the two kinds of building
        // have different limits.
        Engine.Frames(2);
        Assert.NotNull(GameObject.Find("Right"));
        Engine.Frame();
        Assert.Null(GameObject.Find("Right"));
        Engine.Frames(47);
        Assert.NotNull(GameObject.Find("Left"));
        Engine.Frame();
        Assert.Null(GameObject.Find("Left"));
        Assert.Equal(1, spawned());
        // The first clone also has leftCheck and starts at 100, so after about 60 frames it passes
        // -50 and a second clone exists by frame 85.
        Engine.Frames(12);
        Assert.Equal(2, spawned());
    }

    [Fact]
    public void RoadScrollsWithTimeAndRemovesCarsThatHitIt()
    {
        // Speed 5 over two seconds moves the texture's y offset to -10.
        footpath.speed = 5;
        footpath road = Make<footpath>("Road");
        Renderer r = road.gameObject.AddComponent<Renderer>();
        Engine.Run(2);
        Assert.Equal(-10, r.material.mainTextureOffset.y, 3);
        // Only objects tagged carcome or cargo are destroyed on hitting the road; the untagged one
        // survives.
        GameObject[] hits = new[] { "carcome", "cargo", "Untagged" }.Select(t => new GameObject(t) { tag = t }).ToArray();
        foreach (GameObject h in hits) road.SendMessage("OnCollisionEnter", new Collision(h));
        Engine.Frame();
        Assert.Equal(new[] { false, false, true }, hits.Select(h => (bool)h));
    }

    [Fact]
    public void FlameGoesWhenBoostEndsSparksAfterOneSecondPatchesOnContactAndPowerupFlagsClear()
    {
        PlayerControl.boostCheck = true;
        // oncesystem starts false so the end of the test can show it being set.
        PlayerControl.oncesystem = false;
        destroyFlame flame = Make<destroyFlame>("Flame");
        sparksdestroy sparks = Make<sparksdestroy>("Sparks");
        GameObject patch = new GameObject("Patch") { tag = "patch" }, rock = new GameObject("Rock");
        destro cleaner = Make<destro>("Cleaner");
        // The cleaner destroys the patch-tagged collider and leaves the untagged rock.
        cleaner.SendMessage("OnTriggerEnter", patch.AddComponent<BoxCollider>());
        cleaner.SendMessage("OnTriggerEnter", rock.AddComponent<BoxCollider>());
        Animator a = Make<Animator>("Powerup");
        powerupdead pu = a.gameObject.AddComponent<powerupdead>();
        a.SetBool("powerup", true);
        a.SetBool("highscore", true);
        // stop clears only powerup; stophighscore then clears highscore too.
        pu.stop();
        Assert.True(a.GetBool("highscore"));
        pu.stophighscore();
        Assert.False(a.GetBool("powerup") || a.GetBool("highscore"));
        // At 0.9 s flame and sparks still exist; with boost off and more than a second gone, both
        // are removed and oncesystem is true.
        Engine.Run(0.9f);
        Assert.True(flame && sparks && rock);
        Assert.False(patch);
        PlayerControl.boostCheck = false;
        Engine.Run(0.2f);
        Assert.False(flame || sparks);
        Assert.True(PlayerControl.oncesystem);
    }
}
