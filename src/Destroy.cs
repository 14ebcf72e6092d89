using UnityEngine;

/// <summary>
/// Has no behaviour; its trigger and update handlers are empty.
/// </summary>
public class Destroy : MonoBehaviour
{

    // Use this for initialization
    protected void Start()
    {
    }
    void OnTriggerEnter(Collider col)
    {

    }
    // Update is called once per frame
    protected void Update()
    {

    }
}
