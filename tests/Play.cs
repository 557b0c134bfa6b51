using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One launch of the game for a test: the game's static fields at their launch values (a new
/// process would give the same), a fresh PlayerPrefs file, a seeded Random, and the log kept.
/// Everything else goes through the host's scenes, frames, taps and the back key. savedPrefs holds
/// what an earlier session saved, as key=value words.
/// </summary>
public sealed class Play : IDisposable
{
    public readonly List<string> Log = new List<string>();
    static Dictionary<FieldInfo, object> launchValues;
    readonly string prefsFile;

    public Play(string scene, int seed = 1, string savedPrefs = "")
    {
        if (launchValues == null)
        {
            launchValues = new Dictionary<FieldInfo, object>();
            foreach (Type type in typeof(potato_script).Assembly.GetTypes())
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (!field.IsLiteral && !field.IsInitOnly)
                    {
                        launchValues[field] = field.GetValue(null);
                    }
                }
            }
        }
        foreach (KeyValuePair<FieldInfo, object> launch in launchValues)
        {
            launch.Key.SetValue(null, launch.Value);
        }
        prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
        File.WriteAllText(prefsFile, savedPrefs.Replace(' ', '\n'));
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
        UnityEngine.Random.InitState(seed);
        Engine.Print = Log.Add;
        Scenes.Register();
        Engine.LoadScene(scene);
        Engine.Frame();
    }

    public void Dispose()
    {
        Engine.Print = Console.WriteLine;
        File.Delete(prefsFile);
    }

    public void Wait(float seconds) { Engine.Run(seconds); }

    /// <summary>Runs frames until the condition holds; false if it never did in that time.</summary>
    public bool WaitUntil(Func<bool> condition, float seconds)
    {
        for (float waited = 0; waited < seconds; waited += Engine.FrameTime)
        {
            if (condition())
            {
                return true;
            }
            Engine.Frame();
        }
        return condition();
    }

    public void Tap(float x, float y)
    {
        Engine.Tap(x, y);
        Engine.Frame();
    }

    /// <summary>Taps the screen where a world point is drawn.</summary>
    public void TapAt(Vector3 world)
    {
        Tap((world.x / 5.625f + 0.5f) * Screen.width, (world.y / 10f + 0.5f) * Screen.height);
    }

    public void TapOn(string name) { TapAt(At(name)); }

    /// <summary>A tap in the middle of the screen, where no button is.</summary>
    public void TapMiddle() { Tap(540, 960); }

    public void Back()
    {
        Engine.Back();
        Engine.Frame();
    }

    public GameObject Get(string name) { return GameObject.Find(name); }
    public Vector3 At(string name) { return Get(name).transform.position; }
    public bool Shown(string name) { return Get(name).GetComponent<SpriteRenderer>().enabled; }
    public string Sprite(string name) { return Get(name).GetComponent<SpriteRenderer>().sprite.name; }
    public string State(string name) { return Get(name).GetComponent<Animator>().state; }
    public string Text(string name) { return Get(name).GetComponent<UnityEngine.UI.Text>().text; }
    public int Pref(string key) { return PlayerPrefs.GetInt(key); }
    public bool Logged(string part) { return Log.Any(line => line.Contains(part)); }

    /// <summary>Moves an object so that it touches another, as its motion in the game would.</summary>
    public void Touch(string name, string target)
    {
        Get(name).transform.position = new Vector3(At(target).x, At(target).y, At(name).z);
        Wait(0.05f);
    }

    /// <summary>Opens the skin window from the sack, taps the skin and closes the window again.</summary>
    public void PickSkin(string skin)
    {
        TapOn("potatoSack");
        Wait(0.3f);
        TapOn(skin);
        TapOn("potatoSack");
    }

    /// <summary>From the game scene's first frame: the first hint (if up) dismissed, then a run started.</summary>
    public void StartRun()
    {
        if (Shown("hintObject"))
        {
            TapOn("hintObject");
        }
        TapMiddle();
    }

    /// <summary>Plays round 1 as a player would, switching platform when fire comes along the potato's lane.</summary>
    public void Dodge(float seconds)
    {
        float cooldown = 0;
        for (float played = 0; played < seconds; played += Engine.FrameTime)
        {
            cooldown -= Engine.FrameTime;
            if (potato_script.gameStarted && potato_script.roundNumber == 1 && cooldown <= 0)
            {
                float lane = At("potato").y > 0.45f ? 1.2f : -0.3f;
                if (FireNear(lane) && !FireNear(lane > 0 ? -0.3f : 1.2f))
                {
                    Engine.Tap(540, 960);
                    cooldown = 0.15f;
                }
            }
            Engine.Frame();
        }
    }

    /// <summary>Plays round 6 as a player would, taking the shape of the nearest thrown one, until the condition holds; false if it never did in that time.</summary>
    public bool MatchShapesUntil(Func<bool> condition, float seconds)
    {
        bool tapped = false;
        return WaitUntil(() =>
        {
            Transform nearest = Get("circleFire").Children().Concat(Get("squareFire").Children())
                .Where(shape => !shape.GetComponent<Rigidbody2D>().isKinematic)
                .OrderBy(shape => (shape.position - At("potato")).magnitude).FirstOrDefault();
            tapped = !tapped && nearest != null && State("potato") != "potato_" + nearest.tag;
            if (tapped)
            {
                Engine.Tap(540, 960);
            }
            return condition();
        }, seconds);
    }

    bool FireNear(float laneY)
    {
        float x = At("potato").x;
        return Get("bullets").Children().Any(fire => Math.Abs(fire.position.y - laneY) < 0.3f
            && fire.position.x > x - 1.2f && fire.position.x < x + 2.6f);
    }
}

static class Family
{
    public static IEnumerable<Transform> Children(this GameObject parent)
    {
        for (int i = 0; i < parent.transform.childCount; i++)
        {
            yield return parent.transform.GetChild(i);
        }
    }
}
