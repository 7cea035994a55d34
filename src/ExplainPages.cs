using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ExplainPages : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Button handlers that load scenes by name; each name must be in the build settings.
    /// </summary>
    public void mainMenu(){
        SceneManager.LoadScene("title");
    }

    public void playGame(){
        SceneManager.LoadScene("SampleScene");
    }
}
