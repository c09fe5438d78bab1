// Plays the Unity engine's part: builds the game scene, runs its frames and sends the scripts their messages.
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
    /// <summary>
    /// Sets every reference before Start is sent, so Start sees playerNumber and an already hidden
    /// SettlementUI; the three location points lie at x 0, 10 and 20, each at y 5 and z 20.
    /// </summary>
    public static GameMain Scene(int players)
    {
        var gm = new GameObject("GameMain").AddComponent<GameMain>();
        gm.ScoringText = new GameObject("ScoringText").AddComponent<Text>();
        gm.SettlementText = new GameObject("SettlementText").AddComponent<Text>();
        gm.SettlementUI = new GameObject("SettlementUI");
        gm.SettlementUI.SetActive(false);
        gm.Green = new GameObject("Green").AddComponent<Animator>();
        gm.Rad = new GameObject("Rad").AddComponent<Animator>();
        gm.Destination = new GameObject("Destination");
        gm.Locationchanges = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            gm.Locationchanges[i] = new GameObject("Location" + i).transform;
            gm.Locationchanges[i].position = new Vector3(10 * i, 5, 20);
        }
        gm.playerNumber = players;
        // Reaches each component of the object by reflection; the Transform has no Start method
        // and is skipped.
        gm.gameObject.SendMessage("Start");
        return gm;
    }

    public static Player Player(GameMain gm)
    {
        var player = new GameObject("Player").AddComponent<Player>();
        player.GM = gm;
        return player;
    }

    public static void Touch(Player player, GameObject other)
    {
        // Reuses an existing Collider, including a SphereCollider added by an earlier touch, so
        // repeated touches add no further colliders.
        player.gameObject.SendMessage("OnTriggerEnter", other.GetComponent<Collider>() ?? other.AddComponent<SphereCollider>());
    }

    public static void Frames(GameMain gm, float deltaTime, int count)
    {
        // Time.deltaTime is a global, so it stays set after this call returns.
        Time.deltaTime = deltaTime;
        for (int frame = 0; frame < count; frame++)
        {
            gm.gameObject.SendMessage("Update");
        }
    }

    public static void Main()
    {
        new GameObject("Menu").AddComponent<Button>().ConversionScene("Game");
        var gm = Scene(1);
        var player = Player(gm);
        // Twenty-four frames of 0.5 seconds give 12 seconds of game time.
        Frames(gm, 0.5f, 24);
        Input.mousePosition = new Vector3(3, 4, 0);
        player.gameObject.SendMessage("OnMouseDrag");
        var transfer = new GameObject("transfer");
        Touch(player, transfer);
        Touch(player, transfer);
        Touch(player, gm.Rad.gameObject);
        // The first touch of transfer gave it a Player, as the tests check; that recruit now
        // reaches the Destination.
        Touch(transfer.GetComponent<Player>(), gm.Destination);
        MonoBehaviour.print($"{Application.loadedLevelName} {gm.ScoringText.text} {player.transform.position} players {gm.playerNumber}");
        MonoBehaviour.print(gm.SettlementText.text);
    }
}
