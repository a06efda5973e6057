using UnityEngine;

/// <summary>
/// Plays the game's clips. Background tunes replace each other and loop; the others play once.
/// </summary>
public class PlaySound : MonoBehaviour
{
    public static PlaySound instance = null;

    public AudioClip bgMusic;
    public AudioClip bgIntroFirst;
    public AudioClip bgIntroMid;
    public AudioClip bomb;
    public AudioClip catchedRock;
    public AudioClip catchedDiamond;
    public AudioClip collectDiamond;
    public AudioClip touch;
    public AudioClip timeTick;
    public AudioClip scoreAddAfter;

    private AudioSource _bgSource;
    private AudioSource _source;

    void Awake(){
        if (instance == null) {
            instance = this;
        }else if(instance != this){
            Destroy(gameObject);
        }
        _bgSource = gameObject.AddComponent<AudioSource>();
        _source = gameObject.AddComponent<AudioSource>();
    }

    private void _playBg(AudioClip clip){
        _bgSource.clip = clip;
        _bgSource.loop = true;
        _bgSource.Play();
    }

    public void playBgMusic(){ _playBg(bgMusic); }
    public void playBgIntroFirst(){ _playBg(bgIntroFirst); }
    public void playBgIntroMid(){ _playBg(bgIntroMid); }

    public void playBomb(){ _source.PlayOneShot(bomb); }
    public void playCatchedRock(){ _source.PlayOneShot(catchedRock); }
    public void playCatchedDiamond(){ _source.PlayOneShot(catchedDiamond); }
    public void playCollectDiamond(){ _source.PlayOneShot(collectDiamond); }
    public void playTouch(){ _source.PlayOneShot(touch); }
    public void playTimeTick(){ _source.PlayOneShot(timeTick); }
    public void playScoreAddAfter(){ _source.PlayOneShot(scoreAddAfter); }
}
