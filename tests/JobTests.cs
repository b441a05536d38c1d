using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Time and DangerZoneManager.instance are shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of src/, its scripts joined as a scene joins them, the engine stand-in as the engine.
/// </summary>
public class JobTests
{
    /// <summary>
    /// A collider tagged "Player".
    /// </summary>
    static Collider Player()
    {
        return new GameObject("Player") { tag = "Player" }.AddComponent<Collider>();
    }

    /// <summary>
    /// A component on a new object of its own.
    /// </summary>
    static T New<T>() where T : Component, new()
    {
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    static Transform Target(float x)
    {
        Transform target = new GameObject("Target").transform;
        target.position = new Vector3(x, 0, 0);
        return target;
    }

    [Fact]
    public void SpatialTriggerReportsOnlyTaggedEntries()
    {
        GameObject zone = New<SpatialTrigger>().gameObject;
        TextWriter console = System.Console.Out;
        StringWriter output = new StringWriter();
        System.Console.SetOut(output);
        zone.SendMessage("OnTriggerEnter", New<Collider>());
        zone.SendMessage("OnTriggerEnter", Player());
        System.Console.SetOut(console);
        Assert.Equal("Player has entered this spatial trigger! Let's do something!" + System.Environment.NewLine,
            output.ToString());
    }

    [Fact]
    public void DangerZoneTriggerShowsWarningWhileInside()
    {
        DangerZoneManager manager = New<DangerZoneManager>();
        manager.warningText = New<TextMesh>();
        manager.gameObject.SendMessage("Start");
        Assert.False(manager.warningText.gameObject.activeSelf);
        GameObject zone = New<DangerZoneTrigger>().gameObject;
        Collider player = Player();
        zone.SendMessage("OnTriggerEnter", player);
        Assert.True(manager.warningText.gameObject.activeSelf);
        zone.SendMessage("OnTriggerExit", player);
        Assert.False(manager.warningText.gameObject.activeSelf);
    }

    [Fact]
    public void MoveTriggerMovesEachMoveToItsTarget()
    {
        MoveToPosition move = New<MoveToPosition>();
        move.moveTarget = Target(7);
        MoveTrigger trigger = New<MoveTrigger>();
        trigger.moves = new[] { move };
        trigger.gameObject.SendMessage("OnTriggerEnter", Player());
        Assert.Equal(7, move.transform.position.x);
    }

    [Fact]
    public void HealthRespawnsAtCheckpointOrIsDestroyedWithoutOne()
    {
        Collider player = Player();
        Health health = player.gameObject.AddComponent<Health>();
        health.maxHealth = 100;
        RespawnCheckpointTrigger checkpoint = New<RespawnCheckpointTrigger>();
        checkpoint.transform.position = new Vector3(40, 0, 0);
        checkpoint.gameObject.SendMessage("OnTriggerEnter", player);
        player.gameObject.SendMessage("Update");
        Assert.Equal(40, player.transform.position.x);
        Assert.Equal(100, health.health);

        Health lost = New<Health>();
        lost.gameObject.SendMessage("Update");
        Assert.True(lost == null);
    }

    [Fact]
    public void FullHealthTriggerDisablesItselfOnceHealthIsFull()
    {
        Health health = New<Health>();
        health.health = 50;
        health.maxHealth = 100;
        FullHealthTrigger trigger = health.gameObject.AddComponent<FullHealthTrigger>();
        trigger.health = health;
        trigger.gameObject.SendMessage("Update");
        Assert.True(trigger.enabled);
        health.health = 100;
        trigger.gameObject.SendMessage("Update");
        Assert.False(trigger.enabled);
    }

    [Fact]
    public void FullHealthMoveTriggerMovesAtFullHealth()
    {
        Health health = New<Health>();
        health.health = health.maxHealth = 100;
        MoveToPosition move = health.gameObject.AddComponent<MoveToPosition>();
        move.moveTarget = Target(5);
        FullHealthMoveTrigger trigger = health.gameObject.AddComponent<FullHealthMoveTrigger>();
        trigger.health = health;
        trigger.moves = new[] { move };
        trigger.gameObject.SendMessage("Update");
        Assert.Equal(5, health.transform.position.x);
    }

    [Fact]
    public void ObjectDestroyTriggerDisablesOnceAllAreDestroyed()
    {
        GameObject first = new GameObject("First"), second = new GameObject("Second");
        ObjectDestroyTrigger trigger = New<ObjectDestroyTrigger>();
        trigger.objects = new[] { first, second };
        Object.Destroy(first);
        trigger.gameObject.SendMessage("Update");
        Assert.True(trigger.enabled);
        Object.Destroy(second);
        trigger.gameObject.SendMessage("Update");
        Assert.False(trigger.enabled);
    }

    [Fact]
    public void DestroyTimerDestroysOnceTimeHasPassed()
    {
        DestroyTimer timer = New<DestroyTimer>();
        timer.destroyTime = 1;
        timer.gameObject.SendMessage("Start");
        Time.deltaTime = 0.6f;
        timer.gameObject.SendMessage("Update");
        Assert.True(timer != null);
        timer.gameObject.SendMessage("Update");
        Assert.True(timer == null);
    }

    [Fact]
    public void LoseShowsTextAndStopsTimeWhenPlayerIsDestroyed()
    {
        Lose lose = Player().gameObject.AddComponent<Lose>();
        lose.loseText = New<TextMesh>();
        lose.gameObject.SendMessage("Start");
        Assert.False(lose.loseText.gameObject.activeSelf);
        Time.timeScale = 1;
        Object.Destroy(lose.gameObject);
        Assert.True(lose.loseText.gameObject.activeSelf);
        Assert.Equal(0, Time.timeScale);

        Time.timeScale = 1;
        GameObject untexted = New<Lose>().gameObject;
        untexted.SendMessage("Start");
        Object.Destroy(untexted);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void WinShowsTextAndStopsTimeForThePlayerShipOnly()
    {
        Win win = New<Win>();
        win.winText = New<TextMesh>();
        win.gameObject.SendMessage("Start");
        Time.timeScale = 1;
        win.gameObject.SendMessage("OnTriggerEnter", Player());
        Assert.False(win.winText.gameObject.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Collider ship = Player();
        ship.gameObject.AddComponent<PlayerShip>();
        win.gameObject.SendMessage("OnTriggerEnter", ship);
        Assert.True(win.winText.gameObject.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void UIHealthShowsHealthAsAFraction()
    {
        UIHealth bar = New<UIHealth>();
        bar.slider = New<Slider>();
        bar.health = New<Health>();
        bar.health.health = 25;
        bar.health.maxHealth = 100;
        bar.gameObject.SendMessage("Update");
        Assert.Equal(0.25f, bar.slider.value);
    }
}
