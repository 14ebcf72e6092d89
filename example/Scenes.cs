// The scenes as the Unity editor would hold them: scene 1 "main menui" (the menu) and the missions,
// scenes 3 to 12. Only objects and their wiring: all that happens in them is the game's own code.
using System.Linq;
using System.Reflection;
using CnControls;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        Engine.Register(1, "main menui", Menu);
        for (int level = 3; level <= 12; level++)
        {
            Engine.Register(level, "mission " + (level - 2), Mission);
        }
    }

    static void Menu()
    {
        new GameObject("GameManager").AddComponent<GameManager>();
        GUIManager gui = Interface();
        gui.startObj.SetActive(true);
        new GameObject("InterstitialAdLauncher").AddComponent<InterstitialAdLauncher>();
        yooeffect1 pulse = Make("NoAdsButton", Vector3.zero, gui.mainMenuObj).AddComponent<yooeffect1>();
        pulse.noaddbtn = pulse.gameObject;
        pulse.min = 0.9f;
        pulse.max = 1.1f;
    }

    // The player looks along +z from eye height. Soldier3 stands behind a wall at eye height: it cannot
    // see the player, but its body can still be hit. The civilian walks on the right, out of every line of fire.
    static void Mission()
    {
        GUIManager gui = Interface();
        new GameObject("levelManager").AddComponent<levelManager>().enemiesNum = 3;
        new GameObject("energymenager").AddComponent<energymenager>();
        new GameObject("zoommanager").AddComponent<zoommanager>().Slider = gui.zoomManager;

        GameObject player = Make("Player", new Vector3(0, 1.6f, 0));
        player.tag = "Player";
        player.AddComponent<Camera>();
        player.AddComponent<Collider>();
        GunHanddle gun = player.AddComponent<GunHanddle>();
        gun.guns = new[] { Make("Rifle", Vector3.zero, player), Make("Sniper", Vector3.zero, player) };
        gun.guns[1].SetActive(false);

        Soldier("Soldier1", new Vector3(-10, 0, 20));
        Soldier("Soldier2", new Vector3(10, 0, 20));
        Soldier("Soldier3", new Vector3(0, 0, 30));
        Make("Wall", new Vector3(0, 1.6f, 27)).AddComponent<Collider>();

        GameObject civilian = Make("Civilian", new Vector3(25, 0, 5));
        civilian.AddComponent<Animator>();
        civilian.AddComponent<Collider>();
        Crowd crowd = civilian.AddComponent<Crowd>();
        crowd.iswalking = true;
        crowd.speed = 2;
        crowd.pointa = Make("PointA", new Vector3(20, 0, 10));
        crowd.pointb = Make("PointB", new Vector3(20, 0, 25));
        crowd.pointc = Make("PointC", new Vector3(30, 0, 25));
        crowd.pointd = Make("PointD", new Vector3(30, 0, 10));
        crowd.mats = Enumerable.Range(1, 6).Select(i => new Material { name = "Clothes" + i }).ToArray();
        crowd.blood = Make("Blood", Vector3.zero, civilian);
        crowd.blood.SetActive(false);
        Make("Body", Vector3.zero, civilian).AddComponent<SkinnedMeshRenderer>();
    }

    // Each GameObject, Text and Image field of GUIManager is an object of its own, named after the field
    // and hidden; beside it the sound and the loading screen.
    static GUIManager Interface()
    {
        GUIManager gui = new GameObject("GUIManager").AddComponent<GUIManager>();
        foreach (FieldInfo field in typeof(GUIManager).GetFields().Where(f => f.FieldType == typeof(GameObject) || f.FieldType == typeof(Text) || f.FieldType == typeof(Image)))
        {
            GameObject panel = new GameObject(field.Name);
            panel.SetActive(false);
            field.SetValue(gui, field.FieldType == typeof(Text) ? panel.AddComponent<Text>() : field.FieldType == typeof(Image) ? panel.AddComponent<Image>() : panel);
        }
        gui.joystick.AddComponent<SimpleJoystick>();
        gui.left.AddComponent<DisableWithTime>().timeToDisable = 0.5f;
        gui.right.AddComponent<DisableWithTime>().timeToDisable = 0.5f;
        gui.zoomManager.AddComponent<Scrollbar>();

        GameObject sound = new GameObject("SoundManager");
        SoundManager sounds = sound.AddComponent<SoundManager>();
        sounds.m1 = Enumerable.Range(0, 2).Select(i => sound.AddComponent<AudioSource>()).ToArray();
        sounds.s1 = Enumerable.Range(0, 7).Select(i => sound.AddComponent<AudioSource>()).ToArray();
        new GameObject("loadingofffff").AddComponent<loadingofffff>();
        return gui;
    }

    // A soldier with its eyes 1.6 above it; they look for the player every 2 seconds.
    static void Soldier(string name, Vector3 position)
    {
        GameObject soldier = Make(name, position);
        soldier.AddComponent<Animator>();
        soldier.AddComponent<Collider>();
        soldier.AddComponent<Enemies>();
        Make(name + "Eyes", new Vector3(0, 1.6f, 0), soldier).AddComponent<EnemyLineOfSight>().timeStep = 2;
    }

    static GameObject Make(string name, Vector3 localPosition, GameObject parent = null)
    {
        GameObject made = new GameObject(name);
        made.transform.parent = parent?.transform;
        made.transform.localPosition = localPosition;
        return made;
    }
}
