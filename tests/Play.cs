using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the example does, with nothing saved, and types commands as a user would.
static class Play
{
    public static readonly string[] KillAllSoldiers = { "aim Soldier1", "click onShoot", "aim Soldier2", "click onShoot", "aim Soldier3", "click onShoot" };

    public static GUIManager Gui => GUIManager.Instance;

    public static void Start(params string[] commands)
    {
        Scenes.Register();
        PlayerPrefs.DeleteAll();
        Engine.Load(1);
        Type(commands);
    }

    // From the menu into mission 1 (scene 3).
    public static void Mission(params string[] commands)
    {
        Start("wait 4.1", "click OnPlayBtn", "wait 0.1");
        Type(commands);
    }

    public static void Type(params string[] commands)
    {
        foreach (string command in commands)
        {
            Host.Do(command);
        }
    }

    public static int Animation(string name, string state = "EnemyState") => GameObject.Find(name).GetComponent<Animator>().GetInteger(state);
}
