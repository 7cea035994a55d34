using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI; 

/// <summary>
/// Shows the final score and time, both read from the static fields PlayerMovement kept, since they
/// outlive the game scene's unload.
/// </summary>
public class scoreDisplay : MonoBehaviour
{
    // Start is called before the first frame update
    public Text ScoreList;
    public Text Timerss;
    void Start()
    {
        ScoreList.text = PlayerMovement.score.ToString();
        // Pads seconds to two digits, so 65.4 s shows as "1 :05" rather than "1 :5".
        if(PlayerMovement.second< 10){
            Timerss.text = Mathf.Floor(PlayerMovement.minutes).ToString() +" :0"+ Mathf.Floor(PlayerMovement.second).ToString();
        }else{
            Timerss.text = Mathf.Floor(PlayerMovement.minutes).ToString() +" :"+ Mathf.Floor(PlayerMovement.second).ToString();
        }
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

    /// <summary>
    /// Back to the title; the next game's PlayerMovement.Start resets the score and timer.
    /// </summary>
    public void backToMainMenu(){
        SceneManager.LoadScene("title");
    }

     private void Quit ()
    {
        Application.Quit ();
    }
}
