// The scenes of the build, by index, made in code as the engine would load them from its scene
// files, with each script's fields wired as the Inspector set them. Art is a blank placeholder: a
// Texture, Sprite or clip carries a name alone.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        Engine.scenes = new (string, Action)[]
        {
            ("Select_Team", Menu),
            ("Football_match", () => Match(false)),
            ("", () => { }), // no script loads index 2, and nothing is known of it
            ("Penalty_match", () => Match(true)),
        };
    }

    static void Menu()
    {
        MainMenu menu = Wire<MainMenu>();
        foreach (GameObject g in new[] { menu.Main_Panel, menu.soundOn, menu.stadium, menu.nextButton, menu.selectButton, menu.timeTable, menu.nextT, menu.playerAnims })
            g.SetActive(true);
        menu.teams = Teams<Image>("teams");
        menu.teamTexts = Teams<Text>("teamTexts");
        menu.teamTextsp = Teams<Text>("teamTextsp");
        menu.team_Image = Enumerable.Range(0, 20).Select(i => Make<Image>("team_Image " + i, false)).ToArray();
        foreach (Image image in menu.team_Image)
            image.enabled = false;
        menu.kit_textures = Art<Texture>("kit", 10);
        menu.kits_price = new[] { 0, 1000, 1500, 2000, 2500, 3000, 3500, 4000, 4500, 5000 };
        menu.kits_btn = Enumerable.Range(0, 10).Select(i => Make<Image>("kits_btn " + i, true).gameObject).ToArray();
        menu.high = Art<Sprite>("kit highlighted", 10);
        menu.high1 = Art<Sprite>("kit", 10);
        menu.lockBtnk = Locks("lockBtnk", 9);
        menu.stadium_price = new[] { 0, 2000, 3000, 4000, 5000 };
        menu.lockBtnS = Locks("lockBtnS", 4);
        menu.lockBtnC = Locks("lockBtnC", 5);
        Children(menu.stadium, 5);
        Children(menu.timeTable, 6);
        Animation anim = menu.playerAnims.AddComponent<Animation>();
        foreach (string clip in new[] { "stadium stand", "running", "runtired", "3D_step_s2", "rest" })
            anim.clips.Add(new AnimationClip { name = clip, length = 5 });
    }

    // Index 3, the penalty scene, keeps its own players in GameController.players, untagged.
    static void Match(bool penalty)
    {
        GameController game = Wire<GameController>();
        game.scorerTime = Make<ScorerTimeHUD>("scorerTime", true);
        Make<InGameState_Script>("InGameState", true);
        game.Field_Texture = Art<Texture>("field", 5);
        game.Kits_Texture = Art<Texture>("kit", 10);
        game.Kits_Texture_O = Art<Texture>("opponent kit", 4);
        game.TeamToSelect = Teams<Image>("TeamToSelect");
        game.teamTexts = Teams<Text>("teamTexts");
        GameObject[] players = new GameObject[22];
        for (int i = 0; i < players.Length; i++)
        {
            players[i] = Make<Player_Script>("player " + i, true).gameObject;
            players[i].transform.position = new Vector3(i, 0, 0);
            players[i].AddComponent<Animation>().clips.Add(new AnimationClip { name = "rest", length = 1 });
            if (!penalty)
                players[i].tag = i < 11 ? "PlayerTeam1" : "OponentTeam";
        }
        if (penalty)
            game.players = players;
    }

    // The Inspector's part: each GameObject, Text, Image and Material field gets an object of its
    // own, named after the field. Panels, dialogs and other GameObjects start hidden.
    static T Wire<T>() where T : MonoBehaviour, new()
    {
        T script = Make<T>(typeof(T).Name, true);
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.FieldType == typeof(GameObject))
                f.SetValue(script, Make<Transform>(f.Name, false).gameObject);
            else if (f.FieldType == typeof(Text))
                f.SetValue(script, Make<Text>(f.Name, true));
            else if (f.FieldType == typeof(Image))
                f.SetValue(script, Make<Image>(f.Name, true));
            else if (f.FieldType == typeof(Material))
                f.SetValue(script, new Material { name = f.Name });
        }
        return script;
    }

    static T Make<T>(string name, bool shown) where T : Component, new()
    {
        GameObject g = new GameObject(name);
        g.SetActive(shown);
        return g.GetComponent<T>() ?? g.AddComponent<T>();
    }

    static T[] Art<T>(string name, int count) where T : UnityEngine.Object, new() =>
        Enumerable.Range(0, count).Select(i => new T { name = name + " " + i }).ToArray();

    // The 20 teams, each with its flag or its name.
    static GameObject[] Teams<T>(string name) where T : Component, new()
    {
        return Enumerable.Range(0, 20).Select(i =>
        {
            T part = Make<T>(name + " " + i, false);
            if (part is Image image)
                image.sprite = new Sprite { name = "flag " + i };
            if (part is Text text)
                text.text = "Team " + i;
            return part.gameObject;
        }).ToArray();
    }

    // Lock i covers item i + 1; a lock shows until the item is bought or won.
    static GameObject[] Locks(string name, int count) =>
        Enumerable.Range(1, count).Select(i => Make<Transform>(name + " " + i, true).gameObject).ToArray();

    // The first child shown.
    static void Children(GameObject parent, int count)
    {
        for (int i = 0; i < count; i++)
            Make<Transform>(parent.name + " " + i, i == 0).transform.SetParent(parent.transform);
    }
}
