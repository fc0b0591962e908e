/*
 * Exercises the ad and messaging managers by creating each component with Make, stepping time with
 * Frames, and checking visibility, reported statuses or log output. Both ad managers finish
 * loading within two 0.1-second steps. Showing an ad hides its object until the reload completes.
 */
using System.Collections.Generic;
using Xunit;

public class ServiceTests : Scene
{
    [Fact]
    public void InterstitialHidesUntilLoadedAndReloadsAfterClose()
    {
        var ad = Make<AdStirInterstitialManager>().gameObject;
        Frames(0.1f);
        Assert.False(ad.activeSelf);
        Frames(0.1f);
        Assert.True(ad.activeSelf);
        ad.GetComponent<AdStirInterstitialManager>().Show();
        Frames(0.1f);
        Assert.False(ad.activeSelf);
        Frames(0.1f);
        Assert.True(ad.activeSelf);
    }

    [Fact]
    public void MovieRewardReportsStartSuccessCloseAndReload()
    {
        var ad = Make<AdStirMovieRewardManager>();
        Frames(0.1f, 2);
        var reports = new List<AdStirMovieRewardManager.ResponseStatus>();
        // reports.Add records every status in the order the manager raises it, so the assertion
        // below checks the order as well as the contents.
        ad.Show(reports.Add);
        Frames(0.1f, 4);
        Assert.Equal(new[] { AdStirMovieRewardManager.ResponseStatus.STARTED, AdStirMovieRewardManager.ResponseStatus.SUCCESS,
            AdStirMovieRewardManager.ResponseStatus.CLOSE, AdStirMovieRewardManager.ResponseStatus.LOADED }, reports);
        Assert.True(ad.gameObject.activeSelf);
    }

    [Fact]
    public void FirebaseLogsTokenAndMessages()
    {
        Make<FirebaseCloudMessageManager>();
        // Logged captures the output produced while its action runs, so the token must appear
        // within the first two steps.
        Assert.Matches("Received Registration Token: [0-9a-f]{32}", Logged(() => Frames(0.1f, 2)));
        Assert.Contains("Received a new message from: sender", Logged(() => Firebase.Messaging.FirebaseMessaging.Deliver("sender")));
    }
}
