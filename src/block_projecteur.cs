/*
 * Chains blocks so that only the awake one sits 6 units above joueur, once its cooldown is below
 * zero. Launching sends it upward and wakes suivent after 0.55 s, and parking moves it away and
 * wakes suivent at once.
 */
using UnityEngine;

public class block_projecteur : MonoBehaviour
{
    private bool launch = false;
    private float vitesse = 900;
    public Transform joueur;
    private Rigidbody2D rb;
    

    public block_projecteur suivent;

    public bool trueAwake;
    public int rangement;

    private float cooldown;
    private bool launchPressed = false;
    private bool parkPressed = false;


    private void Awake()
    {
        
        rb = GetComponent<Rigidbody2D>();
    }

    public void reveil(float cool)
    {
        cooldown = cool;
         trueAwake = true;
        Debug.Log(rb.name);
    }
    // Start is called before the first frame update
    void Start()
    {
        launch = false;
        cooldown = 0f;
    }

    void Update()
    {
        // GetKeyDown holds for one rendered frame only, so presses are OR-ed here and cleared
        // after FixedUpdate, which may skip that frame.
        launchPressed |= Input.GetKeyDown(KeyCode.Z) || Input.GetKeyDown(KeyCode.UpArrow);
        parkPressed |= Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.DownArrow);
    }

    void FixedUpdate()
    {
        if (launch)
        {
            // With vitesse 900 and a 0.02 s step it rises at 18 units per second, and a collision
            // sets vitesse to 0.
            rb.velocity = new Vector3(0f, vitesse * Time.fixedDeltaTime);

        }

        // A launched block that is woken again hands the wake on to suivent with a 0.2 s cooldown.
        if(launch && trueAwake)
        {
            trueAwake = false;
            suivent.reveil(0.2f);
        }


        if(trueAwake && !launch)
        {
            if (launchPressed)
            {
                

                Debug.Log("à la suite");
                launch = true;
                trueAwake = false;
                suivent.reveil(0.55f);
            }
            if (!launch && cooldown<0)
            {
                 transform.position = joueur.position + new Vector3(0.0f, 6f);
            }

            if (parkPressed)
            {
                trueAwake = false;
                // Blocks with different rangement values park at different x positions.
                transform.position = new Vector3(-40-rangement, -50f);
                suivent.reveil(0.0f);
            }

        }

        cooldown -= Time.fixedDeltaTime;
        launchPressed = parkPressed = false;




    }

    public void OnCollisionEnter2D(Collision2D collision)
    {
        vitesse = 0;
    }


}
