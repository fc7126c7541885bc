/*
 * Keeps this object alive across scene loads, starts the ads service, and on request checks once
 * per frame until an ad is ready, then shows it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class UnityAdsSample : MonoBehaviour
{
    private bool waiting;

    // Start is called before the first frame update
    private void Start()
    {
        DontDestroyOnLoad(gameObject);
        Advertisement.Initialize("YOUR_GAME_ID", false);
    }

    // Update is called once per frame
    private void Update()
    {
    }

    public void ShowUnityVideo()
    {
        // The waiting flag stops repeated calls from starting a second polling coroutine.
        if (!waiting) StartCoroutine(ShowAdWhenReady());
    }

    private IEnumerator ShowAdWhenReady()
    {
        waiting = true;
        while (!Advertisement.isReady())
        {
            yield return null;
        }

        // Cleared before showing, so a later call can wait for another ad.
        waiting = false;
        Advertisement.Show();
    }
}
