/*
 * Drives the player's jumps from single-finger swipes, along with the camera, hazard and landing
 * effects around them. Each physics step first decides camera following from the ninja's height
 * above Ground. It then runs the tutorial path until the first valid swipe sets played to 2, after
 * which Move handles swipes while gravity rises whenever no finger is down. A jump sets jumping,
 * and the next collision that is not a hazard starts ScaleBody, which squashes the body and then
 * cancels itself. A hazard hit, or leaving the play area during a touch, freezes and hides the
 * ninja and shows Dead.
 */
using UnityEngine;
using Com.LuisPedroFonseca.ProCamera2D;

public class PlayerMovement : MonoBehaviour
{
    /// <summary>
    /// Set when a jump force is applied; ScaleBody clears it once the landing squash bounces back.
    /// </summary>
    private bool jumping;

    /// <summary>
    /// disx and disy cap how far right and up, in world units, the swipe end may lie from its
    /// start; left and down are not capped.
    /// </summary>
    public float disx;
    public float disy;

    public float scalex;
    public float scaley;
    public float velocity;

    /// <summary>
    /// Swipe endpoints in world space, converted through the main camera.
    /// </summary>
    public Vector2 TouchBeginPos;
    public Vector2 TouchEndPos;
    private Vector2 ForceVector;
    private Vector2 NinjaPos;

    public GameObject Ninja;
    public GameObject AI;
    public GameObject Ground;
    public GameObject Dead;
    public GameObject TargetFirst;
    public GameObject GG;

    /// <summary>
    /// 1 sends each step through Tutorial; 2 sends it through normal play. UIContact.First sets it
    /// back to 1.
    /// </summary>
    public int played = 1;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // Above y 4.2 the AI is activated and the ground sprite hidden; these two changes are not
        // undone if the ninja drops back.
        if(Ninja.transform.position.y > 4.2f)
        {
            AI.SetActive(true);
            Ground.GetComponent<SpriteRenderer>().enabled = false;
            Camera.main.GetComponent<ProCamera2D>().enabled = true;
        }
        // This runs after the check above, so it decides the camera's state each step: following
        // is on only while the ninja is at least 4.2 above Ground.
        if(Ninja.transform.position.y - Ground.transform.position.y < 4.2f)
        {
            Camera.main.GetComponent<ProCamera2D>().enabled = false;        // de camera ko lem
        }
        else
        {
            Camera.main.GetComponent<ProCamera2D>().enabled = true;
        }

