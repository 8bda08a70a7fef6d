/*
 * Builds the settings screen. It toggles sound and music, signs in to or out of the social
 * platform, opens a rating link, starts a coin purchase and returns to the start scenes. Every
 * button handler works the same way: it plays the click clip only if sound is on, then starts a
 * coroutine that waits the clip's length before acting. The sound and music flags, the signed-in
 * flag and the coin count live on the shared MainClass instance, so other scenes see the changes.
 */
using GooglePlayGames;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Settings : MonoBehaviour
{
    public Button rate, back, signIn, music, sound, coins;
    public Text signedInText, coinsAll;
    bool signedIn;
    public Camera cam;
    public AudioSource audios;

    void Start()
    {
        // Labels are filled from the current state before the listeners are attached, so the
        // screen opens showing the stored values.
        setSettings();
        rate.onClick.AddListener(Rate);
        back.onClick.AddListener(Back);
        signIn.onClick.AddListener(SignIn);
        music.onClick.AddListener(Music);
        sound.onClick.AddListener(Sound);
        coins.onClick.AddListener(Coins);
        // The coin count is read only once here, so a purchase made from this screen does not
        // refresh this text.
        coinsAll.text = MainClass.instance.coinCount.ToString();
    }
    void setSettings()
    {
        if (Social.localUser.authenticated)
        {
            signedInText.text = "Sign Out";
        }
        else
        {
            signedInText.text = "Sign In";
        }
        if (MainClass.instance.soundActive)
        {
            sound.transform.GetChild(0).GetComponent<Text>().text = "sound On";
        }
        else
        {
            sound.transform.GetChild(0).GetComponent<Text>().text = "sound Off";
        }
        if (MainClass.instance.musicActive)
        {
            music.transform.GetChild(0).GetComponent<Text>().text = "music On";
        }
        else
        {
            music.transform.GetChild(0).GetComponent<Text>().text = "music Off";
        }
    }
    void SignIn()
    {
        if (MainClass.instance.soundActive)
            audios.Play();
        // The wait uses the clip length even when sound is off, so the delay is the same either
        // way. This requires audios.clip to be assigned.
        StartCoroutine(WaitForSecSignIn(audios.clip.length));
    }
    IEnumerator WaitForSecSignIn(float sec)
    {
        yield return new WaitForSeconds(sec);
        if (!Social.localUser.authenticated)
        {
            // Authentication finishes in a callback. On failure the label and
            // MainClass.instance.signedIn are left unchanged.
            Social.localUser.Authenticate((bool success) => {
                if (success)
                {
                    signedInText.text = "Sign Out";
                    MainClass.instance.signedIn = true;
                }
            });
        }
        else
        {
            // Sign-out calls the Play Games platform directly and needs no callback, so the flag
            // and label are updated at once.
            PlayGamesPlatform.Instance.SignOut();
            MainClass.instance.signedIn = false;
            signedInText.text = "Sign In";
        }
    }
    IEnumerator WaitForSecMusic(float sec)
    {
        yield return new WaitForSeconds(sec);
        if (MainClass.instance.musicActive)
        {
            music.transform.GetChild(0).GetComponent<Text>().text = "Music Off";
            // Only the shared flag changes here. Whatever plays music has to read
            // MainClass.instance.musicActive.
            MainClass.instance.musicActive = false;
        }
        else
        {
            music.transform.GetChild(0).GetComponent<Text>().text = "Music On";
            MainClass.instance.musicActive = true;
        }
    }

    IEnumerator WaitForSecSound(float sec)
    {
        yield return new WaitForSeconds(sec);
        // The click for this button was chosen from the old state, so turning sound on plays no
        // click, while turning it off still plays one.
        if (MainClass.instance.soundActive)
        {
            sound.transform.GetChild(0).GetComponent<Text>().text = "sound Off";
            MainClass.instance.soundActive = false;
        }
        else
        {
            sound.transform.GetChild(0).GetComponent<Text>().text = "sound On";
            MainClass.instance.soundActive = true;
        }
    }
    IEnumerator WaitForSecRate(float sec)
    {
        yield return new WaitForSeconds(sec);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.Cube");
    }
    IEnumerator WaitForSecBuy(float sec)
    {
        yield return new WaitForSeconds(sec);
        Purchaser.instance.BuyConsumable();
    }
    IEnumerator WaitForSecBack(float sec)
    {
        yield return new WaitForSeconds(sec);
        // The unload runs asynchronously. The two scenes are then loaded additively next to any
        // scenes already open.
        SceneManager.UnloadSceneAsync("Settings");
        SceneManager.LoadScene("StartScene", LoadSceneMode.Additive);
        SceneManager.LoadScene("SceneNormal", LoadSceneMode.Additive);
    }
    void Coins()
    {
        if (MainClass.instance.soundActive)
            audios.Play();
        StartCoroutine(WaitForSecBuy(audios.clip.length));
    }
    void Rate()
    {
        if (MainClass.instance.soundActive)
            audios.Play();
        StartCoroutine(WaitForSecRate(audios.clip.length));
    }
    void Music()
    {
        if (MainClass.instance.soundActive)
            audios.Play();
        StartCoroutine(WaitForSecMusic(audios.clip.length));
    }
    void Sound()
    {
        if (MainClass.instance.soundActive)
            audios.Play();
        StartCoroutine(WaitForSecSound(audios.clip.length));
    }
    void Back()
    {
        if (MainClass.instance.soundActive)
            audios.Play();
        StartCoroutine(WaitForSecBack(audios.clip.length));
    }
}
