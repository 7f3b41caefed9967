using UnityEngine;

public class ScriptControlProtaCielo : MonoBehaviour {
    
    bool bMirarIzquierda;
    Animator miAnimator;
    public float maxVel = 12f;
    // Use this for initialization
    void Start () {
        miAnimator = GetComponent<Animator>();
    }
    
    //para que el control de las físicas se haga más suave
    void FixedUpdate () {
        //control salto
        miAnimator.SetFloat ("Speed", GetComponent<Rigidbody>().velocity.y);
        
        //control dirección
        float move = Input.GetAxis ("Horizontal");
        // This overwrites the vertical speed set just above, so Speed ends as the horizontal input
        // magnitude.
        miAnimator.SetFloat ("Speed", Mathf.Abs (move));
        // Horizontal speed reaches at most maxVel, vertical velocity is kept and z is forced to
        // zero.
        GetComponent<Rigidbody>().velocity = new Vector3( move * maxVel, GetComponent<Rigidbody>().velocity.y, 0);
        
        //gira al prota
        if(move > 0 && bMirarIzquierda){
            Flip();
        }else if(move < 0 && !bMirarIzquierda){
                Flip();
        }
    }

    void Update(){
    }
    
    void Flip(){
        bMirarIzquierda = !bMirarIzquierda;
        Vector3 theScale = transform.localScale;
        theScale.x *= -1;
        transform.localScale = theScale;
    }
}
