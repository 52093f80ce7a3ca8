/*
 * Builds the main menu objects in code for the shop tests. It sets one entry per car in four
 * arrays, four rows of 20 level buttons and four of 20 locks, three control buttons and a spawn
 * point, then adds INAPP, PrivacyPolicy and OFF_LoadingPanel. Open first nulls three private
 * statics of INAPP by reflection, while Reopen loads scene 0 and rebuilds without touching them.
 * Host.Fill sets the fields left blank, and some of the objects it supplies are switched off
 * afterwards.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds the main menu scene blank, as the scene joins it: the "MenuManager" with
/// MenuManagerScippts (car prefabs, level buttons and paint arrays explicit, blank placeholders for
/// the rest), the "INAPP" whose menuScript is the menu, PrivacyPolicy and OFF_LoadingPanel.
/// </summary>
public class MenuScene
{
    public MenuManagerScippts Menu;
    public INAPP Inapp;
    public PrivacyPolicy Privacy;
    public OFF_LoadingPanel Loading;

    /// <summary>Clears INAPP's statics, builds the menu and runs its first frame.</summary>
    public static MenuScene Open(int cars = 14)
    {
        // These statics are private, so they are reached with NonPublic and Static binding flags
        // and set to null.
        foreach (string field in new[] { "m_StoreController", "m_StoreExtensionProvider", "_instance" })
        {
            typeof(INAPP).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
        MenuScene scene = Build(cars);
        Host.Frame();
        return scene;
    }

    /// <summary>Leaves the menu by a scene load and opens it again.</summary>
    public static MenuScene Reopen()
    {
        SceneManager.LoadScene(0);
        Host.Frame();
        // Unlike Open, Reopen leaves INAPP's statics as they are; the test that buys through the
        // first INAPP after a reopen relies on this.
        MenuScene scene = Build(14);
        Host.Frame();
        return scene;
    }

    public static MenuScene Build(int cars)
    {
        MenuScene scene = new MenuScene();
        MenuManagerScippts menu = new GameObject("MenuManager").AddComponent<MenuManagerScippts>();
        menu.PlayerVehicles = new GameObject[cars];
        menu.carsMaterial = new Material[cars];
        menu.CarDefaultTexture = new Texture[cars];
        menu.CarUnlockingScore = new int[cars];
        for (int i = 0; i < cars; i++)
        {
            menu.PlayerVehicles[i] = Host.Prefab("Car" + i);
            menu.carsMaterial[i] = new Material();
            menu.CarDefaultTexture[i] = new Texture();
            // Car i costs i * 1000, so car 0 costs nothing and car 13 costs 13000.
            menu.CarUnlockingScore[i] = i * 1000;
        }
        menu.Colors = new[] { new Color(1f, 0f, 0f, 1f), new Color(0f, 0f, 1f, 1f) };
        menu.firstCarColor = new[] { new Color(1f, 1f, 0f, 1f), new Color(0f, 1f, 1f, 1f) };
        menu.Texture = new[] { new Texture(), new Texture() };
        menu.FirstCarDefaultTexture = new[] { new Texture(), new Texture() };
        // Buttons start inactive and locks active, so any shown button or hidden lock afterwards
        // was set by the menu code.
        menu.BasketLevelBtn = LevelRow(false);
        menu.FootBallLevelBtn = LevelRow(false);
        menu.PlaneLevelBtn = LevelRow(false);
        menu.SimpleStuntsBtn = LevelRow(false);
        menu.BasketLevelLock = LevelRow(true);
        menu.FootBallLevelLock = LevelRow(true);
        menu.PlaneLevelLock = LevelRow(true);
        menu.SimpleStuntsLock = LevelRow(true);
        menu.highlighters = new[] { new GameObject("Highlighter1"), new GameObject("Highlighter2") };
        menu.ButtonControlButton = ImageButton("ButtonControls");
        menu.SteerControlButton = ImageButton("SteerControls");
        menu.TiltControlButton = ImageButton("TiltControls");
        menu.spawnpostion = new GameObject("SpawnPoint").transform;
        menu.spawnpostion.position = new Vector3(2f, 0f, 5f);
        scene.Menu = Host.Fill(menu);
        // These three objects come from Host.Fill and are hidden as the menu starts.
        menu.LoadingPenel.SetActive(false);
        menu.InsufficeintScorePanel.SetActive(false);
        menu.modelockinfo_Gobj.SetActive(false);

        scene.Inapp = new GameObject("INAPP").AddComponent<INAPP>();
        // menuScript is set before Host.Fill, so this INAPP is tied to the menu just built.
        scene.Inapp.menuScript = menu;
        Host.Fill(scene.Inapp);
        scene.Privacy = Host.Fill(new GameObject("PrivacyPolicy").AddComponent<PrivacyPolicy>());
        scene.Privacy.privacyPolicyDialogue.SetActive(false);
        scene.Loading = Host.Fill(new GameObject("LoadingPanel").AddComponent<OFF_LoadingPanel>());
        return scene;
    }

    static GameObject[] LevelRow(bool active)
    {
        // Each row has 20 entries, indices 0 to 19; the tests reach index 19.
        GameObject[] row = new GameObject[20];
        for (int i = 0; i < 20; i++)
        {
            row[i] = new GameObject("Level" + i);
            row[i].SetActive(active);
        }
        return row;
    }

    static GameObject ImageButton(string name)
    {
        GameObject button = new GameObject(name);
        button.AddComponent<Image>();
        return button;
    }
}
