/*
 * Each test opens a fresh game scene with a chosen coin count and then the Settings scene. It
 * clicks buttons through Scenes.Click, which runs frames until every coroutine ends. It then
 * checks button labels, MainClass flags and the records in Engine.seen.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class SettingsTests
{
    /// <summary>
    /// The coin count is set before LoadSettings, so the screen's Start shows it.
    /// </summary>
    static Settings Open(int coins)
    {
        Scenes.LoadGame();
        MainClass.instance.coinCount = coins;
        return Scenes.LoadSettings();
    }

    static string Label(UnityEngine.UI.Button button) => Scenes.Label(button).text;

    [Fact]
    public void OpeningTheScreenShowsSignInSoundMusicAndCoins()
    {
        var settings = Open(120);
        // At Start the sound and music labels begin in lower case, unlike the labels written after
        // a click.
        Assert.Equal(new[] { "Sign In", "sound On", "music On", "120" },
                     new[] { settings.signedInText.text, Label(settings.sound), Label(settings.music), settings.coinsAll.text });

        Scenes.Click("signIn");
        // The flags change before the screen reloads, so the new Start reads them.
        MainClass.instance.soundActive = MainClass.instance.musicActive = false;
        settings = Scenes.LoadSettings();
        Assert.Equal(new[] { "Sign Out", "sound Off", "music Off" },
                     new[] { settings.signedInText.text, Label(settings.sound), Label(settings.music) });
        // PlayGamesPlatform.Instance is static and outlives LoadGame's Reset, so signing out again
        // keeps the next test from starting signed in.
        Scenes.Click("signIn");
    }

    [Fact]
    public void SignInThenSignOut()
    {
        var settings = Open(0);

        Scenes.Click("signIn");
        Assert.Equal("Sign Out", settings.signedInText.text);
        Assert.True(MainClass.instance.signedIn);
        Assert.True(Social.localUser.authenticated);

        Scenes.Click("signIn");
        Assert.Equal("Sign In", settings.signedInText.text);
        Assert.False(MainClass.instance.signedIn);
        Assert.False(Social.localUser.authenticated);
    }

    [Fact]
    public void MusicFlipsItsFlagAndLabel()
    {
        var settings = Open(0);

        Scenes.Click("music");
        Assert.Equal(("Music Off", false), (Label(settings.music), MainClass.instance.musicActive));
        Scenes.Click("music");
        Assert.Equal(("Music On", true), (Label(settings.music), MainClass.instance.musicActive));
        Assert.Equal(new[] { "played click", "played click" }, Engine.seen);
    }

    [Fact]
    public void SoundFlipsAndWithSoundOffAClickPlaysNothingButWaitsTheClipLength()
    {
        var settings = Open(0);

        Scenes.Click("sound");
        Assert.Equal(("sound Off", false), (Label(settings.sound), MainClass.instance.soundActive));
        // The click that turns sound off still plays, since sound was on when it was clicked.
        Assert.Equal(new[] { "played click" }, Engine.seen);

        Engine.seen.Clear();
        settings.sound.onClick.Invoke();
        for (int i = 0; i < 5; i++)
            Engine.Frame();
        Assert.Equal("sound Off", Label(settings.sound));
        Engine.Settle();
        Assert.Equal(("sound On", true), (Label(settings.sound), MainClass.instance.soundActive));
        Assert.Empty(Engine.seen);
    }

    [Fact]
    public void RateOpensTheStorePage()
    {
        Open(0);
        Scenes.Click("rate");
        Assert.Contains("opened URL https://play.google.com/store/apps/details?id=com.example.Cube", Engine.seen);
    }

    [Fact]
    public void CoinsAreAddedOnlyWhenTheStoreAnswersPaid()
    {
        Open(120);
        Scenes.Click("coins");
        Assert.Equal(120, MainClass.instance.coinCount);
        Assert.Contains("store answered coin_pack: unpaid", Engine.seen);

        // Store.paid is static, so the finally sets it back and later tests get unpaid answers
        // again.
        Store.paid = true;
        try
        {
            Scenes.Click("coins");
            Assert.Equal(1120, MainClass.instance.coinCount);
        }
        finally
        {
            Store.paid = false;
        }
    }

    [Fact]
    public void BackUnloadsSettingsThenLoadsTheMenuScenes()
    {
        Open(0);
        Scenes.Click("back");
        // The records come in this order: the click sound, the unload of Settings, then the two
        // additive loads.
        Assert.Equal(new[] { "played click", "unloaded Settings", "loaded StartScene (Additive)",
                             "loaded SceneNormal (Additive)" }, Engine.seen);
    }
}
