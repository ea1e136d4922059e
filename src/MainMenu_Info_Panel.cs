using UnityEngine;

/// <summary>
/// Empty component; it does nothing beyond being attached.
/// </summary>
public class MainMenu_Info_Panel : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
