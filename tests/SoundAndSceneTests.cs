/*
 * Tests the audio, scene-loading, lifecycle and tween helpers. Each test builds game objects,
 * registers sound files under Sounds/SE where needed, and checks component state or a short string
 * log. SceneProbe and the callback lambdas add one letter per call, so an expected string like
 * "SUUD" records both which hooks fired and in what order.
 */
using System.Collections.Generic;
using evlera;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Logs each hook it receives as one letter: S for StartView, U for each UpdateView, D for
/// NotifyDestroy, A for OnArrive. OnArrive is the message target used in the tween test.
/// </summary>
public class SceneProbe : BaseMonoBehaviour
{
    public string log = "";
    protected override void StartView() { log += "S"; }
    protected override void UpdateView() { log += "U"; }
    public override void NotifyDestroy() { log += "D"; }
    public void OnArrive() { log += "A"; }
}

public class SoundAndSceneTests : Scene
{
    [Fact]
    public void AudioManagerPlaysStopsAndSetsVolume()
    {
        // Stage20 slot 1 resolves to the Robot clip. Slot 3 has no entry, which is why the last
        // call throws KeyNotFoundException.
        Resource("Sounds/SE/Robot.wav", new byte[0]);
        var audio = Make<AudioManager>();
        var source = audio.GetComponent<AudioSource>();
        audio.Play(AudioStageEnums.Stage20, 1);
        Assert.Equal("Robot", source.clip.name);
        Assert.True(source.isPlaying);
        audio.Stop();
        Assert.False(source.isPlaying);
        // Play with no arguments restarts the clip the earlier Play left on the source.
        audio.Play();
        Assert.True(source.isPlaying);
        audio.Volume(0.25f);
        Assert.Equal(0.25f, source.volume);
        Assert.Throws<KeyNotFoundException>(() => audio.Play(AudioStageEnums.Stage20, 3));
    }

    /// <summary>
    /// The object starts inactive so AudioHelper's fields are set before SetActive(true) runs its
    /// enable handling. The slot is used both as the name suffix and as the audio index.
    /// </summary>
    GameObject Hooked<T>(int slot, bool onEnable = false, bool onDisable = false) where T : Behaviour
    {
        var go = Make("hook" + slot, false);
        go.AddComponent<T>();
        Set(go.AddComponent<AudioHelper>(), new { audioStageEnums = AudioStageEnums.Stage20, audioIndex = slot, isPlayEnable = onEnable, isDisable = onDisable });
        go.SetActive(true);
        return go;
    }

    [Fact]
    public void AudioHelperPlaysOnClickPointerDownEnableAndDisable()
    {
        foreach (var name in new[] { "Knife", "Robot", "sei_ge_door_rock01" }) Resource("Sounds/SE/" + name + ".wav", new byte[0]);
        var source = Make<AudioManager>().GetComponent<AudioSource>();
        // Returns the last clip name and clears it, so each assertion sees only the sound
        // triggered since the previous check. Null means nothing played.
        string Played() { var n = source.clip?.name; source.clip = null; return n; }

        Hooked<Button>(0).GetComponent<Button>().onClick.Invoke();
        Assert.Equal("Knife", Played());
        Hooked<EventTrigger>(1).GetComponent<EventTrigger>().OnPointerDown(new PointerEventData());
        Assert.Equal("Robot", Played());
        // With isPlayEnable set, slot 2 plays during the SetActive(true) inside Hooked, without
        // any click.
        Hooked<Button>(2, onEnable: true);
        Assert.Equal("sei_ge_door_rock01", Played());
        // With isDisable set, a click plays nothing. The slot 0 sound plays only when the object
        // is deactivated.
        var leaving = Hooked<Button>(0, onDisable: true);
        leaving.GetComponent<Button>().onClick.Invoke();
        Assert.Null(Played());
        leaving.SetActive(false);
        Assert.Equal("Knife", Played());
    }

    [Fact]
    public void LoadSceneHelperLoadsAddsAndUnloads()
    {
        // LoadSingle replaces every loaded scene, while Load adds one. Title therefore survives
        // the additive Stage load but not the later single load of Ending.
        LoadSceneHelper.LoadSingle("Title");
        LoadSceneHelper.Load("Stage");
        Assert.True(LoadSceneHelper.IsLoadedScene("Title") && LoadSceneHelper.IsLoadedScene("Stage"));
        LoadSceneHelper.UnLoad("Stage");
        Assert.False(LoadSceneHelper.IsLoadedScene("Stage"));
        LoadSceneHelper.LoadSingle("Ending");
        Assert.False(LoadSceneHelper.IsLoadedScene("Title"));
    }

    [Fact]
    public void BaseMonoBehaviourLoadsBootstrapOnceAndForwardsMessages()
    {
        // Creating the probes loads Bootstrap. A single UnLoad then leaves it absent, so the two
        // probes did not stack two copies.
        LoadSceneHelper.LoadSingle("Stage");
        var probe = Make<SceneProbe>();
        Make<SceneProbe>();
        Assert.True(LoadSceneHelper.IsLoadedScene("Bootstrap"));
        LoadSceneHelper.UnLoad("Bootstrap");
        Assert.False(LoadSceneHelper.IsLoadedScene("Bootstrap"));
        // Two steps give two UpdateView calls after the one StartView. Destroy is forwarded to
        // NotifyDestroy, which yields S, U, U, D.
        Frames(0.1f, 2);
        Object.Destroy(probe.gameObject);
        Assert.Equal("SUUD", probe.log);
    }

    [Fact]
    public void GameObjectHelperCallsBackOnEnableDisableAndDestroy()
    {
        var log = "";
        // The callbacks are assigned before the object is enabled, so ActiveCallback fires on
        // creation. Disabling and then destroying appends X and D in that order.
        var helper = Make<GameObjectHelper>(fields: new
        {
            ActiveCallback = (System.Action)(() => log += "A"),
            DisableCallback = (System.Action)(() => log += "X"),
            DestroyCallback = (System.Action)(() => log += "D"),
        });
        helper.gameObject.SetActive(false);
        Object.Destroy(helper.gameObject);
        Assert.Equal("AXD", log);
    }

    [Fact]
    public void TweenHelperMovesAndTurnsLocallyThenCallsBack()
    {
        // The parent is offset and rotated by 30 degrees, so only a tween working in local space
        // ends at the exact localPosition and localEulerAngles asserted below.
        var parent = Make("parent");
        parent.transform.localPosition = new Vector3(10, 0, 0);
        parent.transform.localEulerAngles = new Vector3(0, 0, 30);
        var target = Make("target", true, parent);
        var receiver = Make<SceneProbe>();
        TweenHelper.MoveTo(target, new Vector3(3, 4, 0), 1f, "OnArrive", receiver.gameObject);
        TweenHelper.RotateTo(target, new Vector3(0, 0, 90), 1f);
        // At 0.5 of the 1-second duration OnArrive must not have been sent. Three more 0.25 steps
        // pass the end, and by then it has been sent exactly once.
        Frames(0.25f, 2);
        Assert.DoesNotContain("A", receiver.log);
        Frames(0.25f, 3);
        Assert.Equal(new Vector3(3, 4, 0), target.transform.localPosition);
        Assert.Equal(new Vector3(0, 0, 90), target.transform.localEulerAngles);
        Assert.Equal(1, receiver.log.Split('A').Length - 1);
    }
}
