/*
 * Button handlers that load a scene by the given name or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class gecisler : MonoBehaviour
{



    public void BolumGecis(string bolumyukle)
    {


        SceneManager.LoadScene(bolumyukle);


    }
    public void OyundanCik()
    {
        Application.Quit();
    }





}
