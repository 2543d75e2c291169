using UnityEngine;

public class Movement : MonoBehaviour {
    public float maxSpeed;
    float move ;
    Rigidbody2D rigid;
    Animator anim;
    bool faceRight=true;
    

	// Use this for initialization
	void Start () {
        anim = GetComponent<Animator>();
        rigid = GetComponent<Rigidbody2D>();

	}
	
    //Update que regula la física del juego.
	void FixedUpdate () {


        //guardaremos los datos de el eje sobre el cual se esta utilizando
        move = Input.GetAxis("Horizontal");
        //con esto determinamos la velocidad a la que queremos que se mueva nuestro personaje.
        anim.SetFloat("Speed", Mathf.Abs(move));
        // Vertical velocity is kept, so gravity still acts while moving.
        rigid.velocity = new Vector2(move * maxSpeed, rigid.velocity.y);
        
        //valor al cual tengo que llegar para que lo haga girar ( si el valor es mayor a 0 giramos el personaje)
        if(move > 0 && !faceRight)
        {
            // Flips only when input opposes the facing; zero input keeps the current facing.
            Flip();
        }
        else if (move <0 && faceRight)
        {
            Flip();
        }
	}

    //método que gira al personaje.
    void Flip()
    {
        //esta linea va a invertir la variable boleana.
        faceRight = !faceRight;
        // Negating x mirrors the sprite and all of its children with it.
        Vector3 theScale = transform.localScale;
        theScale.x *= -1;
        transform.localScale = theScale;

    }
}
