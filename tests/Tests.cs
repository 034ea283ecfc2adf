/*
 * Runs the scene under xUnit and checks three flows by stepping the clock and reading state. The
 * coin is counted and then shown again or not, the destination opens the panel for the selected
 * level, and the boy takes a held item before the level advances. The clock, PlayerPrefs and the
 * object list are static, so the coin test counts from the total it finds rather than from zero.
 */
using UnityEngine;
using Xunit;

public class Tests
{
    [Theory, InlineData(1, true), InlineData(-1, false)]
    public void CoinIsCountedThenRespawnsOrIsDestroyed(int reSpawnAfter, bool shownAgain)
    {
        var scene = new Scene();
        var manager = UnityEngine.Object.FindObjectOfType<GameplayManager>();
        var coins = manager.CoinsCollected;
        scene.Coin.ReSpawnAfter = reSpawnAfter;
        scene.Trigger("OnTriggerEnter", scene.Coin);
        // Time.Step rounds to whole 1/64 s ticks, so 0.9 s stays short of a one-second respawn and
        // the further 0.2 s passes it.
        Time.Step(0.9f);
        Assert.Equal((coins + 1, false), (manager.CoinsCollected, scene.Coin.gameObject.activeInHierarchy));
        Time.Step(0.2f);
        Assert.Equal(shownAgain, scene.Coin.gameObject.activeInHierarchy);
    }

    [Theory, InlineData(1), InlineData(2), InlineData(3), InlineData(4)]
    public void DestinationOpensTheSelectedPanel(int level)
    {
        PlayerPrefs.SetInt("SelectedLevel", level);
        var scene = new Scene();
        var destination = scene.Destination;
        (bool, bool, bool) Open() => (destination.QuestionDialogue.activeSelf, destination.PetPurchase.activeSelf, destination.GoldCanvas.activeSelf);
        // Any tag but PlayerCollider must open nothing. Level 4 expects no panel, and level 3's
        // gold canvas stays open after both close calls.
        scene.Player.tag = "Enemy";
        scene.Trigger("OnTriggerEnter", destination);
        Assert.Equal((false, false, false), Open());
        scene.Player.tag = "PlayerCollider";
        scene.Trigger("OnTriggerEnter", destination);
        Assert.Equal((level == 1, level == 2, level == 3), Open());
        destination.CloseDialogue();
        destination.ClosePetDialogue();
        Assert.Equal((false, false, level == 3), Open());
    }

    [Theory, InlineData(true), InlineData(false)]
    public void BoyTakesAHeldItemThenTheLevelCompletes(bool held)
    {
        var scene = new Scene();
        var boy = scene.Boy;
        if (!held)
            scene.Controller.Levels[0].CharacterHand.transform.GetChild(0).SetParent(null);
        scene.Trigger("OnTriggerEnter", boy);
        scene.Trigger("OnTriggerExit", boy);
        scene.Trigger("OnTriggerEnter", boy);
        // The asserted 45 degrees matches facing from the origin toward the player at (1, 0, 1),
        // since atan2(1, 1) is 45 degrees.
        Assert.Equal((45f, true, boy.HelpText), (boy.transform.localRotation.eulerAngles.y, boy.DialogBox.activeSelf, boy.Dialog.text));
        // The steps add up to 1.35, 3.85, 6.75 and 6.85 s, so the level must advance between the
        // last two.
        Time.Step(1.35f);
        Assert.Equal((!held, held, held, held, held ? 1 : 0), (scene.Player.GetComponent<Animator>().enabled, scene.Player.GetComponent<Rigidbody>().isKinematic,
            scene.Controller.Levels[0].Character.GetComponent<Animator>().GetBool("GiveItem"), boy.GetComponent<Animator>().GetBool("TakeItem"), boy.HandGrabPoint.transform.childCount));
        Time.Step(2.5f);
        Assert.Equal(held ? boy.ThanksText : boy.HelpText, boy.Dialog.text);
        Time.Step(2.9f);
        Assert.Equal((held, 0), (boy.Confetti.activeSelf, scene.Controller.currentLevel));
        Time.Step(0.1f);
        Assert.Equal(held ? 1 : 0, scene.Controller.currentLevel);
        scene.Trigger("OnTriggerExit", boy);
        Assert.False(boy.DialogBox.activeSelf);
    }
}
