using UnityEngine;

/// <summary>
/// Parameters of the sinusoidal demo: duration T and the target pose (xf, zf, deltaf). GraphMaker
/// reads them once in Start and divides by T.
/// </summary>
public class Sinusoidal : MonoBehaviour
{
    public float T = 5f;
    public float xf;
    public float zf;
    public float deltaf;
}
