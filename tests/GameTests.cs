/*
 * Drives the scene from Program.Build frame by frame and checks positions, spawned or removed
 * objects and console output. xUnit makes a fresh GameTests for each test, so the field
 * initializers rebuild the scene and the constructor sends Console output into log, where
 * PlayOneShot and Debug.Log write. Play holds one set of keys and one mouse X for a run of frames.
 * Scene.Frame copies the held keys into Input.last after each frame, so a key held across frames
 * and across Play calls counts as pressed only on its first frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static UnityEngine.Object;

public class GameTests
{
    readonly System.IO.StringWriter log = new();
    readonly Transform player = Program.Build().transform;
    readonly Vector3 start = new(-2.23f, 18.57f, -10);

    public GameTests() => System.Console.SetOut(log);

    static void Play(int frames, float mouseX = 0, params KeyCode[] keys)
    {
        (Input.held, Input.mouseX) = (keys.ToHashSet(), mouseX);
        for (; frames > 0; frames--) Scene.Frame();
    }

    static GameObject[] All(string name) => Scene.objects.Where(o => o.name == name).ToArray();

    static GameObject Monster(Vector3 at) => Instantiate(FindObjectOfType<RandomSpawn>().Monster, at, Quaternion.identity);

    [Fact]
    public void WalksAlongYawAndStopsAtBounds()
    {
        Play(1, 9);
        Play(60, 0, KeyCode.W);
        // Compared as strings, so both sides are rounded to one decimal by Vector3.ToString.
        Assert.Equal($"{start + Vector3.right * 10}", $"{player.position}");
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        player.position = new Vector3(1139, 0, 369);
        Play(9, 0, KeyCode.W, KeyCode.A);
        Assert.Equal(new Vector3(1140, 0, 370), player.position);
    }

    [Fact]
    public void HeldQFiresOneBulletFromThePlayer()
    {
        Play(1, 9);
        Play(1, 0, KeyCode.Q);
        Assert.Equal(player.rotation, Assert.Single(All("bullet")).transform.rotation);
        Play(5, 0, KeyCode.Q);
        Assert.Equal("shot\n", $"{log}");
    }

    [Fact]
    public void BulletFliesForwardUntilItsLifeEnds()
    {
        Play(1, 0, KeyCode.Q);
        var bullet = All("bullet")[0];
        Play(60);
        // One second is 60 frames at 1/60 s each. Later the bullet must still exist at frame 236
        // (about 3.93 s) and be gone by frame 246 (4.1 s).
        Assert.Equal($"{start + Vector3.forward * 100}", $"{bullet.transform.position}");
        Play(175);
        Assert.Contains(bullet, Scene.objects);
        Play(10);
        Assert.DoesNotContain(bullet, Scene.objects);
    }

    [Fact]
    public void BulletDestroysAMonster()
    {
        var monster = Monster(start + Vector3.forward * 60);
        Play(30, 0, KeyCode.Q);
        Assert.DoesNotContain(monster, Scene.objects);
        Assert.Equal("shot\nhit\n", $"{log}");
    }

    [Fact]
    public void MonstersSpawnAtACornerEveryThirtySeconds()
    {
        // Frame 300 is 5 s, the first spawn; frame 2100 is 35 s, the second.
        Play(299);
        Assert.Empty(All("monster"));
        Play(1);
        Assert.Contains(Assert.Single(All("monster")).transform.position, new Vector3[] { new(1109, 40, -998), new(-1143, 40, -1025), new(-1143, 40, 1180), new(999, 40, 1167) });
        Play(1799);
        Assert.Single(All("monster"));
        Play(1);
        Assert.Equal(2, All("monster").Length);
    }

    [Fact]
    public void MonsterFacesAndChasesThePlayer()
    {
        var monster = Monster(start + Vector3.right * 300);
        // Set after Build, so two frames span 1/15 s. Moving 2.8 units in that time means 42 units
        // per second.
        Time.deltaTime = 1 / 30f;
        Play(2);
        Assert.Equal($"{start + Vector3.right * 297.2f}", $"{monster.transform.position}");
        Assert.Equal(Quaternion.LookRotation(Vector3.left), monster.transform.rotation);
        Scene.Clear();
        new GameObject("monster").AddComponent<TowardsPlayer>();
        Assert.ThrowsAny<System.Exception>(() => Play(1));
        Assert.Equal("Camera not found in the scene!\n", $"{log}");
    }

    [Fact]
    public void MonsterReachingThePlayerKillsIt()
    {
        // Both colliders have radius 10 and the monster has a Rigidbody, so the pair starts to
        // overlap once they are less than 20 units apart.
        player.position = start + Vector3.right * 100;
        var monster = Monster(start + Vector3.right * 130);
        Play(30);
        Assert.DoesNotContain(monster, Scene.objects);
        Assert.Equal("death\nYou Died :(\n", $"{log}");
        Assert.Equal(start, player.position);
    }
}
