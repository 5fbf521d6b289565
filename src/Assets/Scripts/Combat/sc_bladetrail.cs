/*
 * Builds a quad from four corner points copied from glob when the component is created, then
 * scrolls its texture coordinates down a strip each physics tick. It destroys the object once life
 * reaches 0. ReColor both refreshes the material and advances life, so it runs before every uv
 * assignment to the mesh.
 */
using UnityEngine;

public class sc_bladetrail : MonoBehaviour
{
    public MeshFilter my_mf;
    private MeshRenderer my_mr;
    public Vector2[] uv;
    private float life = 1.0f;
    /// <summary>
    /// Each ReColor lowers life by gamespeed times this value, and the sampled strip is this tall.
    /// </summary>
    private float lifedrain = 0.15f;
    private bool go = false;

    private Vector3 p1 = glob.Gpoint1;
    private Vector3 p2 = glob.Gpoint2;
    private Vector3 p3 = glob.Gpoint3;
    private Vector3 p4 = glob.Gpoint4;
    
    private void Start()
    {
        my_mf = GetComponent<MeshFilter>();
        my_mf = (MeshFilter)gameObject.AddComponent("MeshFilter");
        my_mr = (MeshRenderer)gameObject.AddComponent("MeshRenderer");
        my_mr.material = (Material)Resources.Load("Models/Characters/Sakuya/maid1/Materials/0");
        my_mr.castShadows = false;
		my_mr.receiveShadows = false;
		my_mr.material.shader = Shader.Find("Unlit/Transparent");
        
        // The eight vertices repeat the four corners, but the triangles index only 0..3. Each
        // triangle is listed twice with opposite winding, so the quad has a face on each side.
        Vector3[] v = { p1, p2, p3, p4, p1, p2, p3, p4 };
        int[] t = { 0, 2, 1, 2, 3, 1, 0, 1, 2, 2, 1, 3 };
        Vector3[] n = { -Vector3.forward, -Vector3.forward, -Vector3.forward, -Vector3.forward, -Vector3.forward, -Vector3.forward, -Vector3.forward, -Vector3.forward };
        uv = new Vector2[8];
		// ReColor needs my_mr from above and fills uv before it is given to the mesh.
		ReColor();
        my_mf.mesh.vertices = v;
        my_mf.mesh.triangles = t;
        my_mf.mesh.normals = n;
        my_mf.mesh.uv = uv;
    }

    private void FixedUpdate()
    {
        ReColor();
        my_mf.mesh.uv = uv;
        // Example at gamespeed 1: Start takes life from 1 to 0.85, and each tick removes 0.15, so
        // the sixth FixedUpdate reaches about -0.05 and destroys the trail.
        if (life <= 0)
        {
            Destroy(this.gameObject);
        }
    }

    private void ReColor()
    {
		my_mr.material.color = new Color(1f, 1f, 1f, 1f);
        my_mr.material.SetTexture("_MainTex", AllCameras.tex[70]);
        // Top corners sample v = life and bottom corners v = life - lifedrain, so the strip slides
        // down the texture as life drops.
        uv[0] = new Vector2(0, life); uv[1] = new Vector2(1, life); uv[2] = new Vector2(0, life - lifedrain); uv[3] = new Vector2(1, life - lifedrain);
        uv[4] = new Vector2(0, life); uv[5] = new Vector2(1, life); uv[6] = new Vector2(0, life - lifedrain); uv[7] = new Vector2(1, life - lifedrain);
        life -= glob.gamespeed * lifedrain;   
    }
}
