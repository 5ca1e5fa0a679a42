/*
 * Moves the player ship from the keyboard and keeps it inside a fixed rectangle. In "libre" mode
 * the arrows or ZQSD slide it in four directions; in any other mode left and right jump it 2 units
 * per press. Start wakes the first block_projecteur of its chain, and trigger contacts are only
 * logged.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShipControl1 : MonoBehaviour
{
    public float vitesse = 10.0f;

    public float rotation_speed = 1.0f;
    public float turret_rotation_speed = 3.0f;

    public GameObject turret;
    public block_projecteur premier;
    /// <summary>
    /// Refreshed every frame: 0.5 while Left Shift is held, otherwise 1.
    /// </summary>
    public float slowRate = 1f;

    public string mode = "te";
    // Use this for initialization
    void Start()
    {
        // Only an awake block follows the ship and answers the launch and park keys, so the chain
        // begins here.
        premier.trueAwake = true;
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKey(KeyCode.LeftShift))
        {
            slowRate = 0.50f;
        }
        else
        {
            slowRate = 1f;
        }


        if(mode=="libre")
        {
            if(Input.GetKey(KeyCode.Z) || Input.GetKey(KeyCode.UpArrow))
            {
                // Example: vitesse 10 with Shift held and a 0.02 s frame moves 10 × 0.5 × 0.02 =
                // 0.1 units. The same Z and Up keys also launch the awake block.
                gameObject.transform.position += new Vector3(0.0f, vitesse * slowRate * Time.deltaTime, 0.0f);
            }
            if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
            {
                gameObject.transform.position += new Vector3(0.0f,-vitesse * slowRate * Time.deltaTime, 0.0f);
            }
            if (Input.GetKey(KeyCode.Q) || Input.GetKey(KeyCode.LeftArrow))
            {
                gameObject.transform.position += new Vector3(-vitesse * slowRate*Time.deltaTime, 0.0f, 0.0f);
            }
            if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow ))
            {
                gameObject.transform.position += new Vector3(vitesse* slowRate * Time.deltaTime, 0.0f, 0.0f);
            }

        }
        else
        {
            if (Input.GetKeyDown(KeyCode.Q) || Input.GetKeyDown(KeyCode.LeftArrow))
            {
                gameObject.transform.position += new Vector3(-2.0f, 0.0f, 0.0f);
            }
            if (Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.RightArrow))
            {
                gameObject.transform.position += new Vector3(2.0f, 0.0f, 0.0f);
            }
        }

        // Clamping runs after movement in both modes, keeping x in [-17, 19] and y in [-5, 31], so
        // a step from x = 18 to 20 ends at 19.
        if(transform.position.x<-17f)
        {
            transform.position = new Vector3(-17f, transform.position.y, transform.position.z);
        }
        if (transform.position.x > 19f)
        {
            transform.position = new Vector3(19f, transform.position.y, transform.position.z);
        }

        if (transform.position.y< -5f)
        {
            transform.position = new Vector3(transform.position.x, -5f, transform.position.z);
        }
        if(transform.position.y>31.0f)
        {
            transform.position = new Vector3(transform.position.x, 31.0f, transform.position.z);
        }

    }

 

    public void OnTriggerEnter2D(Collider2D collision)
    {
        Debug.Log(collision.tag);
        if(collision.tag== "ennemy")
        {
            Debug.Log("aoutch !");
        }
    }

}
