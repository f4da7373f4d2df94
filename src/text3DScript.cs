using System;
using UnityEngine;

/// <summary>
/// Rises 0.5 units every frame and destroys itself 5 seconds after Start.
/// </summary>
public class text3DScript : MonoBehaviour
{
    private float time;

    private void Start()
    {
        this.time = Time.timeSinceLevelLoad + 5f;
    }

    private void Update()
    {
        base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y + 0.5f, base.transform.position.z);
        if (this.time < Time.timeSinceLevelLoad)
        {
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }
}
