// The engine's part, and the start.
using UnityEngine;

/// <summary>
/// Builds one scene by hand. Field initializers run first, and each Add makes a new game object
/// holding one script. The constructor then wires the fields those scripts read, and Play advances
/// the clock and prints the state once each simulated second.
/// </summary>
public class Scene
{
    /// <summary>
    /// Tagged Player and placed at (1, 0, 1), away from the other objects, which stay at the
    /// origin.
    /// </summary>
    public GameObject Player = new() { tag = "Player" };
    GameplayManager Manager = Add<GameplayManager>();
    public CollectCoin Coin = Add<CollectCoin>();
    public DestinationPoint Destination = Add<DestinationPoint>();
    public GamePlayController Controller = Add<GamePlayController>();
    public TakeItem Boy = Add<TakeItem>();

    public Scene()
    {
        Player.AddComponent<Collider>();
        Player.AddComponent<Animator>();
        Player.AddComponent<Rigidbody>();
        Player.transform.position = new(1, 0, 1);
        var basics = Add<Basics>();
        basics.cubeA = new GameObject().transform;
        basics.cubeB = new GameObject().transform;
        Add<Sequences>().target = new GameObject().transform;
        Coin.transform.SetParent(new GameObject().transform);
        // Each assignment yields the new panel, so in one pass the fields are set and every panel
        // starts hidden.
        foreach (var panel in new[] { Destination.QuestionDialogue = new(), Destination.PetPurchase = new(), Destination.GoldCanvas = new(), Boy.DialogBox = new() })
            panel.SetActive(false);
        var level = new Level { Character = new(), CharacterHand = new() };
        level.Character.AddComponent<Animator>();
        // Puts one child under the hand: the held item that a test detaches for the empty-hand
        // case.
        new GameObject().transform.SetParent(level.CharacterHand.transform);
        Controller.ThirdPerson = Player;
        // A second, empty level lets LevelComplete move currentLevel from 0 to 1, where it then
        // stays.
        Controller.Levels = [level, new()];
        Boy.gameObject.AddComponent<Animator>();
        Boy.gpController = Controller;
        Boy.HandGrabPoint = new();
        Boy.Dialog = Boy.DialogBox.AddComponent<UnityEngine.UI.Text>();
        Boy.Confetti = new();
        Boy.HelpText = "Help me";
        Boy.ThanksText = "Thanks";
    }

    static T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

    /// <summary>
    /// Calls the named method on every script of the trigger's object and passes the player's
    /// collider, as a contact would.
    /// </summary>
    public void Trigger(string message, Component trigger) => trigger.gameObject.SendMessage(message, Player.GetComponent<Collider>());

    public static void Main(string[] args)
    {
        PlayerPrefs.SetInt("SelectedLevel", int.Parse(args[0]));
        new Scene().Play(int.Parse(args[1]));
    }

    void Play(int reSpawnAfter)
    {
        Coin.ReSpawnAfter = reSpawnAfter;
        Time.Step(0.5f);
        foreach (var trigger in new Component[] { Coin, Destination, Boy })
            Trigger("OnTriggerEnter", trigger);
        for (var second = 1; second <= 8; second++)
        {
            Time.Step(1);
            Console.WriteLine($"{second} s: coins {Manager.CoinsCollected}, coin {Coin.gameObject.activeInHierarchy}, panels {Destination.QuestionDialogue.activeSelf}/{Destination.PetPurchase.activeSelf}/{Destination.GoldCanvas.activeSelf}, "
                + $"facing {Boy.transform.localRotation.eulerAngles.y}, dialog {Boy.DialogBox.activeSelf} '{Boy.Dialog.text}', hand {Boy.HandGrabPoint.transform.childCount}, confetti {Boy.Confetti.activeSelf}, level {Controller.currentLevel}");
        }
    }
}
