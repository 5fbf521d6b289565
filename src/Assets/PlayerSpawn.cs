/*
 * On start, replaces this object with the playable character prefab from Resources, keeping its
 * position and rotation.
 */
using UnityEngine;

public class PlayerSpawn : MonoBehaviour
{
    // Use this for initialization
    private void Start()
    {
        var original = (GameObject) Resources.Load("Objects/Characters/ob_playable_char");
        Object.Instantiate(original, transform.position, transform.rotation);
        Object.Destroy(gameObject);
    }
}
