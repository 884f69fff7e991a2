/*
 * Checks the sound manager against scenes from Program.Scene, reading the listener volume, saved
 * prefs, slider values and the clip, volume, loop and play state of child sources 0, 2 and 3.
 * xUnit runs the constructor before each test, and it clears the static instance and sets both
 * saved volumes to 0.9 before building the scene. PlayerPrefs and AudioListener are static, so
 * values left by one test stay visible to the next.
 */
using UnityEngine;
using Xunit;
using static UnityEngine.PlayerPrefs;

public class SoundManagerTests
{
    SoundManager_Script manager;

    public SoundManagerTests()
    {
        // OneManager expects a later scene to be destroyed while an instance is held, so any
        // instance left by an earlier test is cleared first.
        SoundManager_Script._instance = null;
        SetFloat("savedVolume", 0.9f);
        SetFloat("savedMusicVolume", 0.9f);
        manager = Program.Scene();
    }

    AudioSource Child(int index) => manager.transform.GetChild(index).GetComponent<AudioSource>();

    [Fact]
    public void OneManager()
    {
        Assert.True(Program.Scene().gameObject.destroyed);
        Assert.Same(manager, SoundManager_Script._instance);
    }

    [Fact]
    public void MasterVolume()
    {
        manager.volumeSilder.value = 0.3f;
        manager.changeVolume();
        Assert.Equal((0.3f, 0.3f), (AudioListener.volume, GetFloat("savedVolume", 1)));
    }

    [Fact]
    public void MusicVolume()
    {
        manager.musicSilder.value = 0.6f;
        manager.changeMusic_Vol();
        Assert.Equal((0.6f, 0.6f), (Child(0).volume, GetFloat("savedMusicVolume", 1)));
    }

    [Fact]
    public void SavedVolumes()
    {
        manager.set_AudioListinerVolume(0.2f);
        manager.set_AudioListinerMusic(0.4f);
        // The set_ calls move the listener, the music source and both sliders, but they must leave
        // the saved 0.9 values unchanged.
        Assert.Equal((0.2f, 0.2f, 0.4f, 0.4f, 0.9f, 0.9f),
            (AudioListener.volume, manager.volumeSilder.value, Child(0).volume, manager.musicSilder.value, GetFloat("savedVolume", 1), GetFloat("savedMusicVolume", 1)));
    }

    [Fact]
    public void Music()
    {
        manager.playMusic_Sound(manager.gpSound, 0.7f);
        Assert.Equal((manager.gpSound, 0.7f, true), (Child(0).clip, Child(0).volume, Child(0).isPlaying));
        manager.gp_Sound_Stop();
        Assert.False(Child(0).isPlaying);
        manager.playMusic_Sound(manager.mmSound);
        Assert.Equal((manager.mmSound, true), (Child(0).clip, Child(0).isPlaying));
        manager.gp_Sound_Stop();
        manager.gp_Sound_Resume();
        Assert.True(Child(0).isPlaying);
    }

    [Fact]
    public void LoopingEffect()
    {
        manager.otherSfx_Sounds(manager.explosion, true);
        Assert.Equal((manager.explosion, true, true), (Child(2).clip, Child(2).loop, Child(2).isPlaying));
        manager.otherSfx_SoundsStop();
        Assert.False(Child(2).isPlaying);
    }

    [Fact]
    public void ButtonClick()
    {
        // Stopping a looping effect first checks that the click sets loop back to false on the
        // shared child 2.
        manager.otherSfx_Sounds(manager.explosion, true);
        manager.otherSfx_SoundsStop();
        manager.buttonClickSound();
        Assert.Equal((manager.buttonClick, false, true), (Child(2).clip, Child(2).loop, Child(2).isPlaying));
    }

    [Fact]
    public void LevelEnd()
    {
        manager.levelFail_Or_CompleteSound(manager.levelFail);
        Assert.Equal((manager.levelFail, true), (Child(3).clip, Child(3).isPlaying));
        manager.Stop_levelFail_Or_CompleteSound();
        Assert.False(Child(3).isPlaying);
    }
}
