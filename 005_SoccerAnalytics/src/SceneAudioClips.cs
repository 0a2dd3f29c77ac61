/*
 * Hands this object's clip list to the game audio manager at Awake, then removes this component.
 * It skips an empty list or a missing manager.
 */
using UnityEngine;

public class SceneAudioClips : MonoBehaviour
{
    public AudioClip[] SceneClips;

	void Awake ()
    {
        if (SceneClips == null)
            return;

        if (SceneClips.Length <= 0)
            return;

        if (GameAudioManager.Instance == null)
            return;

        GameAudioManager.Instance.ReplaceSceneClips(SceneClips);

        DestroyImmediate(this);
	}
}
