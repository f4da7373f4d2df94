/*
 * Spins each listed wheel about its x axis every frame, by 500 degrees per unit of the parent
 * rigidbody's speed.
 */
using UnityEngine;

public class wheelScript : MonoBehaviour
{
    public Transform[] wheels;

    private void Start()
    {
    }

    private void Update()
    {
        foreach (Transform wheel in this.wheels)
        {
            wheel.Rotate(transform.parent.rigidbody.velocity.magnitude * 500f, 0f, 0f);
        }
    }
}
