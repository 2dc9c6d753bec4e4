using UnityEngine;

public class ImagesHandler : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Hides this object; its Update and other callbacks stop while inactive.
    /// </summary>
    public void VisiblityGone()
    {
       
        gameObject.SetActive(false);
    }
}
