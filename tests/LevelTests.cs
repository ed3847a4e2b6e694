using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
    public LevelTests() : base("Level") { }

    static Animator AnimatorOf(string passenger) => Host.Find(passenger).GetComponent<Animator>();

    static bool Kinematic(string cart) => Host.Find(cart).GetComponent<Rigidbody>().isKinematic;

    [Fact]
    public void F9WritesAScreenshotUnderTheFirstUnusedName()
    {
        var home = Directory.GetCurrentDirectory();
        var folder = Directory.CreateTempSubdirectory().FullName;
        Directory.SetCurrentDirectory(folder);
        try
        {
            File.WriteAllText("screenshot2.png", "");
            Host.Run("key f9");
            Assert.Contains("screenshot written: screenshot3.png", Host.Run("key f9"));
            Assert.Equal(new[] { "screenshot1.png", "screenshot2.png", "screenshot3.png" },
                Directory.GetFiles(folder).Select(Path.GetFileName).Order());
            Assert.Equal(0, new FileInfo("screenshot2.png").Length);
            Assert.True(new FileInfo("screenshot3.png").Length > 0);
        }
        finally
        {
            Directory.SetCurrentDirectory(home);
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void CartsAreReleasedOnlyAtTheUnlockPointAndOnce()
    {
        Host.Run("ride Track2");
        Assert.True(Kinematic("Cart1"));
        Host.Run("ride Track3");
        Assert.False(Kinematic("Cart1"));
        Assert.False(Kinematic("Cart2"));
        Host.Find("Cart1").GetComponent<Rigidbody>().isKinematic = true;
        Host.Run("wait 0.1");
        Assert.True(Kinematic("Cart1"));
    }

    [Fact]
    public void PassengersWalkToTheTrainAndStopExactlyThereWhileImage1ShowsBriefly()
    {
        Host.Run("hit ChMove");
        Host.Run("hit image1");
        Assert.True(Shown("image"));
        Host.Run("wait 0.4");
        Assert.False(AnimatorOf("PassengerA1").bools.ContainsKey("Walk"));
        Assert.True(GameManager.time);
        Host.Run("wait 0.2");
        Assert.True(AnimatorOf("PassengerA2").bools["Walk"]);
        Assert.False(AnimatorOf("PassengerA2").bools["Idel"]);
        Assert.False(GameManager.time);
        Host.Run("wait 0.8");
        Assert.True(Shown("image"));
        Host.Run("wait 0.2");
        Assert.False(Shown("image"));
        Host.Run("wait 3");
        Assert.Equal(Host.Find("Traincube").transform.position, Host.Find("PassengerA1").transform.position);
        Assert.Equal(new Vector3(-4, 0, 10), Host.Find("PassengerB1").transform.position);
    }

    [Fact]
    public void PassengersVanishAndTheBarrierOpensOneSecondAfterDest()
    {
        Host.Run("hit ChMove");
        Host.Run("wait 1");
        Host.Run("hit dest");
        Host.Run("wait 0.9");
        Assert.True(Shown("PassengerA1"));
        Assert.Contains("Barrier animation barear played", Host.Run("wait 0.2"));
        Assert.False(Shown("PassengerA1"));
        Assert.False(Shown("PassengerA2"));
        Assert.False(Shown("plan"));
        Assert.True(Shown("PassengerB1"));
        Assert.True(GameManager.time);
    }

    [Fact]
    public void OpposingTrainsAppearAndAreDestroyedFifteenSecondsLater()
    {
        Host.Run("hit abc");
        Assert.True(Shown("RedTrain-1"));
        Assert.True(Shown("RedTrain-2"));
        Host.Run("wait 14.9");
        Assert.NotNull(Host.Find("RedTrain-1"));
        Host.Run("wait 0.2");
        Assert.Null(Host.Find("RedTrain-1"));
        Assert.Null(Host.Find("RedTrain-2"));
    }

    [Fact]
    public void EachDestDestroysTheSetOfItsOwnTrigger()
    {
        Host.Run("hit abc");
        Host.Run("wait 1");
        Host.Run("hit abc1");
        Host.Run("wait 14.5");
        Assert.Null(Host.Find("RedTrain-1"));
        Assert.True(Shown("RedTrain2-1"));
        Host.Run("wait 1");
        Assert.Null(Host.Find("RedTrain2-1"));
    }

    [Fact]
    public void RainSwitchesOnAtTar()
    {
        Assert.False(Shown("Rain"));
        Host.Run("hit tar");
        Assert.True(Shown("Rain"));
    }

    [Fact]
    public void AnUnknownTagChangesNothing()
    {
        Assert.Equal("", Host.Run("hit xyz"));
    }
}
