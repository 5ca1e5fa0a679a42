using UnityEngine;

/// <summary>
/// Start and Update are empty; only the joueur reference is held.
/// </summary>
public class contacte : MonoBehaviour
{
    public Rigidbody2D joueur;

    

    // Start is called before the first frame update
    void Start()
    {


        

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    
}
