/*
 * Drives the stage's item, trap, key and dialog logic. The constructor builds a
 * StageSceneController wired to an item list and four inactive dialogs. Each test creates
 * controllers that call into it, then checks which dialogs became active and which item ids are
 * held. Held reads ids from UserItems in order, so assertions compare both contents and pickup
 * order. Stage20 tests also need an AudioManager and a touch blocker whose Image starts disabled;
 * Blocked reports whether that Image is enabled.
 */
using System.Linq;
using evlera;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class StageTests : Scene
{
    /// <summary>
    /// The dialogs start inactive, so a test detects that the stage opened one by checking
    /// activeSelf.
    /// </summary>
    readonly GameObject items, got, over, full, locked;
    readonly StageSceneController stage;

    public StageTests()
    {
        items = Make("ItemList");
        got = Make("got", false);
        over = Make("over", false);
        full = Make("full", false);
        locked = Make("locked", false);
        stage = Make<StageSceneController>("StageSceneController",
            new { ItemList = items, itemGetDialog = got, gameOverDialog = over, itemFullDialog = full, keyLockDialog = locked });
    }

    int[] Held => stage.UserItems.Select(i => i.GetComponent<ItemPrefabController>().itemId).ToArray();

    [Fact]
    public void PickupGrantsItsItemOnEnable()
    {
        // activeGetItemId is set before the pickup is enabled, so enabling alone grants item 5 and
        // opens the item-get dialog.
        Make<ItemGetController>(fields: new { activeGetItemId = 5 });
        Assert.Equal(new[] { 5 }, Held);
        Assert.True(got.activeSelf);
    }

    [Fact]
    public void PickupRefusesAFifthItem()
    {
        // With three items held, item 4 reaches the limit of four: that pickup accepts it and
        // hides itself. The fifth pickup opens the full dialog, stays visible and grants nothing.
        stage.ItemGetDialog(1); stage.ItemGetDialog(2); stage.ItemGetDialog(3);
        var pickup = Make<ItemGetController>();
        pickup.OnClickItemGetCheckItemMax(4);
        Assert.False(pickup.gameObject.activeSelf);
        var fifth = Make<ItemGetController>();
        fifth.OnClickItemGetCheckItemMax(5);
        Assert.True(full.activeSelf);
        Assert.True(fifth.gameObject.activeSelf);
        Assert.Equal(new[] { 1, 2, 3, 4 }, Held);
    }

    [Fact]
    public void ConditionalPickupNeedsTheConditionItem()
    {
        // Without item 7, clicking 9 plays the bad animator's Action state. The game-over dialog
        // opens after more than 0.5 and by 1.0, and nothing is granted.
        var bad = Make<Animator>("bad");
        var pickup = Make<ItemGetController>(fields: new { badAnimator = bad, conditionalItemId = 7 });
        pickup.OnClickGetConditionally(9);
        Assert.Equal("Action", bad.state);
        Frames(0.5f);
        Assert.False(over.activeSelf);
        Frames(0.5f);
        Assert.True(over.activeSelf);
        Assert.Empty(Held);

        // Once 7 is held, the same pickup grants 9. A fresh pickup whose conditionalItemId is left
        // unset grants 3 directly.
        stage.ItemGetDialog(7);
        pickup.OnClickGetConditionally(9);
        Make<ItemGetController>().OnClickGetConditionally(3);
        Assert.Equal(new[] { 7, 9, 3 }, Held);
    }

    [Fact]
    public void ZoneTakesOneDroppedItem()
    {
        var zone = Make<TrapZoneController>("zone");
        stage.ItemGetDialog(1); stage.ItemGetDialog(2);
        var dragged = stage.UserItems.Select(i => i.GetComponent<ItemPrefabController>()).ToArray();
        Logged(() =>
        {
            foreach (var item in dragged)
            {
                item.OnBeginDrag(new PointerEventData());
                zone.OnDrop(new PointerEventData { pointerDrag = item.gameObject });
                item.OnEndDrag(new PointerEventData());
            }
        });
        // Only the first drop is reparented to the zone, and the second item stays under the item
        // list, so a zone holds one item.
        Assert.Same(zone.transform, dragged[0].transform.parent);
        Assert.Same(items.transform, dragged[1].transform.parent);
    }

    /// <summary>
    /// Creates the AudioManager and touch blocker that the Stage20 tests rely on. The blocker's
    /// Image is disabled first, so Blocked starts false.
    /// </summary>
    Stage20PrefabController Stage20(object fields)
    {
        Make<AudioManager>();
        Make<NoTouchColliderManager>().gameObject.AddComponent<Image>().enabled = false;
        return Make<Stage20PrefabController>(fields: fields);
    }

    static bool Blocked => NoTouchColliderManager.Instance.GetComponent<Image>().enabled;

    [Fact]
    public void Stage20KeysOpenInOrder()
    {
        GameObject close = Make("close"), open = Make("open", false), safe = Make("safe"), safeOpen = Make("safeOpen", false);
        var s = Stage20(new { kitchenCloseImage = close, kitchenOpenImage = open, safeboxClose = safe, safeboxOpen = safeOpen });
        // Key 2 is not held yet, so OpenKey shows the key-lock dialog and the kitchen stays
        // closed. After GetKey(2) stores item 81, the same call swaps the closed image for the
        // open one.
        s.StartCoroutine(s.OpenKey(2));
        Assert.True(locked.activeSelf);
        Assert.True(close.activeSelf);
        s.GetKey(2);
        Assert.Equal(new[] { 81 }, Held);
        s.StartCoroutine(s.OpenKey(2));
        Assert.False(close.activeSelf);
        Assert.True(open.activeSelf);
        // Here GetKey(6) comes before OpenKey(7), and that is enough for the safe to swap to its
        // open image.
        s.GetKey(6);
        s.StartCoroutine(s.OpenKey(7));
        Assert.True(safeOpen.activeSelf && !safe.activeSelf);
    }

    [Fact]
    public void Stage20WindowKeyBlocksTouchWhileTheCatKeyMoves()
    {
        var window = Make("window");
        var small = Make<Animator>("small");
        small.gameObject.AddComponent<WindowController>();
        small.gameObject.SetActive(false);
        var cat = Make<Animator>("cat");
        var s = Stage20(new { windowRightOpenImage = window, windowRightOpenImage2 = small.gameObject, catKeyImage = cat.gameObject });
        s.GetKey(6);
        // OpenKey(6) blocks touch at once and starts the small window's Open state. The cat's Move
        // starts after 0.5. Touch stays blocked until more than 1.0 and by 1.5 have passed.
        s.StartCoroutine(s.OpenKey(6));
        Assert.True(Blocked);
        Assert.Equal("Open", small.state);
        Assert.Null(cat.state);
        Frames(0.5f);
        Assert.Equal("Move", cat.state);
        Assert.True(small.gameObject.activeSelf && !window.activeSelf);
        Frames(0.5f);
        Assert.True(Blocked);
        Frames(0.5f);
        Assert.False(Blocked);
    }

    [Fact]
    public void Stage20HeartKeyLeadsToTheEnding()
    {
        // The door is an Image so the test can check that opening disables door.enabled.
        var door = Make<Image>("door");
        var open = Make("open", false);
        var s = Stage20(new { doorCloseGameObject = door.gameObject, doorOpenGameObject = open });
        // Stage is loaded single so its replacement by Ending can be seen. Ending loads after more
        // than 0.4 and by 0.5, and it is unloaded at the end so no loaded Ending scene is left
        // behind.
        LoadSceneHelper.LoadSingle("Stage");
        s.StartCoroutine(s.OnDropKeyHeart());
        Assert.True(Blocked && open.activeSelf && !door.enabled);
        Frames(0.4f);
        Assert.False(LoadSceneHelper.IsLoadedScene("Ending"));
        Frames(0.1f);
        Assert.True(LoadSceneHelper.IsLoadedScene("Ending"));
        Assert.False(LoadSceneHelper.IsLoadedScene("Stage"));
        LoadSceneHelper.UnLoad("Ending");
    }

    [Fact]
    public void Stage20OnionAndRobot()
    {
        GameObject onion = Make("onion"), cut = Make("cut", false), robotOpen = Make("robotOpen", false);
        var robot = Make<Animator>("robot");
        var s = Stage20(new { onionGameObject = onion, onionCutGameObject = cut, robot = robot.gameObject, robotOpen });
        s.ShowOnion();
        Assert.True(cut.activeSelf && !onion.activeSelf);
        s.OnClickRobot();
        Assert.Equal("Move", robot.state);
        // After 1.2 the robot's sequence has finished: robotOpen replaces the robot object and
        // touch is no longer blocked.
        Frames(1.2f);
        Assert.True(robotOpen.activeSelf && !robot.gameObject.activeSelf && !Blocked);
        // Four held items make the inventory full. Clicking the robot again then opens the full
        // dialog instead of starting Move, which the state staying null after the reset shows.
        for (int i = 0; i < 4; i++) stage.ItemGetDialog(i);
        robot.gameObject.SetActive(true);
        robot.state = null;
        s.OnClickRobot();
        Assert.True(full.activeSelf);
        Assert.Null(robot.state);
    }

    [Fact]
    public void PrinceOpensTheDoorOrEndsBadly()
    {
        GameObject close = Make("close"), open = Make("open", false);
        var stage8 = Make<Stage08PrefabController>(fields: new { doorCloseGameObject = close, doorOpenGameObject = open });
        var prince = Make<Animator>("prince");
        var controller = prince.gameObject.AddComponent<PrinceController>();
        // Set links the Stage08 controller after AddComponent, so the door calls act on its door
        // objects.
        Set(controller, new { prefabController = stage8 });
        controller.DoorOpen();
        Assert.True(open.activeSelf && !close.activeSelf && !over.activeSelf);
        // The door is reset so the swap can be seen again. ToBadEndDoorOpen also opens the
        // game-over dialog, which DoorOpen does not.
        close.SetActive(true); open.SetActive(false);
        controller.ToBadEndDoorOpen();
        Assert.True(open.activeSelf && !close.activeSelf && over.activeSelf);
        controller.ToBadEndGlassShoes();
        Assert.Equal("GalassShoesEnd", prince.state);
    }

    [Fact]
    public void CarpetAnimationClearsStage9()
    {
        var stage9 = Make<Stage09PrefabController>();
        // StageClear is called directly and sets IsSuccessFlg on the linked Stage09 controller.
        Make<EvleraCarpetAnimation>(fields: new { stage09PrefabController = stage9 }).StageClear();
        Assert.True(stage9.IsSuccessFlg);
    }

    [Fact]
    public void ClearBarShowsTheNextStageButton()
    {
        var next = Make("next", false);
        Make<StageClearBarController>(fields: new { nextStageButton = next }).EndAnimation();
        Assert.True(next.activeSelf);
    }

    [Fact]
    public void TouchBlockTogglesItsImage()
    {
        var block = Make<NoTouchColliderManager>();
        var image = block.gameObject.AddComponent<Image>();
        // Show toggles the Image's enabled flag, and that flag is what Blocked reads in the
        // Stage20 tests.
        block.Show(false);
        Assert.False(image.enabled);
        block.Show(true);
        Assert.True(image.enabled);
    }
}
