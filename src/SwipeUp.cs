using UnityEngine;

/// <summary>
/// Hint that shows CaiText once chuKia is hidden and deletes itself the first time Players moves
/// from where it started.
/// </summary>
public class SwipeUp : MonoBehaviour
{
    public GameObject CaiText;
    public GameObject Players;
    public GameObject chuKia;

    private Vector3 pos;
    // Start is called before the first frame update
    void Start()
    {
        // Taken in Start, so any later move counts, including physics or camera-driven moves.
        pos = Players.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if(!chuKia.activeSelf)
        {
            CaiText.SetActive(true);
        }
        if(Players.transform.position != pos)
        {
            Destroy(CaiText);
            Destroy(gameObject);
        }
    }
}
