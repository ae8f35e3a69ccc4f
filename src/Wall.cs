/*
 * Recycles two left wall pieces, with right pieces kept level with them, so the walls keep going
 * as the ninja climbs. On contact with the player, a piece named Left or Right turns the ninja's
 * sprite to match.
 */
using UnityEngine;

public class Wall : MonoBehaviour
{
    public GameObject Ninja;
    public GameObject Left1;
    public GameObject Left2;
    public GameObject Right1;
    public GameObject Right2;
    public GameObject AI;
    public Vector2 l1;
    public Vector2 l2;
    
    public Vector2 r1;
    public Vector2 r2;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        l1 = Left1.transform.position;
        l2 = Left2.transform.position;
        
        r1 = Right1.transform.position;
        r2 = Right2.transform.position;
        // When the ninja's y plus 1.77 passes one piece, the other piece jumps 17.32 above it.
        // Example: with l1.y 10 and ninja y 8.5, 10.27 > 10, so Left2 moves to y 27.32.
        if (Ninja.transform.position.y + 1.77f > l1.y)
        {
            Left2.transform.position = new Vector2(l1.x, l1.y + 17.32f);
        }

        if (Ninja.transform.position.y + 1.77f > l2.y)
        {
            Left1.transform.position = new Vector2(l2.x, l2.y + 17.32f);
        }

        // The right pieces copy the left pieces' heights every step, so only the left pair is
        // tracked.
        Right1.transform.position = new Vector2(Right1.transform.position.x, Left1.transform.position.y);
        Right2.transform.position = new Vector2(Right2.transform.position.x, Left2.transform.position.y);
    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        // Matches on object names, so this needs the player object named Player and this wall
        // named Left or Right.
        if (other.gameObject.name == "Player")
        {
            if (this.name == "Left")
            {
                Ninja.GetComponent<SpriteRenderer>().flipX = true;
            }
            else if (this.name == "Right")
            {
                Ninja.GetComponent<SpriteRenderer>().flipX = false;
            }
        }
    }
}
