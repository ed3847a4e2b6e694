using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    public MenuTests() : base("MainNew") { }

    static bool Enabled(string button) => Host.Find(button).GetComponent<Button>().interactable;

    [Fact]
    public void LoadingPanelShowsForFiveSecondsThenTheMenuBanner()
    {
        var output = Host.Run("wait 4.9");
        Assert.True(Shown("LoadingPanel"));
        Assert.Equal(new[] { "main4" }, Banners);
        Host.Run("wait 0.2");
        Assert.False(Shown("LoadingPanel"));
        Assert.Equal(new[] { "main1" }, Banners);
        Assert.DoesNotContain("interstitial shown", output + Host.Run("wait 1"));
    }

    [Fact]
    public void SoundChoiceSwapsTheButtonsAndSurvivesAReload()
    {
        Host.Run("click off");
        Assert.True(AudioListener.pause);
        Assert.False(Enabled("Off"));
        Assert.True(Enabled("On"));
        AudioListener.pause = false;
        Host.Run("load MainNew");
        Assert.True(AudioListener.pause);
        Assert.False(Enabled("Off"));
        Host.Run("click on");
        Assert.False(AudioListener.pause);
        Assert.False(Enabled("On"));
    }

    [Fact]
    public void SettingsPanelOpensAndGoesBack()
    {
        Host.Run("wait 6");
        Host.Run("click Setting");
        Host.Run("wait 0.1");
        Assert.True(Shown("SettingPanel"));
        Assert.Contains("main3", Banners);
        Host.Run("click back");
        Assert.False(Shown("SettingPanel"));
        Assert.Equal(new[] { "main1" }, Banners);
    }

    [Fact]
    public void PlayOpensTrainSelectionWithoutTheMenuBanners()
    {
        Host.Run("wait 6");
        Assert.Contains("level loaded: TrainSelection", Host.Run("click play"));
        Assert.NotNull(Host.Find("Shop"));
        Assert.Equal(new[] { "TrainlT" }, Banners);
    }

    [Fact]
    public void RateUsAndPrivacyPolicyOpenTheirPages()
    {
        Assert.Contains("URL opened: https://play.google.com/store/apps/details?id=", Host.Run("click RateUs"));
        Assert.Contains("URL opened: https://studio.example/p/privacy-policy.html", Host.Run("click Privacypolicy"));
    }
}
