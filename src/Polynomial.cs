using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Drives both vehicles along the parking path. This script's own object is the drifted ("real")
/// vehicle and IdealVehicle is the exact one. IMGUI sliders set the target and drift factors, and
/// START begins the run.
/// </summary>
public class Polynomial : MonoBehaviour
{


    public float xf; //COOORDINATA FINALE X
    public float zf; //COORDINATA FINALE Z
    public float deltaf; //DIREZIONE FINALE

    public float T = 5f; //INTERVALLO DI TEMPO 

    public GameObject greenSpot; //CUBO DISTRUTTIBILE VERDE ( m ideale)
    public GameObject redSpot; //CUBO DISTRUTTIBILE ROSSO ( m reale )

    public GameObject cone; //CONO
    public GameObject conetarget; //CERCHIO TARGET
    public GameObject IdealVehicle; //VEICOLO IDEALE


    private GameObject freccia; //CONO
    private GameObject frecciaterra; //CERCHIO TARGET

    public float driftX = 1.1f; // FATTORE DRIFT X default 
    public float driftZ = 1.1f; // FATTORE DRIFT Z 
    public float driftDirection = 1.1f; // FATTORE DRIFT DIREZIONE

    private float ERRcoordX; // COORDINATE X CON DRIFT (m reale)
    private float ERRcoordZ; //COORDINATE Z CON DRIFT (m reale) 
    private float ERRdirection;//DIREZIONE CON DRIFT (m reale) 

    private string xfString; // STAMPA COORDINATA FINALE X
    private string zfString; //STAMPA COORDINATA  FINALE Z
    private string deltafString; //STAMPA DIREZIONE FINALE

    private string driftXString; // STAMPA FATTORE DRIFT X
    private string driftZString; // STAMPA FATTORE DRIFT Z
    private string driftDirectionString; //STAMPA FATTORE DRIFT DIREZIONE

    private string timeString; //STAMPA INTERVALLO DI TEMPO


    private float coordX; //COORDINATE CURRENTI X  (m ideale)
    private float coordZ;//COORDINATA CURRENTE  Z (m ideale)
    private Vector3 playerpos; //POSIZIONE player (m reale)
    private float direction; //DIREZIONE ( m ideale)

    public float u1; //LINEAR VELOCITY
    public float u2; //STEERING

    private float StartTime = 0f;
    public float simTime;
    /// <summary>
    /// True while idle. START sets it false, and then FixedUpdate starts advancing simTime and
    /// moving the vehicles.
    /// </summary>
    private bool Switch = true;

    // Start is called before the first frame update
    void Start()
    {
        coordX = transform.position.x; //recupero coordinate x e z al momento di avvio (m ideale)
        coordZ = transform.position.z;
        // This reads the quaternion's y component, not an angle in degrees. It is overwritten as
        // soon as the path branch runs.
        direction = transform.rotation.y; //recupero direzione al momento di avvio (m ideale)


        freccia = Instantiate(cone, new Vector3(xf, 1.2f, zf), Quaternion.Euler(270, 0, 0)); //inizializzo cono target por la precisione del veicolo m ideale
        frecciaterra = Instantiate(conetarget, new Vector3(xf, 0f, zf), Quaternion.Euler(0, 0, 0)); //inizializzo cerchio target sul pavimento per la precisione del veicolo m reale



    }

    // Update is called once per frame
    void Update()
    {

        // Time.timeSinceLevelLoad ritorna il numero di secondi dall'avvio della scena
        if (Time.timeSinceLevelLoad <= T) //ABBIAMO PREVISTO UN LASSO DI TEMPO DI 5 s PER OGNI PARCHEGGIO 
        {

        }
    }

