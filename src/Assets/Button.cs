/*
 * Replaces the current scene with the one whose name is passed in.
 */
using UnityEngine;

public class Button : MonoBehaviour
{
    void Start()
    {

    }


    void Update()
    {

    }
    public void ConversionScene(string sceneName)
    {
        Application.LoadLevel(sceneName);
       
    }
}
