// Small working replacement for the image effect base of Unity's standard assets (ImageEffectBase,
// ImageEffects): gives an effect its material and sets the distortion's values. Own plain code.
using UnityEngine;

/// <summary>Base of an image effect: its material is made from its shader when first asked for.</summary>
public class ImageEffectBase : MonoBehaviour
{
    public Shader shader;

    Material effectMaterial;

    protected Material material
    {
        get
        {
            if (effectMaterial == null)
            {
                effectMaterial = new Material(shader);
            }
            return effectMaterial;
        }
    }
}

public static class ImageEffects
{
    /// <summary>
    /// Sets the material's "_Angle" (radians) and "_CenterRadius" (center x, y, radius x, y), then
    /// blits the source through it to the destination.
    /// </summary>
    public static void RenderDistortion(Material material, RenderTexture source, RenderTexture destination, float angle, Vector2 center, Vector2 radius)
    {
        material.SetFloat("_Angle", angle * Mathf.Deg2Rad);
        material.SetVector("_CenterRadius", new Vector4(center.x, center.y, radius.x, radius.y));
        Graphics.Blit(source, destination, material);
    }
}