    void FixedUpdate()
    {
        // The cones are reset to the target every step. The Translate below therefore adds a fresh
        // offset each time instead of accumulating drift, and the cones follow slider changes
        // live.
        freccia.transform.position = new Vector3(xf, 1.2f, zf); //mostro il cono target solo per la precisione del veicolo m ideale, ma come parametro è pari a (xf, zf)
        frecciaterra.transform.position = new Vector3(xf, 0f, zf); //mostro il cerchio target sul pavimento per la precisione del veicolo m reale, ma come parametro è pari a (xf,yf)

        if (Switch == false)
        {
            // StartTime is taken when START is pressed, so simTime counts from that press and not
            // from scene load.
            simTime = Time.timeSinceLevelLoad - StartTime; // simTime è il tempo dall'inizio della scena ma ho bisogno del tempo dal momento dello START quindi ho effettuato la sottrazione
            
            
            // The cosine gives the cone a bob of amplitude 1/15 along its local z axis, in phase
            // with simTime.
            freccia.transform.Translate(new Vector3(0, 0, Mathf.Cos(simTime * 8) / 15)); //effetto dinamico per cono target 

            // The path branch needs 0 < simTime ≤ T. With T=0 it never runs, and the vehicles jump
            // straight to the target in the branch below.
            if (simTime <= T & simTime > 0)
            {                
           
                // The trig argument simTime·(5T²-5·simTime·T-simTime·deltaf)/T² is the heading
                // below in radians: 0 at the start and -deltaf at simTime = T. Every term divides
                // by a power of T and by (5T+16·deltaf), so both must be non-zero for a finite
                // result.
                coordX = (1 / 60f) * (simTime * (-((240 * Mathf.Sin((simTime * (5 * (T * T) - 5 * simTime * T - simTime * deltaf) / (T * T)))) * (5 * T + deltaf) * (5 * Mathf.Sin(deltaf) * T * zf + 4 * Mathf.Sin(deltaf) * deltaf * zf + 5 * Mathf.Cos(deltaf) * T * xf + 4 * Mathf.Cos(deltaf) * deltaf * xf - 6 * xf * Mathf.Sin(deltaf) + 6 * zf * Mathf.Cos(deltaf)) * ( simTime * simTime * simTime * simTime)) / (T * T * T * T * T * (5 * T + 16 * deltaf)) +
                (750 * Mathf.Sin((simTime * (5 * (T * T) - 5 * simTime * T - simTime * deltaf) / (T * T)))) * (5 * Mathf.Sin(deltaf) * T * zf + 4 * Mathf.Sin(deltaf) * deltaf * zf + 5 * Mathf.Cos(deltaf) * T * xf + 4 * Mathf.Cos(deltaf) * deltaf * xf - 6 * xf * Mathf.Sin(deltaf) + 6 * zf * Mathf.Cos(deltaf)) * (simTime * simTime * simTime) / (T * T * T * (5 * T + 16 * deltaf)) +
                (120 * Mathf.Sin((simTime * (5 * (T * T) - 5 * simTime * T - simTime * deltaf) / (T * T)))) * (5 * T + deltaf) * (15 * Mathf.Sin(deltaf) * T * zf + 8 * Mathf.Sin(deltaf) * deltaf * zf + 15 * Mathf.Cos(deltaf) * T * xf + 8 * Mathf.Cos(deltaf) * deltaf * xf - 20 * xf * Mathf.Sin(deltaf) + 20 * zf * Mathf.Cos(deltaf)) * (simTime * simTime) / (T * T * T * (5 * T + 16 * deltaf)) +
               (600 * Mathf.Cos((simTime * (5 * (T * T) - 5 * simTime * T - simTime * deltaf) / (T * T)))) * (5 * Mathf.Sin(deltaf) * T * zf + 4 * Mathf.Sin(deltaf) * deltaf * zf + 5 * Mathf.Cos(deltaf) * T * xf + 4 * Mathf.Cos(deltaf) * deltaf * xf - 6 * xf * Mathf.Sin(deltaf) + 6 * zf * Mathf.Cos(deltaf)) * (simTime * simTime) / (T * T * T * (5 * T + 16 * deltaf)) - (450 * Mathf.Sin((simTime * (5 * (T * T) - 5 * simTime * T - simTime * deltaf) / (T * T)))) * (15 * Mathf.Sin(deltaf) * T * zf + 8 * Mathf.Sin(deltaf) * deltaf * zf + 15 * Mathf.Cos(deltaf) * T * xf + 8 * Mathf.Cos(deltaf) * deltaf * xf - 20 * xf * Mathf.Sin(deltaf) + 20 * zf * Mathf.Cos(deltaf)) * simTime / (T * (5 * T + 16 * deltaf)) -
               (180 * Mathf.Cos((simTime * (5 * (T * T) - 5 * simTime * T - simTime * deltaf) / (T * T)))) * (15 * Mathf.Sin(deltaf) * T * zf + 8 * Mathf.Sin(deltaf) * deltaf * zf + 15 * Mathf.Cos(deltaf) * T * xf + 8 * Mathf.Cos(deltaf) * deltaf * xf - 20 * xf * Mathf.Sin(deltaf) + 20 * zf * Mathf.Cos(deltaf)) / (T * (5 * T + 16 * deltaf))
                ));



                // This has the same structure as coordX, with the same trig argument. The same
                // non-zero conditions apply to T and (5T+16·deltaf).
                coordZ = (1 / 60f) * (simTime * (-((1200 * Mathf.Sin(deltaf) * T * zf + 960 * Mathf.Sin(deltaf) * deltaf * zf + 1200 * Mathf.Cos(deltaf) * T * xf + 960 * Mathf.Cos(deltaf) * deltaf * xf - 1440 * xf * Mathf.Sin(deltaf) + 1440 * zf * Mathf.Cos(deltaf)) * (5 * T + deltaf) * (simTime * simTime * simTime * simTime) * Mathf.Cos(simTime * (5 * (T * T) - 5 * simTime * T - simTime * deltaf) / (T * T))) / (T * T * T * T * T * (5 * T + 16 * deltaf)) +
               (3750 * Mathf.Sin(deltaf) * T * zf + 3000 * Mathf.Sin(deltaf) * deltaf * zf + 3750 * Mathf.Cos(deltaf) * T * xf + 3000 * Mathf.Cos(deltaf) * deltaf * xf - 4500 * xf * Mathf.Sin(deltaf) + 4500 * zf * Mathf.Cos(deltaf)) * (simTime * simTime * simTime) * Mathf.Cos(simTime * (5 * (T * T) - 5 * simTime * T - simTime * deltaf) / (T * T)) / (T * T * T * (5 * T + 16 * deltaf)) +
               (1800 * Mathf.Sin(deltaf) * T * zf + 960 * Mathf.Sin(deltaf) * deltaf * zf + 1800 * Mathf.Cos(deltaf) * T * xf + 960 * Mathf.Cos(deltaf) * deltaf * xf - 2400 * xf * Mathf.Sin(deltaf) + 2400 * zf * Mathf.Cos(deltaf)) * (5 * T + deltaf) * (simTime * simTime) * Mathf.Cos(simTime * (5 * (T * T) - 5 * simTime * T - simTime * deltaf) / (T * T)) / (T * T * T * (5 * T + 16 * deltaf)) -
               (6750 * Mathf.Sin(deltaf) * T * zf + 3600 * Mathf.Sin(deltaf) * deltaf * zf + 6750 * Mathf.Cos(deltaf) * T * xf + 3600 * Mathf.Cos(deltaf) * deltaf * xf - 9000 * xf * Mathf.Sin(deltaf) + 9000 * zf * Mathf.Cos(deltaf)) * simTime * Mathf.Cos(simTime * (5 * (T * T) - 5 * simTime * T - simTime * deltaf) / (T * T)) / (T * (5 * T + 16 * deltaf)) -
               (600 * Mathf.Sin(simTime * (5 * (T * T) - 5 * simTime * T - simTime * deltaf) / (T * T))) * (5 * Mathf.Sin(deltaf) * T * zf + 4 * Mathf.Sin(deltaf) * deltaf * zf + 5 * Mathf.Cos(deltaf) * T * xf + 4 * Mathf.Cos(deltaf) * deltaf * xf - 6 * xf * Mathf.Sin(deltaf) + 6 * zf * Mathf.Cos(deltaf)) * (simTime * simTime) / (T * T * T * (5 * T + 16 * deltaf)) +
               (180 * Mathf.Sin(simTime * (5 * (T * T) - 5 * simTime * T - simTime * deltaf) / (T * T))) * (15 * Mathf.Sin(deltaf) * T * zf + 8 * Mathf.Sin(deltaf) * deltaf * zf + 15 * Mathf.Cos(deltaf) * T * xf + 8 * Mathf.Cos(deltaf) * deltaf * xf - 20 * xf * Mathf.Sin(deltaf) + 20 * zf * Mathf.Cos(deltaf)) / (T * (5 * T + 16 * deltaf))
                )); //MATRICE DELLE COORDINATE Z (m ideale)
                // This is 5·simTime-(5T+deltaf)·simTime²/T² radians, the integral of u1 below,
                // converted to degrees. Example: T=5, deltaf=0.5, simTime=5 gives -0.5 rad, about
                // -28.6°.
                direction = -Mathf.Rad2Deg * ((5 * T + deltaf) * (simTime * simTime) * (1 / (T * T)) - 5 * simTime); //MATRICE DELLA DIREZIONE
                // The drift factors multiply absolute world coordinates. The drifted path is
                // therefore scaled about the world origin, not about the start position. A
                // negative factor mirrors the path.
                ERRcoordX = driftX * coordX; //MATRICE DELLE COORDINATE X (m reale)
                ERRcoordZ = driftZ * coordZ; //MATRICE DELLE COORDINATE Z (m reale)
                // The heading is scaled in degrees after the conversion on the line above.
                ERRdirection = driftDirection * direction; //MATRICE DELLA DIREZIONE (m reale)

                transform.position = new Vector3(ERRcoordX, 0, ERRcoordZ); // muove il veicolo sulle coordinate (ERRcoordX, ERRcoordZ) (m reale)
                transform.rotation = Quaternion.Euler(0, ERRdirection, 0); // ruota il veicolo della direzione ERRdirrection (m reale)

                // One marker is spawned per physics step and none are removed here. The trail
                // density follows the fixed timestep, and the marker count grows for the whole
                // run.
                Instantiate(redSpot, new Vector3(ERRcoordX, 0.001f, ERRcoordZ), Quaternion.Euler(0, ERRdirection, 0)); // ogni GameObject genera un nuovo Blocco RED (lungo la traiettoria si modella un percorso DASHED)

                IdealVehicle.transform.position = new Vector3(coordX, 0, coordZ); // muove il veicolo sulle coordinate (coordX, coordZ) (m ideale)
                IdealVehicle.transform.rotation = Quaternion.Euler(0, direction, 0); // ruota il veicolo della direzione direction (m ideale)

                // The y of 0.001 lifts the marker just off the floor, which keeps it from sharing
                // the floor plane.
                Instantiate(greenSpot, new Vector3(coordX, 0.001f, coordZ), Quaternion.Euler(0, direction, 0)); // ogni GameObject genera un nuovo Blocco GREEN (lungo la traiettoria si modella un percorso DASHED)

                // This is linear in simTime and equals 5 at the start. Example: T=5, deltaf=0,
                // simTime=5 gives -2·25·5/25+5 = -5.
                u1 = -2 * (5 * T + deltaf) * simTime * (1 / (T * T)) + 5; //MATRICE DELLA VELOCITA' LINEARE, CALCOLATA SEMPRE CON OFFSET XF,ZF,DELTAF E DRIFT PARAMETERS
                // Only the first term depends on time, growing as simTime². The value is shown in
                // OnGUI and is not applied to either transform.
                u2 = 30 * (5 * Mathf.Cos(deltaf) * T * xf + 4 * Mathf.Cos(deltaf) * deltaf * xf + 5 * Mathf.Sin(deltaf) * T * zf + 4 * Mathf.Sin(deltaf) * deltaf * zf + 6 * zf * Mathf.Cos(deltaf) - 6 * xf * Mathf.Sin(deltaf)) * (simTime * simTime) * (1 / (T * T * T)) * (1 / (5 * T + 16 * deltaf)) - 3 * (15 * Mathf.Cos(deltaf) * T * xf + 8 * Mathf.Cos(deltaf) * deltaf * xf + 15 * Mathf.Sin(deltaf) * T * zf + 8 * Mathf.Sin(deltaf) * deltaf * zf + 20 * zf * Mathf.Cos(deltaf) - 20 * xf * Mathf.Sin(deltaf)) * (1 / T) * (1 / (5 * T + 16 * deltaf)); //MATRICE DELLA VELOCITA' DI STEERING, CALCOLATA SEMPRE CON OFFSET XF,ZF,DELTAF E DRIFT PARAMETERS

            }

            // Once the duration is over, both vehicles are placed on the target each step. The
            // ideal one goes to (xf, zf, deltaf) and the drifted one to the drift-scaled target.
            // This replaces the end of the path formula.
            if (simTime >= T) //SOLO PER LA PRESENTAZIONE
            {

                IdealVehicle.transform.position = new Vector3(xf, 0, zf); // muove il veicolo sulle coordinate (xf, zf) (m ideale)
                // The heading the path formula reaches at simTime = T: -deltaf radians, converted
                // to degrees as above.
                direction = -Mathf.Rad2Deg * deltaf;
                IdealVehicle.transform.rotation = Quaternion.Euler(0, direction, 0); // ruota il veicolo della direzione deltaf (m ideale)

                // This branch runs every step after T, so markers keep stacking on the target
                // until the scene is reloaded.
                Instantiate(greenSpot, new Vector3(xf, 0.001f, zf), Quaternion.Euler(0, direction, 0)); // ogni GameObject genera un nuovo Blocco GREEN (lungo la traiettoria si modella un percorso DASHED)

                ERRcoordX = driftX * xf; //MATRICE DELLE COORDINATE X (m reale)
                ERRcoordZ = driftZ * zf; //MATRICE DELLE COORDINATE Z (m reale)
                ERRdirection = driftDirection * direction; //MATRICE DELLA DIREZIONE (m reale)

                transform.position = new Vector3(ERRcoordX, 0, ERRcoordZ); // muove il veicolo sulle coordinate (ERRcoordX, ERRcoordZ) (m reale)
                transform.rotation = Quaternion.Euler(0, ERRdirection, 0); // ruota il veicolo della direzione ERRdirrection (m reale)

                Instantiate(redSpot, new Vector3(ERRcoordX, 0.001f, ERRcoordZ), Quaternion.Euler(0, ERRdirection, 0)); // ogni GameObject genera un nuovo Blocco RED (lungo la traiettoria si modella un percorso DASHED)

            }

        }
    }

