/*
 * Plays the game's scripts through Host commands and engine frames, then checks levels, texts,
 * textures, script statics and saved prefs. xUnit builds a new instance for each test, so the
 * constructor resets all shared static state of the engine and scripts first. Each test adds its
 * objects, touches or sends messages, and runs a counted number of frames.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share the engine's statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game played through the host as a person would, then the rules.
public class GameTests
{
    public GameTests() {
        Engine.scene.Clear();
        Input.touches = new Touch[0];
        Application.loadedLevel = 0;
        Application.quit = false;
        Screen.width = 800;
        AudioListener.volume = 1;
        // Each test gets its own fresh prefs file, so a high score saved by one test is not seen
        // by the next.
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
        gearchanging.gearkanwal = true;
        pause.paused = false;
        handbrake1.handbraketouch = false;
    }

    static void Do(params string[] lines) {
        foreach (var line in lines) {
            // Asserting true makes any command that quits the game fail the test; the exit test
            // calls Host.Do itself for that reason.
            Assert.True(Host.Do(line));
        }
    }
    static GameObject Find(string name) { return GameObject.Find(name); }
    static GUIText Text(string name) { return Find(name).GetComponent<GUIText>(); }

    [Fact]
    public void SplashLoadsTheMenuAfterTenSeconds() {
        // Time.deltaTime is 0.02 and a wait does not count the frame it began in, so frames 2 to
        // 501 make up the ten seconds.
        Do("add splash splashfirst", "run 500");
        Assert.Equal(0, Application.loadedLevel);
        Do("run 1");
        Assert.Equal(1, Application.loadedLevel);
        // Loading a level clears the scene.
        Assert.Empty(Engine.scene);
    }

    [Fact]
    public void StartShowsItsSecondTextureAndLoadsTheRace() {
        var start = Host.Add("start", "start", "GUITexture");
        // A Stationary touch makes the engine call OnMouseOver but not OnMouseDown, so the texture
        // changes while no level loads.
        Do("touch start Stationary", "run 1");
        Assert.Equal("guis[1]", start.guiTexture.texture.name);
        Assert.Equal(0, Application.loadedLevel);
        // Began adds OnMouseDown in the same frame.
        Do("touch start Began", "run 1");
        Assert.Equal("guis[1]", start.guiTexture.texture.name);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Theory]
    [InlineData("help", 6)]
    [InlineData("mainmenu", 1)]
    [InlineData("mainn", 1)]
    [InlineData("game", 4)]
    [InlineData("next", 3)]
    [InlineData("nextlevel", 2)]
    public void ButtonsAndSceneLoadersLoadTheirLevel(string script, int level) {
        Do("add button " + script, "touch button Began", "run 1");
        Assert.Equal(level, Application.loadedLevel);
    }

    [Fact]
    public void ExitQuitsTheGame() {
        Do("add button exit", "touch button Began");
        Assert.False(Host.Do("run 1"));
    }

    [Fact]
    public void MenuCreatesTheHighScoreThenShowsIt() {
        Do("screen 1280", "add best mainmenuhisghscore GUIText", "run 1");
        Assert.Equal(32, Text("best").fontSize);
        Assert.True(PlayerPrefs.HasKey("highscore"));
        Assert.Equal("", Text("best").text);
        PlayerPrefs.SetInt("highscore", 120);
        Do("add later mainmenuhisghscore GUIText", "run 1");
        Assert.Equal("120", Text("later").text);
    }

    [Fact]
    public void PedalsDriveTheCar() {
        Do("add car Car", "add accel accelerator GUITexture", "add gear gearchanging GUITexture", "touch accel Began", "run 51");
        // Held from the second frame: 49 pushes of 10 x 0.02.
        Assert.Equal(9.8f, Car.speedshow, 3);
        // Score equals z here because the car has only moved forward.
        Assert.Equal(Find("car").transform.position.z, Car.score, 3);
        Assert.True(Car.score > 4);
        // An Ended touch is still seen in this frame and lifted after it.
        Do("touch accel Ended", "run 1");
        Assert.Equal(0, Car.accelerator);
        Assert.Equal("guis1[0]", Find("accel").guiTexture.texture.name);
        Do("touch gear Began", "run 1", "touch accel Began", "run 2");
        Assert.False(gearchanging.gearkanwal);
        Assert.Equal("guis1[1]", Find("gear").guiTexture.texture.name);
        Assert.Equal(-1, Car.accelerator);
        Do("touch gear Began", "run 1");
        Assert.True(gearchanging.gearkanwal);
        Assert.Equal("guis1[0]", Find("gear").guiTexture.texture.name);
    }

    [Theory]
    [InlineData(5, true, -1)]
    [InlineData(-5, true, 0)]
    [InlineData(-5, false, 1)]
    [InlineData(5, false, 0)]
    [InlineData(0, true, 7)]
    public void BrakePushesAgainstTheMotion(float speed, bool forward, int pushed) {
        // Accelerator 7 marks "untouched": the stopped-car case expects the brake to leave it at
        // 7.
        Car.speedshow = speed;
        Car.accelerator = 7;
        gearchanging.gearkanwal = forward;
        Do("add brake brake1 GUITexture", "touch brake Began", "run 2");
        Assert.Equal(pushed, Car.accelerator);
        Do("touch brake Ended", "run 1");
        Assert.Equal(0, Car.accelerator);
        Assert.Equal("guis1[1]", Find("brake").guiTexture.texture.name);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(-1)]
    public void HandbrakeStopsTheCarWithoutReversing(float speed) {
        // One frame first lets Car.Start zero the statics; setting the speed before it would be
        // undone.
        Do("add car Car", "add handbrake handbrake1", "run 1");
        Car.speedshow = speed;
        // Each braking frame takes 2 x 10 x 0.02 = 0.4, so a speed of 1 goes 0.6, then 0.2, then
        // is clamped to 0, well within five frames.
        Do("touch handbrake Began", "run 5");
        Assert.True(handbrake1.handbraketouch);
        Assert.Equal(0, Car.speedshow);
        Do("touch handbrake Ended", "run 1");
        Assert.False(handbrake1.handbraketouch);
    }

    [Fact]
    public void ReversingScoresNothing() {
        // Start runs first, so the -1 set next is not reset.
        Do("add car Car", "run 1");
        Car.accelerator = -1;
        Do("run 10");
        // Ten backward pushes make negative speeds, so every step is below zero and none adds to
        // score.
        Assert.True(Find("car").transform.position.z < 0);
        Assert.Equal(0, Car.score);
    }

    [Fact]
    public void DisplayShowsSpeedScoreAndCountdown() {
        Do("screen 1600", "add speed speedshow GUIText", "add points score GUIText", "add clock timer GUIText");
        Car.speedshow = 50;
        Car.score = 2.6f;
        Do("run 1");
        Assert.Equal("80", Text("speed").text);
        Assert.Equal("3", Text("points").text);
        Assert.Equal("150", Text("clock").text);
        Assert.Equal(new[] { 50, 80, 50 }, new[] { Text("speed").fontSize, Text("points").fontSize, Text("clock").fontSize });
        // After 7601 frames in all, 152.02 seconds have passed, so a 150 countdown reads -2 and
        // finaltime is about -2.02.
        Do("run 7600");
        Assert.Equal("-2", Text("clock").text);
        Assert.Equal(-2.02f, timer.finaltime, 1);
    }

    [Fact]
    public void OpponentDrivesAlongZAndStopsAt949() {
        // Host.Add is used directly to keep the GameObject for reading its position.
        var opponent = Host.Add("opponent", "carai", "Rigidbody");
        Do("run 50");
        // 50 frames move it 5, which is 0.1 a frame.
        Assert.Equal(5, opponent.transform.position.z, 3);
        opponent.transform.position = new Vector3 { z = 948.95f };
        Do("run 10");
        // From 948.95 a single 0.1 step gives 949.05, and it then stays there for the other nine
        // frames.
        Assert.Equal(949.05f, opponent.transform.position.z, 3);
    }

    static void PauseScene() {
        // The run before the touch lets every script's Start finish before pause is pressed.
        Do("add menu GUITexture", "add resume resume GUITexture", "add restart restart GUITexture", "add mainmenu mainmenugo GUITexture",
            "add menu1 GUITexture", "add restart1 GUITexture", "add mainmenu1 GUITexture",
            "add pause pause texturepause soundcontrol GUITexture", "run 1", "touch pause Began", "run 1");
    }

    [Fact]
    public void PauseShowsTheMenuAndResumeHidesIt() {
        PauseScene();
        Assert.True(pause.paused);
        Assert.True(Find("menu").guiTexture.enabled && Find("resume").guiTexture.enabled && Find("restart").guiTexture.enabled && Find("mainmenu").guiTexture.enabled);
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal("guis[0]", Find("pause").guiTexture.texture.name);
        Do("touch resume Began", "run 1");
        Assert.False(pause.paused);
        Assert.False(Find("menu").guiTexture.enabled || Find("resume").guiTexture.enabled || Find("restart").guiTexture.enabled || Find("mainmenu").guiTexture.enabled);
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal("guis[1]", Find("pause").guiTexture.texture.name);
        Do("touch pause Began", "run 1");
        Assert.True(pause.paused);
    }

    [Theory]
    [InlineData("restart", 2)]
    [InlineData("mainmenu", 1)]
    public void RestartAndMainMenuLeaveThePause(string button, int level) {
        PauseScene();
        var menu = Find("menu");
        var menu1 = Find("menu1");
        // Cleared here so the test can see the button set it back to true.
        gearchanging.gearkanwal = false;
        Do("touch " + button + " Began", "run 1");
        Assert.False(pause.paused);
        Assert.False(menu.guiTexture.enabled);
        Assert.Equal(button != "restart", menu1.guiTexture.enabled);
        Assert.True(gearchanging.gearkanwal);
        Assert.Equal(level, Application.loadedLevel);
    }

    [Fact]
    public void FinalScoreKeepsTheHighScore() {
        Car.score = 2;
        timer.finaltime = 60;
        Do("add final scorefinal GUIText", "add best highscoreshow GUIText", "run 2");
        Assert.Equal("100", Text("final").text);
        Assert.Equal("100", Text("best").text);
        PlayerPrefs.SetInt("highscore", 500);
        Do("add again scorefinal GUIText", "run 1");
        // A lower final score leaves the saved 500 in place.
        Assert.Equal(500, PlayerPrefs.GetInt("highscore"));
    }

    [Fact]
    public void SoundZoneFadesInAndOut() {
        var source = Host.Add("music", "SoundController", "AudioSource").GetComponent<AudioSource>();
        source.volume = 0;
        // The fade's first step happens inside the send, and each frame resumes it once, so 48
        // frames stop one step short of the end.
        Do("add zone SoundToggler", "run 1", "send zone OnTriggerEnter", "run 48");
        Assert.InRange(source.volume, 0.9f, 0.99f);
        Do("run 1");
        Assert.Equal(1, source.volume);
        // Forty-nine frames are enough for the fade out to end exactly on 0.
        Do("send zone OnTriggerExit", "run 49");
        Assert.Equal(0, source.volume);
    }
}
