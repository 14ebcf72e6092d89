// Starts the game as the engine would: registers the scenes, builds scene 1 and plays it by the commands
// typed on standard input, one a line. PlayerPrefs are kept in the file playerprefs.txt.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

// Engine.Load looks the index up in the table that Register fills, so the scenes must be
// registered first.
Scenes.Register();
// Open empties the stored values and then reads name=value lines from the file if it exists. It
// runs before any frame, so every Start sees the stored values.
PlayerPrefs.Open("playerprefs.txt");
Engine.Load(1);
string line;
// Reading stops when game code calls Application.Quit or when standard input ends, where ReadLine
// gives null.
while (!Engine.Quit && (line = Console.ReadLine()) != null)
{
    // A failing command prints its message and the next line is read; whatever it changed before
    // the throw stays changed.
    try
    {
        Host.Do(line);
    }
    catch (Exception e)
    {
        Console.WriteLine("Error: " + e.Message);
    }
}
// The prefs reach the file only here, after the loop ends.
PlayerPrefs.Save();

public static class Host
{
    public static void Do(string line)
    {
        // Splits at the first space only: "wait 0.5" gives "wait" and "0.5". A word alone leaves
        // arg empty.
        string[] words = line.Trim().Split(' ', 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "click":
                // A button is a public parameterless instance method of GUIManager, named exactly
                // as typed, case included.
                MethodInfo button = typeof(GUIManager).GetMethod(arg, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
                if (button == null)
                {
                    Console.WriteLine("No button " + arg);
                    return;
                }
                // DoNotWrapExceptions lets the game's own exception reach the catch above, rather
                // than a TargetInvocationException, so its message is printed. The frame after it
                // runs the Start, Update and due timers that the click set off.
                button.Invoke(GUIManager.Instance, BindingFlags.DoNotWrapExceptions, null, null, null);
                Engine.Frame();
                break;
            case "key":
                if (!Enum.TryParse(arg, out KeyCode key))
                {
                    Console.WriteLine("No key " + arg);
                    return;
                }
                // The key counts as down only during the next frame, which clears it at its end.
                Engine.Press(key);
                Engine.Frame();
                break;
            case "wait":
                // Each second is 60 frames: "wait 0.5" runs 30 and "wait 1.25" runs 75, while zero
                // or a negative time runs none.
                for (int frame = (int)Math.Round(float.Parse(arg) * 60); frame > 0; frame--)
                {
                    Engine.Frame();
                }
                break;
            case "aim":
                GameObject target = GameObject.Find(arg);
                GameObject player = GameObject.FindGameObjectWithTag("Player");
                if (target == null || player == null)
                {
                    Console.WriteLine("Nothing to aim at called " + arg);
                    return;
                }
                // No frame runs, so the new facing is used by the next shot. For example, aiming
                // from (0, 1.6, 0) at Soldier3 at (0, 0, 30) looks along (0, -1.6, 30), slightly
                // down.
                player.transform.rotation = Quaternion.LookRotation(target.transform.position - player.transform.position, Vector3.up);
                break;
            case "zoom":
                // Once GetPlayer has found the camera, zoommanager's Update turns this value into
                // the field of view in the frame run next: 0.5 gives 60 - 50 × 0.5 = 35.
                zoommanager.Instance.Slider.GetComponent<Scrollbar>().value = float.Parse(arg);
                Engine.Frame();
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("Unknown command: " + line);
                break;
        }
    }

    static void Show()
    {
        GUIManager gui = GUIManager.Instance;
        Console.WriteLine("state " + GameManager.Instance.mainstate + ", timeScale " + Time.timeScale + ", scene " + Application.loadedLevel);
        // The activeSelf test below reads each object's own flag, so an object whose parent is
        // hidden is still listed as shown.
        object[] parts = typeof(GUIManager).GetFields().Select(f => f.GetValue(gui)).ToArray();
        Console.WriteLine("shown: " + string.Join(", ", parts.OfType<GameObject>().Where(g => g.activeSelf).Select(g => g.name)));
        foreach (Text text in parts.OfType<Text>().Where(t => t.text != ""))
        {
            Console.WriteLine(text.name + ": " + text.text);
        }
        yooeffect1 pulse = gui.mainMenuObj.GetComponentInChildren<yooeffect1>();
        if (pulse != null)
        {
            Console.WriteLine(pulse.name + " scale " + pulse.transform.localScale.x.ToString("F2"));
        }
        // Only mission scenes build an energymenager, so this line appears only there.
        energymenager energy = Object.FindObjectOfType<energymenager>();
        if (energy != null)
        {
            Console.WriteLine("energy " + energy.playerenergy + ", kits " + energy.HealthKits + ", field of view " + Object.FindObjectOfType<Camera>().fieldOfView
                + ", gun " + GunHanddle.instance.guns.First(g => g.activeSelf).name);
        }
        foreach (Enemies soldier in Object.FindObjectsOfType<Enemies>())
        {
            // An EnemyState of 0 means no state has been set yet.
            Console.WriteLine(soldier.name + ": EnemyState " + soldier.GetComponent<Animator>().GetInteger("EnemyState"));
        }
        foreach (Crowd civilian in Object.FindObjectsOfType<Crowd>())
        {
            Console.WriteLine(civilian.name + ": CrowdState " + civilian.GetComponent<Animator>().GetInteger("CrowdState") + " at " + civilian.transform.position);
        }
    }
}
