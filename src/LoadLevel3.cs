using UnityEngine;

public class LoadLevel3 : MonoBehaviour {
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Loads the scene by name, so "level3gameplay" must be in the build's scene list.
    /// </summary>
    public void level3()
    {
        Application.LoadLevel("level3gameplay");
    }
}
