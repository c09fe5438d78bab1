using UnityEngine;

public class Button : MonoBehaviour
{
    void Start()
    {

    }


    void Update()
    {

    }
    public void ConversionScene(string s)
    {
        Application.LoadLevel(s);
       
    }
}
