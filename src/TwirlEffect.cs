/// <summary>
/// Twists the camera image by passing the inherited material with angle, center and radius to
/// ImageEffects.RenderDistortion each frame. The center starts at (0.5, 0.5) and the radius at
/// (0.3, 0.3).
/// </summary>
[UnityEngine.AddComponentMenu("Image Effects/Twirl")]
[UnityEngine.ExecuteInEditMode]
public class TwirlEffect : ImageEffectBase {
	public UnityEngine.Vector2 radius = new UnityEngine.Vector2(0.3f, 0.3f);
	public float angle = 50.0f;
	public UnityEngine.Vector2 center = new UnityEngine.Vector2(0.5f, 0.5f); 
	
	// Called by camera to apply image effect
	private void OnRenderImage (UnityEngine.RenderTexture source, UnityEngine.RenderTexture destination) {
		ImageEffects.RenderDistortion (material, source, destination, angle, center, radius);	
	}	
}
