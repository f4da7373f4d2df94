/*
 * Plays the clips in songs one after another and loops back to the first, with on-screen next and
 * previous buttons. Awake gives each clip its own AudioSource, and a coroutine plays the clip at
 * index num, waits its length, then advances. The buttons stop the coroutine, move num and set
 * nextSong, which Update reads to restart playback.
 */
using System.Collections;
using UnityEngine;
 
[RequireComponent(typeof(AudioSource))]
 
public class AudioScript : MonoBehaviour
{
    public AudioClip engineStartClip;
    public AudioClip engineLoopClip;
    public AudioClip[] songs;
    public GUIStyle NextBtnTex;
    public GUIStyle prevBtnTex;
    private bool nextSong;
 
    private int num;
    /// <summary>
    /// Indexed like songs, so num picks both the clip and its source.
    /// </summary>
    private AudioSource[] _sources;
 
    void Awake()
    {
        _sources = new AudioSource[songs.Length];
 
        for (int i = 0; i < songs.Length; i++)
        {
            _sources[i] = gameObject.AddComponent<AudioSource>();
 
            _sources[i].clip = songs[i];
 
        }
    }
 
    void Start()
    {
 
        num = 0;
        StartCoroutine(playSongs());
    }
 
    void Update()
    {
        // Wraps num after next passes the last clip: with 3 songs, num 2 becomes 3, then 0.
        if (num == songs.Length)
        {
            num = 0;
        }
        if (nextSong)
        {
            StartCoroutine(playSongs());
            nextSong = false;
        }
    }
 
    IEnumerator playSongs()
    {
 
        while (num <= songs.Length)
        {
            if (num == songs.Length)
            {
                num = 0;
            }
            Debug.Log("num" + num);
            audio.clip = songs[num];
            _sources[num].Play();
            _sources[num].volume = 0.8f;
 
            // Holds for the clip's full length before moving num on.
            yield return new WaitForSeconds(audio.clip.length);
            num++;
 
        }
    }
 
    void OnGUI()
    {
 
        // Position and size both scale with screen width only, the vertical offset included.
        if (GUI.Button(new Rect(Screen.width * 0.27f, Screen.width * 1.3f, Screen.width * 0.12f, Screen.width * 0.1f), string.Empty, NextBtnTex))
        {
 
            StopAllCoroutines();
            _sources[num].Stop();
            nextSong = true;
            num++;
 
            Debug.Log("press");
        }
        if (GUI.Button(new Rect(Screen.width * 0.06f, Screen.width * 1.3f, Screen.width * 0.12f, Screen.width * 0.1f), string.Empty, prevBtnTex))
        {
            StopAllCoroutines();
            _sources[num].Stop();
 
            nextSong = true;
            // Previous stops at the first clip instead of wrapping.
            if (num > 0)
            {
                num--;
            }
            Debug.Log("press");
        }
    }
}
