using System;
using UnityEngine;

/// <summary>
/// The start: does what the Unity player would for the level scene. It puts the level and car
/// from the command line into PlayerPrefs as the menu does, builds the scene blank, runs the
/// countdown, passes on the car's entry into the level's "Destination", runs frames until the level
/// is complete and prints what the screen shows at each step and the saved progress.
/// Usage: dotnet run --project example -- LEVEL CAR (level 1 to 48, default 1; car 0 to 2,
/// default 0).
/// </summary>
public static class Program
{
    static string shown = "";
    static string status = "";

    public static int Main(string[] args)
    {
        int level = 1;
        int car = 0;
        if ((args.Length > 0 && !int.TryParse(args[0], out level)) || (args.Length > 1 && !int.TryParse(args[1], out car))
            || level < 1 || level > 48 || car < 0 || car > 2)
        {
            Console.WriteLine("Usage: dotnet run --project example -- LEVEL CAR (LEVEL 1 to 48, default 1; CAR 0 to 2, default 0)");
            return 2;
        }

        Host.Reset();
        PlayerPrefs.SetInt("Level", level);
        PlayerPrefs.SetInt("SelectedVehicle", car);
        LevelScene scene = LevelScene.Build();
        GameMangerScripts gm = scene.Manager;
        Console.WriteLine("Level " + level + ", car " + car);

        Host.Frame();
        Console.WriteLine("Car \"" + scene.Car.name + "\" at the spawn point " + scene.Car.transform.position);
        for (int frame = 0; frame < 600 && !scene.Car.GetComponent<RCC_CarControllerV3>().canControl; frame++)
        {
            Host.Frame();
            Show(gm);
        }
        Console.WriteLine("The car can be driven: " + scene.Car.GetComponent<RCC_CarControllerV3>().canControl);

        Console.WriteLine("The car enters \"Destination\"");
        scene.Enter(scene.Destination(level));
        for (int frame = 0; frame < 3600 && !scene.CompletePanel.activeSelf && !scene.FailedPanel.activeSelf; frame++)
        {
            Host.Frame();
            Show(gm);
        }
        if (!scene.CompletePanel.activeSelf)
        {
            Console.WriteLine("The level is not complete");
            return 1;
        }
        Console.WriteLine("Level complete panel shown");
        Console.WriteLine("Score: " + gm.CurrentScoreText.text);
        Console.WriteLine("Total score: " + gm.TotalScoreText.text);
        Console.WriteLine("Saved TotalScore " + PlayerPrefs.GetInt("TotalScore"));
        string mode = ModeKey(level);
        Console.WriteLine("Saved " + mode + " " + PlayerPrefs.GetInt(mode));
        return 0;
    }

    static void Show(GameMangerScripts gm)
    {
        if (gm.RaceInfo.text != shown)
        {
            shown = gm.RaceInfo.text;
            if (shown != "") Console.WriteLine("Countdown: " + shown);
        }
        if (gm.LevelStatusTxt.text != status)
        {
            status = gm.LevelStatusTxt.text;
            if (status != "") Console.WriteLine("Level status: " + status);
        }
    }

    /// <summary>The PlayerPrefs key in which the level's mode keeps its unlocked level.</summary>
    static string ModeKey(int level)
    {
        if (level <= 19) return "BasketLevels";
        if (level < 28) return "FootBallLevels";
        if (level <= 38) return "PlaneLevels";
        return "SimpleStuntsLevel";
    }
}
