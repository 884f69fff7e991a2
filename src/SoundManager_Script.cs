/*
 * Keeps one audio object that persists across scene loads and sends clips to AudioSource
 * components on its children, picked by child index. Child 0 plays music, child 2 plays effects
 * and button clicks, and child 3 plays level fail or complete clips. Awake keeps the first
 * instance in the static field and destroys later copies, so other code reaches the audio through
 * that field. The slider handlers apply a volume and store it in PlayerPrefs, while the set_
 * methods apply a given volume and move the slider without storing it.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundManager_Script : MonoBehaviour
{
    
    /// <summary>
    /// Set by the first Awake to run; later instances leave it unchanged and destroy their own
    /// object.
    /// </summary>
    public static SoundManager_Script _instance;

    public Slider volumeSilder;
    public Slider musicSilder;

    //main menu sounds
    public AudioClip mmSound;

    //inside-game playing sounds
    public AudioClip gpSound;

    //buttonClick sound
    public AudioClip buttonClick;

    //level fail/complete sound
    public AudioClip levelFail;
    public AudioClip levelComplete;

    //others sfx
    public AudioClip explosion;
    public AudioClip trainBrake;
    public AudioClip miniGunSound;
    public AudioClip rocketLauncherSound;
    public AudioClip flyingSound;
    public AudioClip robotFiringSound;
    public AudioClip robotExplosion;

    void Awake(){
        if(_instance == null){
            _instance = this;
        }else if(_instance != this){
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }

    public void changeVolume ()
    {
            AudioListener.volume = volumeSilder.value;
            // The slider value is stored under its own key here, while set_AudioListinerVolume
            // applies a volume without storing it.
            PlayerPrefs.SetFloat("savedVolume", volumeSilder.value);
    }

    public void changeMusic_Vol(){
        transform.GetChild(0).GetComponent<AudioSource>().volume = musicSilder.value;
        PlayerPrefs.SetFloat("savedMusicVolume", musicSilder.value);
    }

    public void set_AudioListinerVolume(float volume){
        AudioListener.volume = volume;
        volumeSilder.value = volume;
    }

    public void set_AudioListinerMusic(float volume){
        transform.GetChild(0).GetComponent<AudioSource>().volume = volume;
        musicSilder.value = volume;
    }

    public void playMusic_Sound(AudioClip clip){
        transform.GetChild(0).GetComponent<AudioSource>().clip = clip;
        transform.GetChild(0).GetComponent<AudioSource>().Play();
    }

    public void playMusic_Sound(AudioClip clip, float intensity){
        transform.GetChild(0).GetComponent<AudioSource>().clip = clip;
        transform.GetChild(0).GetComponent<AudioSource>().Play();
        // The volume is set after Play starts, and it stays at intensity for later music until
        // something changes it.
        transform.GetChild(0).GetComponent<AudioSource>().volume = intensity;
    }

    public void gp_Sound_Stop(){
        transform.GetChild(0).GetComponent<AudioSource>().Stop();
    }

    public void gp_Sound_Resume(){
        transform.GetChild(0).GetComponent<AudioSource>().Play();
    }

    public void otherSfx_Sounds(AudioClip clip, bool islooping){
        transform.GetChild(2).GetComponent<AudioSource>().clip = clip;
        transform.GetChild(2).GetComponent<AudioSource>().Play();
        // This source is shared with buttonClickSound, so a click replaces any effect that is
        // playing and sets loop back to false.
        transform.GetChild(2).GetComponent<AudioSource>().loop = islooping; 
    }

    public void otherSfx_SoundsStop(){
        transform.GetChild(2).GetComponent<AudioSource>().Stop();
    }

    public void buttonClickSound(){
        transform.GetChild(2).GetComponent<AudioSource>().clip = buttonClick;
        transform.GetChild(2).GetComponent<AudioSource>().loop = false;
        transform.GetChild(2).GetComponent<AudioSource>().Play(); 
    }

    /// <summary>
    /// Uses its own child so a result clip does not cut off music or effects.
    /// </summary>
    public void levelFail_Or_CompleteSound(AudioClip clip)
    {
        transform.GetChild(3).GetComponent<AudioSource>().clip = clip;
        transform.GetChild(3).GetComponent<AudioSource>().Play();
    }

    public void Stop_levelFail_Or_CompleteSound()
    {
        transform.GetChild(3).GetComponent<AudioSource>().Stop();
    }

}
