/*
 * Checks how a level starts: with level and car chosen in PlayerPrefs, the built scene puts the
 * car at the level's spawn point without control, then shows a countdown and hands over control. A
 * second test checks that the program's entry point returns 2 for bad arguments.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void LevelOneStartsWithTheCarAtTheSpawnPointAndCountsDownToControl()
    {
        Host.Reset();
        PlayerPrefs.SetInt("Level", 1);
        PlayerPrefs.SetInt("SelectedVehicle", 0);
        LevelScene scene = LevelScene.Build();
        Host.Frame();

        Assert.Equal("Player", scene.Car.name);
        Assert.Equal(scene.Levels[1].GetComponent<LevelData>().SpawnPoint.position, scene.Car.transform.position);
        Assert.False(scene.Car.GetComponent<RCC_CarControllerV3>().canControl);

        List<string> shown = new List<string>();
        for (int i = 0; i < 360; i++)
        {
            Host.Frame();
            string text = scene.Manager.RaceInfo.text;
            // Only non-empty text that differs from the last recorded entry is kept, so each
            // message counts once however many frames it stays up.
            if (text != "" && (shown.Count == 0 || shown[shown.Count - 1] != text)) shown.Add(text);
        }
        Assert.Equal(new[] { "3", "2", "1", "GO", "START NOW" }, shown);
        Assert.True(scene.Car.GetComponent<RCC_CarControllerV3>().canControl);
    }

    [Fact]
    public void TheStartRefusesALevelOrCarOutsideItsRangeOrAWordWithExitCode2()
    {
        // The first argument is the level and the second is the car.
        Assert.Equal(2, Program.Main(new[] { "49", "0" }));
        Assert.Equal(2, Program.Main(new[] { "1", "3" }));
        Assert.Equal(2, Program.Main(new[] { "one" }));
    }
}
