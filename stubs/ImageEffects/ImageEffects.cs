// Stand-in for Unity's standard image-effect scripts (ImageEffectBase and ImageEffects): a small working
// replacement written from the effects that call it.
using UnityEngine;

public class ImageEffectBase : MonoBehaviour {

	public Shader shader;
	Material effect_material;

	// Made from the shader once, on first use.
	protected Material material => effect_material ??= new Material(shader);
}

public static class ImageEffects {

	// The angle goes to the material as a rotation in radians, beside the centre and the radius.
	public static void RenderDistortion (Material material, RenderTexture source, RenderTexture destination, float angle, Vector2 center, Vector2 radius) {
		material.SetFloat("_Angle", angle * (float)System.Math.PI / 180);
		material.SetVector("_Center", center);
		material.SetVector("_Radius", radius);
		Graphics.Blit(source, destination, material);
	}
}
