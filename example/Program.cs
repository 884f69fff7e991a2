// Does the engine's part: builds and drives the sound manager.
using System;
using UnityEngine;
using UnityEngine.UI;
using static UnityEngine.PlayerPrefs;

// Scene gives a fresh manager on a new root, so the clip names that Step prints are the names of
// the manager's AudioClip fields.
var manager = Program.Scene();
manager.set_AudioListinerVolume(GetFloat("savedVolume", 1));
manager.set_AudioListinerMusic(GetFloat("savedMusicVolume", 1));
Step("saved volumes");
manager.playMusic_Sound(manager.mmSound);
Step("menu music");
manager.volumeSilder.value = float.Parse(args.Length > 1 ? args[0] : "0.5");
manager.musicSilder.value = float.Parse(args.Length > 1 ? args[1] : "0.5");
manager.changeVolume();
manager.changeMusic_Vol();
Step("sliders");
manager.playMusic_Sound(manager.gpSound, 0.8f);
Step("game music");
manager.otherSfx_Sounds(manager.miniGunSound, true);
Step("effect");
manager.buttonClickSound();
Step("click");
manager.otherSfx_SoundsStop();
Step("effect stop");
manager.gp_Sound_Stop();
Step("music stop");
manager.gp_Sound_Resume();
Step("music resume");
manager.levelFail_Or_CompleteSound(manager.levelComplete);
Step("level end");
manager.Stop_levelFail_Or_CompleteSound();
Step("level end stop");
// Builds a second scene while the first manager still exists, to print whether it was destroyed; a
// pref that was never saved prints as 0.
Console.WriteLine($"second destroyed {Program.Scene().gameObject.destroyed}, saved {GetFloat("savedVolume", 0)} {GetFloat("savedMusicVolume", 0)}");

// Prints the listener volume, then the clip, volume, loop and play state of children 0, 2 and 3;
// child 1 is not shown.
void Step(string step)
{
    Console.Write($"{step}: listener {AudioListener.volume}");
    foreach (var i in new[] { 0, 2, 3 })
    {
        var source = manager.transform.GetChild(i).GetComponent<AudioSource>();
        Console.Write($" | {i}: {source.clip?.name} {source.volume} loop {source.loop} playing {source.isPlaying}");
    }
    Console.WriteLine();
}

public partial class Program
{
    public static SoundManager_Script Scene()
    {
        var root = new GameObject("SoundManager");
        for (var i = 0; i < 4; i++)
            new GameObject("Source").AddComponent<AudioSource>().transform.SetParent(root.transform);
        // AddComponent runs a non-public Awake declared on the manager at once, before the sliders
        // and clips below are set.
        var manager = root.AddComponent<SoundManager_Script>();
        manager.volumeSilder = new Slider();
        manager.musicSilder = new Slider();
        // Only public fields of type AudioClip get a new clip, named after the field.
        foreach (var field in typeof(SoundManager_Script).GetFields())
            if (field.FieldType == typeof(AudioClip))
                field.SetValue(manager, new AudioClip { name = field.Name });
        return manager;
    }
}
