// The start: the engine's part. It makes the scenes and runs frames from typed lines (see README).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

// Registers one scene builder twice, loads the first scene, then drives the engine from standard
// input. Each line either moves the mouse in screen pixels, optionally ending in "click", or asks
// to "wait" some seconds. After the frames for that line run, it prints the position of the cursor
// object.
SceneManager.scenesInBuild.Add(MakeScene);
SceneManager.scenesInBuild.Add(MakeScene);
// LoadScene drops every object not marked kept, then calls the builder, so the scene exists before
// the first frame.
SceneManager.LoadScene(0);
for (string line; (line = Console.ReadLine()) != null;)
{
    string[] words = line.Split(' ');
    if (words[0] != "wait")
        Input.mousePosition = new Vector2(float.Parse(words[0]), float.Parse(words[1]));
    // The flag stays set for every frame this line runs; a wait line leaves the mouse where it
    // was.
    Input.leftButtonDown = line.EndsWith("click");
    // "wait 2.5" gives Math.Round(25) = 25 frames of 0.1 s; any other line runs one frame.
    for (int frames = words[0] == "wait" ? (int)Math.Round(float.Parse(words[1]) * 10) : 1; frames > 0; frames--)
        Engine.Frame(0.1f);
    Console.WriteLine("cursor " + Engine.objects.First(o => o.tag == "Player").transform.position);
}

// Each object made here sits at y = 3 with a collider, which the stub's raycast and trigger checks
// need.
GameObject Make(string name, float x)
{
    GameObject gameObject = new GameObject(name);
    gameObject.transform.position = new Vector2(x, 3);
    gameObject.AddComponent<Collider2D>();
    return gameObject;
}

// A cena, como o ficheiro de cena do Unity a faria.
void MakeScene()
{
    GameObject cursor = Make("Cursor", 0);
    cursor.tag = "Player";
    // The raycast stub skips layer 2, so clicks reach what lies under the cursor.
    cursor.layer = 2;
    cursor.AddComponent<Mouse>();
    VignetteBehaviour vignette = new GameObject("Vignette").AddComponent<VignetteBehaviour>();
    AudioSource badNoise = new GameObject("BadNoise").AddComponent<AudioSource>();
    badNoise.Play();
    GameManager gameManager = new GameObject("GameManager").AddComponent<GameManager>();
    gameManager.blackUp = new GameObject("BlackUp").AddComponent<Animator>();
    gameManager.blackDown = new GameObject("BlackDown").AddComponent<Animator>();
    gameManager.audioManager = badNoise.gameObject.AddComponent<AudioManager>();
    gameManager.audioManager.sources = new[] { badNoise };
    gameManager.timeToNext = 3;
    GameObject prefab = new GameObject("Vibration");
    foreach (var (name, x, bad) in new[] { ("BadObject", 2, true), ("GoodObject", 4, false) })
    {
        ObjectBehaviour behaviour = Make(name, x).AddComponent<ObjectBehaviour>();
        behaviour.gameObject.AddComponent<Animator>();
        // Engine.Set writes fields by reflection, non-public ones included, and throws if the
        // field does not exist.
        Engine.Set(behaviour, "particleVibrationPrefab", prefab);
        Engine.Set(behaviour, "badVibrations", bad);
        Engine.Set(behaviour, "vignetteBehaviour", vignette);
        Engine.Set(behaviour, "gameManager", gameManager);
    }
    GameObject info = Make("Info", 6);
    info.AddComponent<AudioSource>();
    // ClickBehavior plays the AudioSource it gets from this same object.
    info.AddComponent<ClickBehavior>();
    GameObject soundTrack = new GameObject("SoundTrack");
    soundTrack.AddComponent<AudioSource>().Play();
    soundTrack.AddComponent<SoundTrack>();
}
