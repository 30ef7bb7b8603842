// Example host doing the engine's part: builds the scene in code and plays it from typed input.
using System;
using System.Linq;
using UnityEngine;

Program.Build();
// Reads until end of input. Each line gives keys, mouse X and a frame count; for example, "WA 9
// 60" holds W and A with mouse X 9 for 60 frames.
for (string line; (line = Console.ReadLine()) != null;)
{
    // Defaults fill any word that is left out, so an empty line runs one frame with no keys and
    // mouse X 0. A line with more than three words makes CopyTo throw.
    var words = new[] { "-", "0", "1" };
    line.Split(' ', StringSplitOptions.RemoveEmptyEntries).CopyTo(words, 0);
    // The '-' character is dropped, so "-" alone means no keys. Every other character must parse
    // as a KeyCode name.
    Input.held = words[0].Where(c => c != '-').Select(c => Enum.Parse<KeyCode>(c + "")).ToHashSet();
    Input.mouseX = float.Parse(words[1]);
    for (int frames = int.Parse(words[2]); frames > 0; frames--) Scene.Frame();
    Console.WriteLine($"{Time.time:0.00}s " + string.Join(" ", Scene.objects.Where(o => o.name != "spawner").Select(o => $"{o.name} {o.transform.position}")));
}

public partial class Program
{
    public static GameObject Build()
    {
        // Clearing first resets the frame count, deltaTime and cursor lock, so each Build starts a
        // fresh scene at time 0.
        Scene.Clear();
        var player = new GameObject("player");
        player.transform.position = new Vector3(-2.23f, 18.57f, -10);
        player.AddComponent<Camera>();
        player.AddComponent<Collider>();
        var source = player.AddComponent<AudioSource>();
        player.AddComponent<CameraMovement>();
        // Made with inScene false, so this template itself gets no frame calls or collisions; only
        // copies made by Instantiate join the scene.
        var bullet = new GameObject("bullet", false);
        bullet.AddComponent<Collider>();
        bullet.AddComponent<BulletMovement>();
        var hit = bullet.AddComponent<DetectColision>();
        (hit.clip, hit.source) = (new AudioClip { name = "hit" }, source);
        var fire = player.AddComponent<FireBullet>();
        (fire.bulletPrefab, fire.clip, fire.source) = (bullet, new AudioClip { name = "shot" }, source);
        var dying = player.AddComponent<Dying>();
        (dying.clip, dying.source) = (new AudioClip { name = "death" }, source);
        var monster = new GameObject("monster", false);
        monster.AddComponent<Collider>();
        monster.AddComponent<Rigidbody>();
        monster.AddComponent<TowardsPlayer>();
        new GameObject("spawner").AddComponent<RandomSpawn>().Monster = monster;
        return player;
    }
}
