/*
 * Awake first re-resolves shaders through SceneHolder.FindInEditor, which acts only in the editor.
 * It then sets the Animation's clip to the configured default and plays it, but only when the
 * Animation plays automatically.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharactorHolder : MonoBehaviour {
	public AnimationDic aniDic;
	public List<MatDic> ulist;


    void Awake(){

        FindInEditor(this.gameObject);

        // Skipped unless the dictionary, its Animation and a default clip name are all present.
        if (aniDic != null && aniDic.ani != null && !string.IsNullOrEmpty(aniDic.defaultAnim))
        {
            aniDic.ani.clip = aniDic.ani.GetClip(aniDic.defaultAnim);
            // Setting the clip alone does not start playback, so Play is called explicitly.
            if (aniDic.ani.playAutomatically)
            {
                aniDic.ani.Play(aniDic.defaultAnim);
            }
        }
    }


    void FindInEditor(GameObject tgo)
    {
        SceneHolder.FindInEditor(tgo);
    }
}

[System.Serializable]
public class AnimationDic
{
	public Animation ani;
	public List<string> depAnimList;
	public string defaultAnim;
}
