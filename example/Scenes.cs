// The game's two scenes, built in code with the fields that Unity's inspector would set.
using UnityEngine;

/// <summary>
/// Maps each scene name to a builder. Engine.Load drops every object not kept and then calls the
/// builder, so each load creates that scene's objects anew with the values the inspector would
/// hold.
/// </summary>
public static class Scenes
{
    public static void Add()
    {
        // Engine.Load indexes this dictionary directly, so a scene name not added here throws
        // KeyNotFoundException.
        Engine.scenes["Titelscreen"] = Titelscreen;
        Engine.scenes["Game"] = Game;
    }

    static void Titelscreen()
    {
        new GameObject("Titlescreen").AddComponent<Titlescreen>();
        var audio = new GameObject("AudioManager").AddComponent<AudioManager>();
        // The sounds are set before any frame runs, so they are in place when the next
        // Engine.Frame wakes and starts the manager.
        audio.sounds = new[]
        {
            new Sound { name = "Theme", type = Sound.SoundType.Theme, clip = new AudioClip { name = "theme" }, volume = 0.5f, pitch = 1f, loop = true },
            new Sound { name = "horn", type = Sound.SoundType.Background, clip = new AudioClip { name = "horn" }, volume = 0.8f, pitch = 1.2f },
        };
    }

    static void Game()
    {
        var endUi = Make("EndUI", 0, 0);
        var ui = endUi.AddComponent<UiAppear>();
        ui.canvas = endUi.AddComponent<Canvas>();
        for (int i = 1; i <= 15; i++)
        {
            // Img01 to Img15 sit in a row at x -7 to 7, y -10, under EndUI. Reflection then stores
            // each in the UiAppear field of the same name; a missing field makes GetField return
            // null and SetValue throw.
            var image = Make("Img" + i.ToString("00"), i - 8, -10, endUi.transform).AddComponent<UnityEngine.UI.Image>();
            typeof(UiAppear).GetField("img" + i.ToString("00")).SetValue(ui, image);
        }

        var player = Make("Player", 0, 0);
        player.tag = "Player";
        // A solid box: a pair of non-trigger boxes gets OnCollision messages, and any pair with a
        // trigger in it gets OnTrigger messages.
        Box(player, 1, false);
        var movment = player.AddComponent<PlayerMovment>();
        movment.playerSpeed = 5;
        movment.turnSpeed = 450;
        movment.playerAnimator = player.AddComponent<Animator>();
        var inventory = player.AddComponent<Inventory>();
        inventory.slots = new[] { Make("Slot1", -1, -9), Make("Slot2", 1, -9) };
        inventory.isFull = new bool[2];

        Make("AutoMover", 10, -8).AddComponent<AutoMovment>();

        // Box returns the collider, so .gameObject leads back to the new object. The car patrols
        // between x -5 and 5, while Car1 and Car2 patrol between y -6 and 6.
        var car = Box(Make("Car", -4, -2), 1, false).gameObject.AddComponent<Car>();
        car.p0 = Make("CarPoint0", -5, -2);
        car.p1 = Make("CarPoint1", 5, -2);
        car.movingright = true;
        var car1 = Box(Make("Car1", -8, 0), 1, false).gameObject.AddComponent<Car1>();
        car1.p0 = Make("Car1Point0", -8, -6);
        car1.p1 = Make("Car1Point1", -8, 6);
        car1.speed = 0.05f;
        car1.movingright = true;
        var car2 = Box(Make("Car2", 9, 0), 1, false).gameObject.AddComponent<Car2>();
        car2.p0 = Make("Car2Point0", 9, -6);
        car2.p1 = Make("Car2Point1", 9, 6);
        car2.speed = 0.05f;
        car2.movingright = true;

        // Each house is a trigger with its own End object, and all four share the one end canvas.
        var house = Box(Make("House", 6, 0), 1, true).gameObject.AddComponent<House>();
        house.objectToDisable = Make("End", 0, 2);
        house.canvas = ui.canvas;
        var house1 = Box(Make("House1", 6, 6), 1, true).gameObject.AddComponent<House1>();
        house1.objectToDisable = Make("End1", 0, 2);
        house1.canvas = ui.canvas;
        var house2 = Box(Make("House2", -6, 6), 1, true).gameObject.AddComponent<House2>();
        house2.objectToDisable = Make("End2", 0, 2);
        house2.canvas = ui.canvas;
        var house3 = Box(Make("House3", 0, -6), 1, true).gameObject.AddComponent<House3>();
        house3.objectToDisable = Make("End3", 0, 2);
        house3.canvas = ui.canvas;

        // The NPC box has size 2, so against the player's size 1 they touch while their centres
        // are under (2+1)/2 = 1.5 apart on both axes.
        var npc = Box(Make("NPC", -5, 0), 2, true).gameObject.AddComponent<NPCThought>();
        npc.objectToDisable = Make("Thought", -5, 1.5f, npc.transform);

        var prefabs = Make("Prefabs", 0, 0);
        // Prefabs is inactive, so ItemButton under it is inactive in the hierarchy. It gets no
        // frames or contacts and serves only as a template to copy.
        prefabs.SetActive(false);
        var itemButton = Make("ItemButton", 0, 0, prefabs.transform);
        for (int i = 1; i <= 3; i++)
        {
            // Pickups 01, 02 and 03 stand at x 0, y 3, 5 and 7.
            var pickup = Box(Make(i.ToString("00"), 0, 1 + 2 * i), 1, true).gameObject.AddComponent<Pickup>();
            pickup.itemButton = itemButton;
            pickup.Ui = endUi;
        }
    }

    /// <summary>
    /// The parent is only linked here; the child keeps this world position.
    /// </summary>
    static GameObject Make(string name, float x, float y, Transform parent = null)
    {
        var o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        o.transform.parent = parent;
        return o;
    }

    static BoxCollider2D Box(GameObject o, float size, bool isTrigger)
    {
        var box = o.AddComponent<BoxCollider2D>();
        box.size = new Vector2(size, size);
        box.isTrigger = isTrigger;
        return box;
    }
}
