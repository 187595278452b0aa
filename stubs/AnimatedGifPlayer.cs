// Stand-in for the OldMoatGames.AnimatedGifPlayer plugin, which no registry serves: it loads the
// named GIF into its RawImage and raises OnReady.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace OldMoatGames
{
    public class AnimatedGifPlayer : MonoBehaviour
    {
        public string FileName;
        public bool AutoPlay;
        public event Action OnReady;

        public void Init() => StartCoroutine(Load());

        IEnumerator Load()
        {
            var www = new WWW(FileName);
            yield return www;
            if (www.error != null) yield break;
            GetComponent<RawImage>().texture = www.texture;
            OnReady?.Invoke();
        }
    }
}
