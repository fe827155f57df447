using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Example;

// One class, so the tests run one at a time: the engine's state is static.
public class GameTests
{
    // Egg 2's game after two one-second frames.
    static GameObject Play()
    {
        Launch();
        Choose(2);
        // Play restarts the engine clock here, so timers set with InvokeRepeating count from zero,
        // and each Frame(1) below then advances one whole second.
        Time.time = 0;
        Player.Frame(1);
        Player.Frame(1);
        return GameObject.Find("Egg2");
    }

    [Fact]
    public void ChoosingAnEggPlaysWithThatEggAlone()
    {
        Launch();
        var sample = Find<SpriteRenderer>("SampleEgg");
        Assert.Equal(1, PlayerPrefs.GetInt("eggnumber"));
        PlayerPrefs.SetInt("scorenow", 5);
        Choose(3);
        Player.Frame(dt);
        var egg = Find<PlayerEnableScipt>("Eggs").Eggs.Single(e => e.activeSelf);
        Assert.Equal(("Egg3", 0, true), (egg.name, PlayerPrefs.GetInt("scorenow"), sample.sprite != null));
    }

    [Fact]
    public void TheEggRollsJumpsOnlyFromTheGroundAndTheCameraFollows()
    {
        var egg = Play();
        for (int tap = 0; tap < 3; tap++)
        {
            if (tap == 2) egg.SendMessage("OnCollisionStay2D", null);
            Input.tap = true;
            Player.Frame(1);
        }
        egg.transform.position = new Vector3(3, 2);
        Player.Frame(1);
        var camera = Find<Transform>("Main Camera").position;
        Assert.Equal((-450f, 8f, new Vector3(0, 2)), (egg.transform.rotation.eulerAngles.z, egg.GetComponent<Rigidbody2D>().velocity.y, camera));
    }

    [Fact]
    public void SpawnsComeOnTimeAndEverythingScrollsLeft()
    {
        var egg = Play();
        Player.Frame(1);
        var fruit = GameObject.all.Last().transform;
        float x = fruit.position.x;
        var ground = GameObject.Find("Ground");
        Touch(GameObject.Find("GroundEnd"), egg);
        Touch(GameObject.Find("GroundEnd"), ground);
        Player.Frame(1);
        float offset = Find<Renderer>("Background").material.mainTextureOffset.x;
        Assert.Equal((true, x - 0.1f, 0f, 9.9f, 1, 1, 0.4f), (x is 10 or 12 or 15, fruit.position.x, egg.transform.position.x, ground.transform.position.x, OnScreen("Fruit"), OnScreen("Rock"), offset));
        Find<FruitSpawner>("FruitSpawner").playerHealth = Find<RockSpawnScript>("RockSpawner").playerHealth = 0;
        for (int i = 0; i < 9; i++) Player.Frame(1);
        Assert.Equal((1, 1), (OnScreen("Fruit"), OnScreen("Rock")));
    }

    [Fact]
    public void FruitScoresAndARockOpensGameOverWithTheAdAndTheNextRun()
    {
        foreach (int best in new[] { 0, 5 })
        {
            var egg = Play();
            var ads = Find<AdmobAdsScript>("AdmobAdsObject");
            PlayerPrefs.SetInt("easterHighScore", best);
            Player.Frame(1);
            Touch(egg, GameObject.Find("GroundEnd"));
            Touch(egg, GameObject.all.Last());
            Assert.Equal(0, OnScreen("Fruit"));
            Touch(egg, Find<RockSpawnScript>("RockSpawner").rocks[0]);
            Player.Frame(dt);
            Assert.Equal(("Score : 1", best == 0 ? "Best : 1" : "Best : 5", false), (Find<Text>("Score").text, Find<Text>("Best").text, ads.interstitialReady));
            if (best == 0) Find<GameOverMenu>("GameOverMenu").retryGame();
            else Find<GameOverMenu>("GameOverMenu").loadMainMenu();
            Assert.True(ads.interstitialReady && GameObject.Find(best == 0 ? "Eggs" : "EggSelect") != null);
        }
    }
}
