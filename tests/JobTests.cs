using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static, so every job's test stays in this one class and runs alone,
// each from an empty scene with time scale 1.
public class JobTests
{
    /// <summary>
    /// xUnit builds a new instance for every test case, so this Reset runs before each one.
    /// </summary>
    public JobTests() => Engine.Reset();

    /// <summary>
    /// Makes an object that starts inactive, so a test can later see a script show it.
    /// </summary>
    static GameObject Hidden(string name)
    {
        var o = new GameObject(name);
        o.SetActive(false);
        return o;
    }

    [Theory]
    [InlineData(typeof(Horse_Collider), "Fight1")]
    [InlineData(typeof(Horse_Collider_Two), "Fight2")]
    [InlineData(typeof(Horse_Collider_Three), "Fight3")]
    [InlineData(typeof(Horse_Collider_Five), "Fight5")]
    public void RideEndsInTheFightScene(Type script, string fight)
    {
        var horse = new GameObject("Horse").AddComponent<Rigidbody>();
        var fade = Hidden("FadingImage");
        var controls = new GameObject("Controls");
        var trigger = new GameObject("Trigger");
        // The script type comes from the theory data, so it is added by Type, and its public
        // fields Horse, FadingImage and Controls are set by reflection.
        var collider = trigger.AddComponent(script);
        script.GetField("Horse").SetValue(collider, horse.gameObject);
        script.GetField("FadingImage").SetValue(collider, fade);
        script.GetField("Controls").SetValue(collider, controls);
        // 0.1 s is five 0.02 s frames, enough for Start to run before any trigger.
        Engine.Play(0.1f);

        // A collider still tagged "Untagged" must change nothing, even three seconds on.
        trigger.SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<Collider>());
        Engine.Play(3);
        Assert.False(horse.isKinematic || fade.activeSelf || !controls.activeSelf);
        Assert.Equal("", Application.loadedLevelName);

        trigger.SendMessage("OnTriggerEnter", new GameObject("Rider") { tag = "Player" }.AddComponent<Collider>());
        Assert.True(horse.isKinematic && fade.activeSelf && !controls.activeSelf);
        // Playing 1.9 s and then 0.2 s brackets the two-second mark, so the level must load
        // between 1.9 s and 2.1 s after the trigger.
        Engine.Play(1.9f);
        Assert.Equal("", Application.loadedLevelName);
        Engine.Play(0.2f);
        Assert.Equal(fight, Application.loadedLevelName);
    }

    [Theory]
    [InlineData(typeof(enemy_Manageer), new[] { "EnemyOne", "EnemyTwo" }, "Drop3")]
    [InlineData(typeof(Enemy_Manager_Four), new[] { "EnemyOne", "EnemyTwo" }, "Drop4")]
    [InlineData(typeof(Enemy_Manager_Five), new[] { "EnemyOne", "EnemyTwo", "EnemyThree" }, "Drop3")]
    public void FightEndsOnceEveryThugIsBeaten(Type script, string[] thugs, string next)
    {
        var fade = Hidden("FadingImage");
        var manager = new GameObject("Manager");
        script.GetField("fadingImage").SetValue(manager.AddComponent(script), fade);
        Engine.Play(0.1f);

        // All thugs but the last are beaten first; ^1 is the final one.
        foreach (var thug in thugs[..^1]) manager.SendMessage(thug);
        Engine.Play(10);
        Assert.False(fade.activeSelf);
        Assert.Equal("", Application.loadedLevelName);

        manager.SendMessage(thugs[^1]);
        // The fade must show between 1.9 s and 2.1 s after the last thug, and the level must load
        // between 4.4 s and 4.6 s.
        Engine.Play(1.9f);
        Assert.False(fade.activeSelf);
        Engine.Play(0.2f);
        Assert.True(fade.activeSelf);
        Engine.Play(2.3f);
        Assert.Equal("", Application.loadedLevelName);
        Engine.Play(0.2f);
        Assert.Equal(next, Application.loadedLevelName);
    }

    [Fact]
    public void StartingFadeHidesAfterTwoSeconds()
    {
        var fade = new GameObject("StartingFade");
        new GameObject("Fader").AddComponent<FadeOff>().StartingFade = fade;
        Engine.Play(1.9f);
        Assert.True(fade.activeSelf);
        Engine.Play(0.2f);
        Assert.False(fade.activeSelf);
    }

    [Fact]
    public void HealthUnderFivePausesAndShowsTheLossScreen()
    {
        var checker = new GameObject("Checker").AddComponent<HealthChecker>();
        checker.playerHealth = new GameObject("Health").AddComponent<Slider>();
        checker.ulose = Hidden("YouLose");
        // Exactly 5 is not under 5, so nothing may pause yet.
        checker.playerHealth.value = 5;
        Engine.Play(0.1f);
        Assert.Equal(1, Time.timeScale);
        Assert.False(checker.ulose.activeSelf);

        checker.playerHealth.value = 4.9f;
        Engine.Play(0.1f);
        Assert.Equal(0, Time.timeScale);
        Assert.True(checker.ulose.activeSelf);
    }

    [Fact]
    public void ArrowFacesCheckpointThenDestinationAboutTheVerticalAxis()
    {
        var arrow = new GameObject("Arrow").AddComponent<Level1st_Arrow>().transform;
        Engine.Play(0.1f);
        // With no Checkpoint or Destination in the scene, forward keeps its default.
        Assert.Equal(new Vector3(0, 0, 1), arrow.forward);

        var checkpoint = new GameObject("Checkpoint");
        checkpoint.transform.position = new Vector3(3, 5, 4);
        new GameObject("Destination").transform.position = new Vector3(-2, 1, 0);
        Engine.Play(0.1f);
        // From the origin, (3, 5, 4) with its height dropped is (3, 0, 4), of length 5, giving
        // (0.6, 0, 0.8).
        Assert.Equal(new Vector3(0.6f, 0, 0.8f), arrow.forward);

        checkpoint.SetActive(false);
        Engine.Play(0.1f);
        // Find skips the inactive checkpoint, so the arrow turns to (-2, 1, 0); flattened this is
        // (-2, 0, 0), normalised to (-1, 0, 0).
        Assert.Equal(new Vector3(-1, 0, 0), arrow.forward);
    }
}
