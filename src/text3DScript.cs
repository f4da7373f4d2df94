/*
 * Floats its object upward 0.5 units every frame and destroys it once five seconds of level time
 * have passed since Start.
 */
using UnityEngine;

public class text3DScript : MonoBehaviour
{
    private float time;

    private void Start()
    {
        this.time = Time.timeSinceLevelLoad + 5f;
    }

    private void Update()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z);
        if (this.time < Time.timeSinceLevelLoad)
        {
            Destroy(gameObject);
        }
    }
}
