/*
 * Copies p1 and p2 into p3 and p4 each physics tick, so Activated passes glob.NewTrail the current
 * points together with the values they had at the last tick.
 */
using UnityEngine;

public class sc_chartrailgenerator : MonoBehaviour
{
    public Vector3 p1;
    public Vector3 p2;
    public Vector3 p3;
    public Vector3 p4;

    public void FixedUpdate()
    {
        p3 = p1;
        p4 = p2;
    }
    public void Activated()
    {
        glob.NewTrail(p1, p2, p3, p4);
    }

}
