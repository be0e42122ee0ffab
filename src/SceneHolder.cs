/*
 * In the Unity editor only, walks a GameObject's hierarchy, including inactive children, and
 * reassigns each material's shader to whatever Shader.Find returns for that shader's name. Awake
 * runs this on the holder's own object, and CharactorHolder calls it too.
 */
using UnityEngine;
using System.Collections.Generic;

public class SceneHolder : MonoBehaviour
{
    public List<MatDic> ulist;
    public List<MeshFilterPair> mflist;

    void Awake()
    {
        FindInEditor(this.gameObject);
    }

    internal static void FindInEditor(GameObject tgo)
    {
        // Any other platform, such as a player build, returns without touching materials.
        if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
        {
            if (tgo == null)
                return;

            foreach (Renderer renderer in tgo.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material m in renderer.sharedMaterials)
                {
                    if (m == null)
                    {
                        // Null slots are skipped either way; the error is logged only in the
                        // Windows editor.
                        if (Application.platform != RuntimePlatform.OSXEditor)
                            Debug.LogError("mat is null 201509062008");
                        continue;
                    }

                    m.shader = Shader.Find(m.shader.name);
                }
            }

            foreach (ParticleSystem particleSystem in tgo.GetComponentsInChildren<ParticleSystem>(true))
            {
                // This loop reads materials, not sharedMaterials, so Unity hands back per-renderer
                // instances and those are what get their shaders reassigned.
                foreach (Material m in particleSystem.GetComponent<Renderer>().materials)
                {
                    if (m == null)
                    {
                        if (Application.platform != RuntimePlatform.OSXEditor)
                            Debug.LogError("mat is null 201509072008");
                        continue;
                    }

                    m.shader = Shader.Find(m.shader.name);
                }
            }
        }
    }
}

[System.Serializable]
public class MatDic
{
    public Material mat;
    public string sd_Property;
    public string sd_tex;
}

[System.Serializable]
public class MeshFilterPair
{
    public MeshFilter meshFilter;
    public string meshAbName;
}
