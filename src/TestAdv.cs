using UnityEngine;

/// <summary>
/// Start and Update are both empty, so attaching this component does nothing.
/// </summary>
public class TestAdv : MonoBehaviour
{
    void Start()
    {
     
    }

    // Update is called once per frame
    void Update()
    {
    }
}
