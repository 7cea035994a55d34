using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Title screen buttons: start the game scene or open the instructions.
/// </summary>
public class titleButton : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
       
    }

    // Update is called once per frame
    void Update()
    {
        //エスケープで終了
        if (Input.GetKey(KeyCode.Escape))
        {
            //ビルドしたゲームを終了
            Quit();

        }
    }

    public void gameStart()
    {
        SceneManager.LoadScene("SampleScene");
    }

    public void gameExplain()
    {
        SceneManager.LoadScene("Explain");
    } 

    private void Quit()
    {
        Application.Quit();
    }
}
