using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts the level scene (build index 2) on a level with car 0, as the menu leaves it: its
/// hidden panels hidden and the ad services present. Contacts go to the scripts as physics would.
/// </summary>
public static class LevelHelpers
{
    public static LevelScene Start(int level, Action<LevelScene> setup = null)
    {
        Host.Reset();
        SceneManager.LoadScene(2);
        Host.Frame();
        PlayerPrefs.SetInt("Level", level);
        PlayerPrefs.SetInt("SelectedVehicle", 0);
        LevelScene scene = LevelScene.Build();
        GameMangerScripts gm = scene.Manager;
        gm.TimePenal.SetActive(false);
        gm.HitsPenal.SetActive(false);
        gm.Rate_Us_Panel.SetActive(false);
        GameObject ads = new GameObject("Ads");
        ads.AddComponent<RectangleBannerAd_aa>();
        ads.AddComponent<AdsCallerManager>();
        if (setup != null) setup(scene);
        Host.Frame();
        return scene;
    }

    /// <summary>Starts the level and runs the countdown, after which the car can be driven.</summary>
    public static LevelScene Play(int level, Action<LevelScene> setup = null)
    {
        LevelScene scene = Start(level, setup);
        Host.Seconds(4.7f);
        return scene;
    }

    public static Collider Trigger(string tag, string name = "Trigger")
    {
        GameObject trigger = new GameObject(name);
        trigger.tag = tag;
        return trigger.AddComponent<BoxCollider>();
    }

    /// <summary>A body with this tag, at local height 1.</summary>
    public static GameObject Body(string tag)
    {
        GameObject body = Trigger(tag, tag).gameObject;
        body.transform.position = Vector3.up;
        body.AddComponent<Rigidbody>();
        return body;
    }

    public static void Enters(this GameObject go, Collider trigger)
    {
        go.SendMessage("OnTriggerEnter", trigger);
    }

    public static void Hits(this GameObject go, GameObject other)
    {
        go.SendMessage("OnCollisionEnter", new Collision(other));
    }
}