        if(played == 2) // DAY LA CHOI GAME HAN
        {
            // With no finger down, gravity grows by 0.01 per physics step, so an idle ninja falls
            // faster and faster until a jump sets it back to 0.4.
            if (Input.touchCount == 0)
            {
                Ninja.GetComponent<Rigidbody2D>().gravityScale += 0.01f;
            }
            Move();
        }
        else    
        {
            Tutorial();     //day la choi tutorial
        }
        
    }

    void Move()
    {
        transform.eulerAngles = Vector3.zero;       //doi huong ve dung (khi ko la chong xuong dat ma quay padai)
        if (Input.touchCount == 1)
        {

            //lay vi tri luc cham xong        
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                TouchBeginPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);  //vi tri touchbegim lay theo  camera
            }

            // Only the end of a swipe applies force; if its start was not seen as Began, the
            // previous TouchBeginPos is reused.
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                //set vi tri cham
                TouchEndPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);

                // gioi han
                if (TouchEndPos.x > TouchBeginPos.x + disx)
                {
                    // Clamping example: with disx 2, a swipe from x 0 to x 5 is cut to x 2, while
                    // a swipe to x -5 is kept in full.
                    TouchEndPos = new Vector2(TouchBeginPos.x + disx, TouchEndPos.y);
                }
                if (TouchEndPos.y > TouchBeginPos.y + disy)
                {
                    TouchEndPos = new Vector2(TouchEndPos.x, TouchBeginPos.y + disy);
                }
                ForceVector = new Vector2(TouchEndPos.x - TouchBeginPos.x, TouchEndPos.y - TouchBeginPos.y);   //tu v1 den v2
                
                if(ForceVector.x > 0) //quay huong
                {
                    Ninja.GetComponent<SpriteRenderer>().flipX = true;
                }
                else if(ForceVector.x < 0)
                {
                    Ninja.GetComponent<SpriteRenderer>().flipX = false;
                }

                // Only level or upward swipes jump; a downward swipe only turns the sprite.
                // Velocity is zeroed first, so the force starts from rest instead of adding to the
                // current motion.
                if (ForceVector.y >= 0)    // dieu kien nhay
                {
                    Stop();
                    Ninja.GetComponent<Rigidbody2D>().gravityScale = 0.4f;
                    // Vertical is weighted more than horizontal: a swipe of (1, 2) becomes a force
                    // of (30, 106).
                    ForceVector = new Vector2(ForceVector.x * 30, ForceVector.y * 53);

                    Ninja.GetComponent<Rigidbody2D>().AddForce(ForceVector);        //tao luc
                    jumping = true;
                }
            }
            // dk chet
            if (Ninja.transform.position.y < -4.51f || Mathf.Abs(Ninja.transform.position.x) > 3f)
            {
                // Reached only on steps with exactly one touch, because the check sits inside that
                // branch. The body is made static and hidden rather than destroyed, which
                // UIContact.Restart later reads as death.
                Ninja.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                Ninja.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
                Ninja.GetComponent<SpriteRenderer>().enabled = false;
                Dead.SetActive(true);
            }
        }
    }
    
    void Stop()
    {
        Ninja.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
    }

    /// <summary>
    /// This handler acts on this object's own sprite for wall flips, while jumps and deaths act on
    /// Ninja.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Left")
        {
            GetComponent<SpriteRenderer>().flipX = true;
        }
        else if (other.gameObject.tag == "Right")
        {
            GetComponent<SpriteRenderer>().flipX = false;
        }

        // Hazard tags destroy the hazard and kill the ninja; any other contact, walls included,
        // starts the landing squash.
        if (other.gameObject.tag == "Shuriken" || other.gameObject.tag == "Gai" || other.gameObject.tag == "Arrow")
        {
            Destroy(other.gameObject);
            Ninja.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            Ninja.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
            Ninja.GetComponent<SpriteRenderer>().enabled = false;
            Dead.SetActive(true);
        }
        else
        {
            // ScaleBody repeats every 0.03 s from now until it calls CancelInvoke; a second
            // contact before that adds another repeating call.
            InvokeRepeating("ScaleBody", 0f, 0.03f);     // cham vao

        }
    }

    /// <summary>
    /// While jumping, each tick shrinks the scale by 0.08 until x is 0.56 or less, then one 0.16
    /// step grows it back and clears jumping. Example from 0.7: 0.62, then 0.54, then about 0.70.
    /// If x is then at least 0.7 the repeats stop; otherwise the next tick finds jumping false and
    /// cancels. CancelInvoke with no arguments stops every pending Invoke on this component.
    /// </summary>
    void ScaleBody()
    {
        if (jumping)
        {
            if (transform.localScale.x > 0.56f)
            {
                transform.localScale -= new Vector3(0.08f, 0.08f, 0f);     //teo lai kich thuoc
            }
            else
            {
                transform.localScale += new Vector3(0.16f, 0.16f, 0f);     // nay to len
                jumping = false;

                if (transform.localScale.x >= 0.7f)     // stop
                {
                    CancelInvoke();
                }
            }
        }
        else
        {
            CancelInvoke();
        }
    }

    /// <summary>
    /// Same swipe handling as Move, except the swipe must also be longer than one unit, timeScale
    /// is set back to 1, vertical force is weighted by 50 instead of 53, and there is no death
    /// check. Its first jump sets played to 2, so later steps go through Move.
    /// </summary>
    void Tutorial()         //day la choi huong dan
    {
        if (Input.touchCount == 1)
        {

            //lay vi tri luc cham xong        
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                TouchBeginPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);  //vi tri touchbegim lay theo  camera
            }

            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                //set vi tri cham
                TouchEndPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);

                // gioi han
                if (TouchEndPos.x > TouchBeginPos.x + disx)
                {
                    TouchEndPos = new Vector2(TouchBeginPos.x + disx, TouchEndPos.y);
                }
                if (TouchEndPos.y > TouchBeginPos.y + disy)
                {
                    TouchEndPos = new Vector2(TouchEndPos.x, TouchBeginPos.y + disy);
                }
                ForceVector = new Vector2(TouchEndPos.x - TouchBeginPos.x, TouchEndPos.y - TouchBeginPos.y);   //tu v1 den v2

                if (ForceVector.x > 0) //quay huong
                {
                    Ninja.GetComponent<SpriteRenderer>().flipX = true;
                }
                else if (ForceVector.x < 0)
                {
                    Ninja.GetComponent<SpriteRenderer>().flipX = false;
                }

                if (ForceVector.y >= 0 && ForceVector.magnitude > 1)    // dieu kien nhay
                {
                    Stop();
                    Time.timeScale = 1f;
                    Ninja.GetComponent<Rigidbody2D>().gravityScale = 0.4f;
                    ForceVector = new Vector2(ForceVector.x * 30, ForceVector.y * 50);

                    Ninja.GetComponent<Rigidbody2D>().AddForce(ForceVector);        //tao luc
                    jumping = true;

                    played = 2;                     // choi tro choi
                }
            }
        }
    }
}
