// Starts the scenes that the example builds and drives them with the example's commands.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    static Game()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Register();
    }

    // A new start in the scene, with Random seeded so that a run repeats.
    public static void Start(string scene = "Scene1", int seed = 1)
    {
        EngineHost.Reset(scene, seed);
        KongregateAPI.Submitted.Clear();
    }

    public static string Do(params string[] commands)
    {
        string output = "";
        foreach (var command in commands) output += Program.Execute(command);
        return output;
    }

    public static GameObject Find(string name) => GameObject.Find(name);

    // Every active object of that name.
    public static GameObject[] All(string name) => EngineHost.ActiveObjects().Where(g => g.name == name).ToArray();

    public static T Get<T>(string name) where T : class => GameObject.Find(name).GetComponent<T>();

    // Leaves the main soldier one hit from death and plays until the game-over object has started.
    public static GameObject LoseMainSoldier()
    {
        Get<PlayerIA_Life>("Player").life = 0.01f;
        for (int frame = 0; frame < 6000 && Find("GameOver") == null; frame++) EngineHost.Frame();
        EngineHost.Frame();
        return Find("GameOver");
    }

    // Places a copy of the enemy that a spawner of the waves brings, as its spawner would.
    public static GameObject Spawn(string enemy, float x, float y)
    {
        var prefab = Spawners(Find("Waves").transform).Select(s => s.GetType().GetField("enemy").GetValue(s) as GameObject)
            .First(e => e.name == enemy);
        return (GameObject)Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);
    }

    static IEnumerable<MonoBehaviour> Spawners(Transform t) => t.gameObject.GetComponents<MonoBehaviour>()
        .Where(c => c.GetType().GetField("enemy") != null)
        .Concat(Enumerable.Range(0, t.childCount).SelectMany(i => Spawners(t.GetChild(i))));

    // A copy of the prefab at the target, so that it touches it in the next frame.
    public static void Hit(GameObject target, GameObject projectile)
    {
        Object.Instantiate(projectile, target.transform.position, Quaternion.identity);
        EngineHost.Frame();
    }
}
