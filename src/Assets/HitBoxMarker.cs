/*
 * Removes its own GameObject on the first fixed physics step it receives.
 */
using UnityEngine;

public class HitBoxMarker : MonoBehaviour
{
    private void FixedUpdate()
    {
        Object.Destroy(gameObject);
    }
}
