// Menus, panels, scene flow, sound buttons, links, site lock, cursor, waves, game over.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void EscapePausesTheGameAndTheSoldierStandsStillUntilItAndTheBuyPanelClose()
    {
        Game.Start();
        Game.Do("wait 0.5", "key escape");
        // Escape opens the pause menu and sets the time scale to 0, so holding right leaves the
        // soldier where it was.
        Assert.NotNull(Game.Find("PauseMenu"));
        Assert.Equal(0, Time.timeScale);
        float x = Game.Find("Player").transform.position.x;
        Game.Do("hold right 1");
        Assert.Equal(x, Game.Find("Player").transform.position.x);
        Game.Do("key escape");
        Assert.Null(Game.Find("PauseMenu"));
        Assert.Equal(1, Time.timeScale);
        Game.Do("hold right 1");
        Assert.True(Game.Find("Player").transform.position.x > x);
        // With the buy panel open, time stays at 0 through escape, b and space presses. It runs
        // again only once the pause menu is closed with the panel shut.
        Game.Do("key space", "key escape", "key escape");
        Assert.NotNull(Game.Find("BuyPanel"));
        Assert.Equal(0, Time.timeScale);
        Game.Do("key escape", "key b");
        Assert.Equal(0, Time.timeScale);
        Game.Do("key space", "key space");
        Assert.Equal(0, Time.timeScale);
        Game.Do("key escape");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void SpaceOpensAndClosesTheBuyPanelAndBClosesItFromInside()
    {
        Game.Start();
        // b does nothing while the buy panel is closed.
        Game.Do("wait 0.5", "key b");
        Assert.Null(Game.Find("BuyPanel"));
        Game.Do("key space");
        Assert.NotNull(Game.Find("BuyPanel"));
        // While the panel is open, time stands still, the short controls text replaces the hint,
        // and holding left does not move the soldier.
        Assert.Equal(0, Time.timeScale);
        Assert.Null(Game.Find("ControlsHint"));
        Assert.NotNull(Game.Find("ControlsShort"));
        float x = Game.Find("Player").transform.position.x;
        Game.Do("hold left 1");
        Assert.Equal(x, Game.Find("Player").transform.position.x);
        Game.Do("key space");
        Assert.Null(Game.Find("BuyPanel"));
        Assert.Equal(1, Time.timeScale);
        // b closes the panel from inside and time runs again.
        Game.Do("key space", "key b");
        Assert.Null(Game.Find("BuyPanel"));
        Assert.Equal(1, Time.timeScale);
        Game.Do("key space");
        Assert.NotNull(Game.Find("BuyPanel"));
    }

    [Fact]
    public void PlayLoadsScene1AndTheGameOverReturnsToTheMenuFiveSecondsLater()
    {
        Game.Start("MainMenuScene");
        // Do returns the commands' output, here the refusal for a button this scene lacks.
        Assert.Equal("No active button named BuySoldier", Game.Do("click BuySoldier"));
        // Play must put the time scale back to 1 after it was set to 0.5.
        Time.timeScale = 0.5f;
        Game.Do("click Play", "wait 0.1");
        Assert.Equal("Scene1", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
        Assert.NotNull(Game.LoseMainSoldier());
        // The menu loads between 4.8 and 5.1 s after the game-over object starts.
        Game.Do("wait 4.8");
        Assert.Equal("Scene1", Application.loadedLevelName);
        Game.Do("wait 0.3");
        Assert.Equal("MainMenuScene", Application.loadedLevelName);
    }

    [Fact]
    public void MusicAndSoundButtonsEachFlipTheirOwnMixerValueAndSprite()
    {
        Game.Start();
        Game.Do("wait 0.1", "key escape", "click Music", "wait 0.1");
        var music = Game.Get<ActivateMixerGroup>("Music");
        music.mainMixer.GetFloat("MusicVolume", out float musicVolume);
        music.mainMixer.GetFloat("SoundVolume", out float soundVolume);
        // On the mixer, off is -80 and on is 0. Music mutes only the music, and then Sound and
        // Music swap both states, with the sprites following.
        Assert.Equal((-80f, 0f), (musicVolume, soundVolume));
        Assert.Equal("music_off", Game.Get<Image>("Music").sprite.name);
        Assert.Equal("sound_on", Game.Get<Image>("Sound").sprite.name);
        Game.Do("click Sound", "click Music", "wait 0.1");
        music.mainMixer.GetFloat("MusicVolume", out musicVolume);
        music.mainMixer.GetFloat("SoundVolume", out soundVolume);
        Assert.Equal((0f, -80f), (musicVolume, soundVolume));
        Assert.Equal("music_on", Game.Get<Image>("Music").sprite.name);
        Assert.Equal("sound_off", Game.Get<Image>("Sound").sprite.name);
    }

    [Fact]
    public void LinkButtonsHandTheirPagesToTheHostingPage()
    {
        Game.Start("MainMenuScene");
        Game.Do("click PortalButton", "click MusicButton", "click SocialButton");
        // Each of the three link buttons evaluates its own window.open script for a new tab, and
        // no two scripts are the same.
        Assert.Equal(3, Application.evaluated.Count);
        Assert.All(Application.evaluated, script => Assert.Matches(@"^window\.open\('http://[^']+','_blank'\)$", script));
        Assert.Equal(3, Application.evaluated.Distinct().Count());
    }

    [Fact]
    public void SiteLockRedirectsAWebPlayerOnAnotherDomainAndLeavesAStandalonePlayer()
    {
        Game.Start("MainMenuScene");
        Game.Do("wait 0.1");
        // As a standalone player, the site lock evaluates nothing.
        Assert.Empty(Application.evaluated);
        Game.Start("MainMenuScene");
        Application.isWebPlayer = true;
        Application.webSecurityHostUrl = "http://games.example.org/play.html";
        Game.Do("wait 0.1");
        // As a web player on a host outside the list, it evaluates exactly one window.top.location
        // redirect.
        Assert.StartsWith("window.top.location=", Assert.Single(Application.evaluated));
    }

    [Theory]
    [InlineData("https://games.example.org/play.html", true, 0)]
    [InlineData("http://games.example.org:8080/play.html", false, 1)]
    [InlineData("http://other.example.net/games.example.org", false, 1)]
    [InlineData("file:///home/games.example.org", false, 1)]
    public void SiteLockAcceptsOnlyTheListedDomains(string url, bool accepted, int redirects)
    {
        Game.Start("MainMenuScene");
        Application.isWebPlayer = true;
        Application.webSecurityHostUrl = url;
        // Only the listed host passes, even under https. A port, the name in the path or a file
        // URL is refused, and each refusal evaluates one redirect to the portal and nothing else.
        Assert.Equal(accepted, SiteLock.Create("http://portal.example.com/", "games.example.org"));
        Assert.Equal(redirects, Application.evaluated.Count(s => s == "window.top.location='http://portal.example.com/';"));
        Assert.Equal(redirects, Application.evaluated.Count);
    }

    [Fact]
    public void TheCursorIsHiddenAndItsTextureDrawnAtTheMouse()
    {
        Game.Start();
        Game.Do("mouse 100 200", "wait 0.1");
        Assert.False(Cursor.visible);
        var (rect, image) = Assert.Single(GUI.drawn);
        // The cursor texture is drawn as a single 20 by 20 rect whose x of 92 is 8 left of the
        // mouse's 100.
        Assert.Equal((92f, 512f, 20f, 20f), (rect.x, rect.y, rect.width, rect.height));
        Assert.Equal("cursor", image.name);
    }

    [Fact]
    public void WavesRunTheirTimeOneAfterAnotherAndTheLastShowsTheWinMessage()
    {
        Game.Start();
        var wave = Game.Get<WaveControl>("WAVE 1");
        // Every wave gets 3 s. The loop stops at the first NextWave without a WaveControl.
        for (var w = wave; w != null; w = w.NextWave.GetComponent<WaveControl>()) w.WaveTime = 3;
        Game.Do("wait 0.1");
        Assert.Equal(3, Game.Get<Slider>("Timer").maxValue);
        Assert.Equal("WAVE 1", Game.Get<Text>("WaveName").text);
        Assert.Null(Game.Find("RockSpawner"));
        Game.Do("wait 3");
        Assert.Null(Game.Find("WAVE 1"));
        Assert.Equal("WAVE 2", Game.Get<Text>("WaveName").text);
        // Three seconds in, the first wave is gone. The second is named, its timer has just
        // restarted and its rock spawner is active, and the win message comes only after a later
        // wave time.
        Assert.True(Game.Get<Slider>("Timer").value < 0.5f);
        Assert.NotNull(Game.Find("RockSpawner"));
        Assert.Null(Game.Find("YouWin"));
        Game.Do("wait 6");
        Assert.Equal("YOU WIN", Game.Find("YouWin").GetComponentInChildren<Text>().text);
    }

    [Fact]
    public void GameOverShowsTheScoreAndWaveSubmitsTheScoreAndClearsTheGame()
    {
        Game.Start();
        Game.Do("wait 0.1");
        Game.Get<Score_Store>("Star").scoring = 42;
        var soldier = Game.Find("Player").transform.position;
        // Two walkers are placed on the soldier, and LoseMainSoldier then plays until the
        // game-over object exists.
        Game.Spawn("Walker", soldier.x, soldier.y);
        Game.Spawn("Walker", soldier.x, soldier.y);
        var gameOver = Game.LoseMainSoldier();
        // The game over carries the score of 42 into its own Score_Store and text and names the
        // wave reached. It also submits one Score entry of 42 and removes the timer, waves and
        // star.
        Assert.Equal(42, gameOver.GetComponent<Score_Store>().scoring);
        Assert.Equal("42", Game.Get<Text>("FinalScore").text);
        Assert.Equal("WAVE 1", Game.Get<Text>("WaveReached").text);
        Assert.Equal(("Score", 42), KongregateAPI.Submitted.Select(s => (s.Key, s.Value)).Single());
        Assert.Null(Game.Find("Timer"));
        Assert.Null(Game.Find("Waves"));
        Assert.Null(Game.Find("Star"));
    }
}
