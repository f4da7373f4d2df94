/*
 * Scrolls the main texture of one material on this object's renderer. Each frame the offset is
 * shift times elapsed time over dt, either continuous or stepped to whole multiples of dt. Each
 * axis goes through SBSMath.Frac when its texture scale is positive and is 0 otherwise.
 */
using UnityEngine;

public class TextureShifter : MonoBehaviour
{   
	public int materialIndex = 0;
    protected Material materialToShift;
    
    public bool smooth = true;
    public float dt = 1.0f;
    public Vector2 shift = new Vector2(1.0f, 0.0f);
    
    void Start()
    {
        // materialIndex must be within the renderer's material count.
        materialToShift = gameObject.renderer.materials[materialIndex];
    }

    void Update() 
    {
        float t = Time.timeSinceLevelLoad;
        Vector2 v = Vector2.zero;
        Vector2 scale = materialToShift.mainTextureScale;
               
        if (smooth) {
            v = shift * (t / dt);
        } else {
            // At t 2.7 with dt 1, the smooth mode uses 2.7 × shift and this stepped mode uses 2 ×
            // shift.
            int n = Mathf.FloorToInt(t / dt);
            v = shift * n;
        }
        
        materialToShift.mainTextureOffset = new Vector2(scale.x > 0 ? SBS.Math.SBSMath.Frac(v.x) : 0, scale.y > 0 ? SBS.Math.SBSMath.Frac(v.y) : 0);
    }
}