    void OnGUI()
    {
        GUI.Box(new Rect(5, 5, 320, 390), string.Empty);

        // Pressing START again resets StartTime and restarts the run from time zero. The markers
        // already spawned stay in the scene.
        if (GUI.Button(new Rect(40, 245, 250, 50), "START")) //tasto di avvio simulazione
        {
            StartTime = Time.timeSinceLevelLoad;
            Switch = false;
        }

        if (GUI.Button(new Rect(40, 315, 250, 50), "RESTART"))  //tasto di riavvio della simulazione
        {
            // Reloading the scene clears all markers and resets every field to its scene value,
            // including the slider settings.
            SceneManager.LoadScene("PlayPoly");
        }

        if (GUI.Button(new Rect(Screen.width - 250, Screen.height - 100, 230, 75), "MAIN MENU"))  //tasto di ritorno al menu iniziale
        {
            SceneManager.LoadScene("SetupScene");
        }

        xf = GUI.HorizontalSlider(new Rect(125, 25, 150, 30), xf, -20f, 20f); //slider della coordinata target x
        GUI.Label(new Rect(10, 20, 110, 25), "Final x Coordinate"); //label che identifica l'uso dello slider (xf)
        GUI.Label(new Rect(285, 20, 100, 20), xf.ToString("f2")); //label che mostra il valore della variabile xf

        zf = GUI.HorizontalSlider(new Rect(125, 55, 150, 30), zf, -20f, 20f); //slider della coordinata target z
        GUI.Label(new Rect(10, 50, 110, 20), "Final y Coordinate"); //label che identifica l'uso dello slider (zf)
        GUI.Label(new Rect(285, 50, 100, 20), zf.ToString("f2"));//label che mostra il valore della variabile zf

        // The trig functions treat this value as radians, so ±20 covers several full turns.
        deltaf = GUI.HorizontalSlider(new Rect(125, 85, 150, 30), deltaf, -20f, 20f); //slider della direzione target 
        GUI.Label(new Rect(10, 80, 110, 20), "Final Direction");//label che identifica l'uso dello slider (direction)
        GUI.Label(new Rect(285, 80, 100, 20), deltaf.ToString("f2"));//label che mostra il valore della variabile direction

        // A negative drift factor mirrors the drifted vehicle's path and heading.
        driftX = GUI.HorizontalSlider(new Rect(125, 115, 150, 30), driftX, -5f, 5f);//slider del Drift factor x
        GUI.Label(new Rect(10, 110, 110, 20), "Scale x Coordinate");//label che identifica l'uso dello slider (driftX)
        GUI.Label(new Rect(285, 110, 100, 20), driftX.ToString("f2"));//label che mostra il valore della variabile driftX

        driftZ = GUI.HorizontalSlider(new Rect(125, 145, 150, 30), driftZ, -5f, 5f);//slider del Drift factor z
        GUI.Label(new Rect(10, 140, 110, 20), "Scale y Coordinate");//label che identifica l'uso dello slider (driftZ)
        GUI.Label(new Rect(285, 140, 100, 20), driftZ.ToString("f2"));//label che mostra il valore della variabile driftZ

        driftDirection = GUI.HorizontalSlider(new Rect(125, 175, 150, 30), driftDirection, -5f, 5f);//slider del Drift factor Direction
        GUI.Label(new Rect(10, 170, 110, 20), "Scale Direction");//label che identifica l'uso dello slider (driftDirection)
        GUI.Label(new Rect(285, 170, 100, 20), driftDirection.ToString("f2"));//label che mostra il valore della variabile driftDirection

        // The lower bound of 0 allows T=0, which skips the path phase entirely.
        T = GUI.HorizontalSlider(new Rect(125, 205, 150, 30), T, 0f, 30f); //slider per lo spostamento nello spazio tra 0 e 30 secondi, variabile a nostra disposizione

        GUI.Label(new Rect(10, 200, 110, 20), "Time");//label che identifica l'uso dello slider (T)
        GUI.Label(new Rect(285, 200, 100, 20), T.ToString("f2"));//label che mostra il valore della variabile T


        GUI.Label(new Rect(Screen.width - 400, 300, 100, 20), "Linear Velocity  ");//label che identifica la matrice (Linear Velocity )
        // This shows the last value computed during the path phase. After T it stays fixed at the
        // final value.
        GUI.Label(new Rect(Screen.width - 250, 300, 100, 20), u1.ToString("f2"));//label che mostra il valore della matrice (u1)

        GUI.Label(new Rect(Screen.width - 400, 325, 100, 20), "Steering Velocity  ");//label che identifica la matrice (Steering Velocity  )
        GUI.Label(new Rect(Screen.width - 250, 325, 100, 20), u2.ToString("f2"));//label che mostra il valore della matrice (u2)

    }
}
