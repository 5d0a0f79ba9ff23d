/// <summary>
/// Swirls the camera image by passing the inherited material with angle, center and radius to
/// ImageEffects.RenderDistortion each frame. The center starts at (0.5, 0.5) and the radius at a
/// wider (0.4, 0.4).
/// </summary>
[UnityEngine.AddComponentMenu("Image Effects/Vortex")]
[UnityEngine.ExecuteInEditMode]
public class VortexEffect : ImageEffectBase {
	public UnityEngine.Vector2 radius = new UnityEngine.Vector2(0.4f, 0.4f);
	public float angle = 50.0f;
	public UnityEngine.Vector2 center = new UnityEngine.Vector2(0.5f, 0.5f); 
	
	// Called by camera to apply image effect
	private void OnRenderImage (UnityEngine.RenderTexture source, UnityEngine.RenderTexture destination) {
		ImageEffects.RenderDistortion (material, source, destination, angle, center, radius);	
	}	
}
