/*
 * Plots a sine curve over time by spawning marker objects every frame. The period and phase
 * parameters are copied once, in Start, from a Sinusoidal component on the same object.
 */
using UnityEngine;

public class GraphMaker : MonoBehaviour {

    public GameObject puntino;
    public GameObject puntinoBianco;
    Sinusoidal parametri;
    private float T, xf, zf, deltaf, Pi = Mathf.PI, u1, u2;

    void Start () {
        parametri = GetComponent<Sinusoidal>();
        // These are copied into float fields, so later changes on the Sinusoidal component don't
        // reach the plot.
        T = parametri.T;
        xf = parametri.xf;
        zf = parametri.zf;
        deltaf = parametri.deltaf;
    }
	
	// Update is called once per frame
	void Update () {
        // u1 is sin(2πt/T) shifted down by deltaf/T. For example, T = 2, deltaf = 0, t = 0.5 gives
        // sin(π/2) = 1.
        u1 = -deltaf * (1 / T) + Mathf.Sin(2 * Pi * Time.timeSinceLevelLoad * (1 / T));

        u2 = -(-4 * Mathf.Sin(deltaf) * Mathf.PI * Mathf.PI * T * zf - 4 * Mathf.Cos(deltaf) * Mathf.PI * Mathf.PI * T * xf) * (1 / (4 * T * T * Mathf.PI * Mathf.PI))
            + (2 * Mathf.Sin(deltaf) * Mathf.PI * T * zf + 2 * Mathf.Cos(deltaf) * Mathf.PI * T * xf + 2 * Mathf.Sin(deltaf) * Mathf.PI * Mathf.PI * deltaf * zf + 2 * Mathf.Cos(deltaf) * Mathf.PI * Mathf.PI * deltaf * xf - 4 * xf * Mathf.Sin(deltaf) * Mathf.PI * Mathf.PI + 4 * zf * Mathf.Cos(deltaf) * Mathf.PI * Mathf.PI) * Mathf.Cos(2 * Mathf.PI * Time.timeSinceLevelLoad * (1 / T)) * (1 / (T * T)) * (1 / Mathf.PI);

        // Markers advance along x with elapsed time, sit 20 units further along z, and are tilted
        // 90 degrees more about x than this object. The white marker's height equals elapsed time.
        Instantiate(puntino, new Vector3(transform.position.x+Time.timeSinceLevelLoad, (transform.position.y + u1), transform.position.z+20), Quaternion.Euler(new Vector3(90 + transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z)));
        Instantiate(puntinoBianco, new Vector3(transform.position.x + Time.timeSinceLevelLoad, (transform.position.y + Time.timeSinceLevelLoad), transform.position.z + 20), Quaternion.Euler(new Vector3(90 + transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z)));
	}
}
