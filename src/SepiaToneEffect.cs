/// <summary>
/// Blits the camera's rendered image through the inherited material each frame; the material's
/// shader sets the look.
/// </summary>
[UnityEngine.AddComponentMenu("Image Effects/Sepia Tone")]
[UnityEngine.ExecuteInEditMode]
public class SepiaToneEffect : ImageEffectBase {
	private void OnRenderImage(UnityEngine.RenderTexture source,UnityEngine.RenderTexture destination) 
	{
		UnityEngine.Graphics.Blit(source, destination, material);
	}
}
