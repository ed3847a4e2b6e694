using UnityEngine;
using Xunit;

public class ShopTests : SceneTest
{
    public ShopTests() : base("TrainSelection") { }

    static string Paint(string body) => Host.Find(body).GetComponent<MeshRenderer>().material.mainTexture.name;

    [Fact]
    public void BrowsingWrapsBothWaysAndShowsTheLock()
    {
        Host.Run("click PreviousTruckcolor");
        Assert.Equal("Paint3", Paint("Body1"));
        Assert.True(Shown("Locker"));
        Assert.True(Shown("buyButton"));
        Assert.False(Shown("selectButton"));
        Assert.Equal("1500", TextOf("LockerAmount"));
        Host.Run("click NextTruckcolor");
        Assert.Equal("Paint0", Paint("Body3"));
        Assert.False(Shown("Locker"));
        Assert.True(Shown("selectButton"));
        Assert.Equal("", TextOf("LockerAmount"));
    }

    [Fact]
    public void BuyingSpendsCoinsOnlyWhenTheBalanceCovers()
    {
        Host.Run("pref abc 1000");
        Host.Run("click NextTruckcolor");
        Host.Run("click NextTruckcolor");
        Host.Run("click Buy");
        Assert.Equal(1000, PlayerPrefs.GetInt("abc"));
        Assert.Equal(0, PlayerPrefs.GetInt("Train2"));
        Host.Run("click PreviousTruckcolor");
        Host.Run("click Buy");
        Host.Run("wait 0.1");
        Assert.Equal("300", TextOf("TotalAmount"));
        Assert.Equal(1, PlayerPrefs.GetInt("Train1"));
        Assert.True(Shown("selectButton"));
        Assert.False(Shown("Locker"));
    }

    [Fact]
    public void SelectSavesTheSchemeAndGoesOn()
    {
        Host.Run("click PreviousTruckcolor");
        var output = Host.Run("click Select");
        Assert.Equal(3, PlayerPrefs.GetInt("TrainColor"));
        Assert.Contains("level loaded: LevelSelection", output);
        Assert.Empty(Banners);
    }

    [Fact]
    public void BackAsksTheMenuForOneInterstitial()
    {
        var output = Host.Run("click Back");
        Assert.Contains("level loaded: MainNew", output);
        Assert.Contains("interstitial shown", output);
        Assert.False(GameManager.adMobBool);
        Assert.DoesNotContain("interstitial shown", Host.Run("wait 6"));
    }
}
