using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part for one small level: the player flies along x through its zones.
/// With the argument "lose", the player is hit down before the checkpoint and loses.
/// </summary>
public static class Program
{
    static readonly List<GameObject> level = new List<GameObject>();
    static readonly List<GameObject> zones = new List<GameObject>();

    static GameObject Make(string name, float x)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.position = new Vector3(x, 0, 0);
        level.Add(gameObject);
        return gameObject;
    }

    /// <summary>
    /// A trigger zone at x, with its Collider and the script T.
    /// </summary>
    static T Zone<T>(string name, float x) where T : Component, new()
    {
        GameObject zone = Make(name, x);
        zone.AddComponent<Collider>();
        zones.Add(zone);
        return zone.AddComponent<T>();
    }

    static TextMesh Text(string name)
    {
        return new GameObject(name).AddComponent<TextMesh>();
    }

    static string Shown(TextMesh text)
    {
        return text.gameObject.activeSelf ? "shown" : "hidden";
    }

    public static void Main(string[] args)
    {
        // Where the player is hit, and how hard: before the checkpoint with "lose", after it otherwise.
        float firstHit = args.Length == 1 && args[0] == "lose" ? 15 : 45;
        Dictionary<float, float> hits = new Dictionary<float, float> { { firstHit, 40 }, { firstHit + 10, 60 } };

        GameObject player = Make("Player", -20);
        player.tag = "Player";
        Collider playerCollider = player.AddComponent<Collider>();
        player.AddComponent<PlayerShip>();
        Health health = player.AddComponent<Health>();
        health.health = health.maxHealth = 100;
        Lose loseScript = player.AddComponent<Lose>();
        loseScript.loseText = Text("LoseText");
        loseScript.loseClip = new AudioClip { name = "LoseClip" };
        player.AddComponent<FullHealthTrigger>().health = health;
        MoveToPosition toStart = player.AddComponent<MoveToPosition>();
        toStart.moveTarget = new GameObject("Start").transform;
        FullHealthMoveTrigger fullHealthMove = player.AddComponent<FullHealthMoveTrigger>();
        fullHealthMove.health = health;
        fullHealthMove.moves = new[] { toStart };

        UIHealth healthBar = Make("HealthBar", 0).AddComponent<UIHealth>();
        healthBar.slider = healthBar.gameObject.AddComponent<Slider>();
        healthBar.health = health;

        DangerZoneManager dangerManager = Make("DangerZoneManager", 0).AddComponent<DangerZoneManager>();
        dangerManager.warningText = Text("WarningText");
        Zone<DangerZoneTrigger>("DangerZone", 10);

        MoveToPosition escort = Make("Escort", 0).AddComponent<MoveToPosition>();
        escort.moveTarget = new GameObject("EscortTarget").transform;
        escort.moveTarget.position = new Vector3(20, 5, 0);
        Zone<MoveTrigger>("MoveZone", 20).moves = new[] { escort };

        Zone<SpatialTrigger>("Sign", 30);
        Zone<RespawnCheckpointTrigger>("Checkpoint", 40);

        GameObject enemy = Make("Enemy", 70);
        enemy.AddComponent<DestroyTimer>().destroyTime = 2;
        Make("EnemyWatch", 0).AddComponent<ObjectDestroyTrigger>().objects = new[] { enemy };

        Win win = Zone<Win>("Finish", 60);
        win.winText = Text("WinText");
        win.winClip = new AudioClip { name = "WinClip" };

        void Report(string step)
        {
            Console.WriteLine(step + ": Player " + (player != null ? "at " + player.transform.position + ", health " + health.health : "destroyed")
                + "; Escort at " + escort.transform.position + "; Enemy " + (enemy != null ? "alive" : "destroyed")
                + "; slider " + healthBar.slider.value + "; warning text " + Shown(dangerManager.warningText)
                + ", win text " + Shown(win.winText) + ", lose text " + Shown(loseScript.loseText)
                + "; timeScale " + Time.timeScale);
        }

        Report("Level built");
        foreach (GameObject gameObject in level)
        {
            gameObject.SendMessage("Start");
        }
        Report("Start sent");

        HashSet<GameObject> inside = new HashSet<GameObject>();
        for (int frame = 1; frame <= 30 && Time.timeScale > 0; ++frame)
        {
            // Frames of half a second; the player flies 10 a second.
            Time.deltaTime = 0.5f * Time.timeScale;
            if (player != null)
            {
                Vector3 position = player.transform.position;
                player.transform.position = new Vector3(position.x + 10 * Time.deltaTime, 0, 0);
                float x = player.transform.position.x;
                // The engine's physics: the player overlaps a zone within 2.5 of its centre.
                foreach (GameObject zone in zones)
                {
                    bool overlaps = Math.Abs(x - zone.transform.position.x) < 2.5f;
                    if (overlaps && inside.Add(zone))
                    {
                        Console.WriteLine("  Player enters " + zone.name);
                        zone.SendMessage("OnTriggerEnter", playerCollider);
                    }
                    else if (!overlaps && inside.Remove(zone))
                    {
                        Console.WriteLine("  Player leaves " + zone.name);
                        zone.SendMessage("OnTriggerExit", playerCollider);
                    }
                }
                if (hits.Remove(x, out float damage))
                {
                    health.health -= damage;
                    Console.WriteLine("  Player is hit for " + damage + " at " + x + ", health " + health.health);
                }
            }
            foreach (GameObject gameObject in level)
            {
                if (gameObject != null)
                {
                    gameObject.SendMessage("Update");
                }
            }
            Report("Frame " + frame);
        }
    }
}
