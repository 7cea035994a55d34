using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class PlayerMovement : MonoBehaviour
{   //スコア変数
    /// <summary>
    /// Static so the score screen can read it after the scene changes; Start resets it for each new
    /// game.
    /// </summary>
    public static int score = 0;
    //タイムシステム
    public static float timers;
    public static float second;
    public static float minutes;
    //速度変数
    public float speed;
    //表示系
    public Text TimeText;
    public Text ScoreText;
    //ジャンプ力
    public float vy = 0;
     //足音
    public AudioClip Walking;
    //ジャンプ音
    public AudioClip Jump;
    //緑の箱に当たったときの音
    public AudioClip HitGreen;
    //赤い箱に当たった時の音
    public AudioClip HitRed;

    //x,z軸方向の速度
    float vx = 0;
    float vz = 0;
    //コントローラーでの操作
    float horizontal = 0;
    float vertical = 0;
    //左向き判定
    bool leftFlag = false; 
    //プッシュ状態の確認
    bool pushFlag = false; 
    //ジャンプ状態の確認
    bool jumpFlag = false;
    //接地判定
    bool groundFlag = false;
    //Rigidbodyといえばね！
    
    //4  Rigidbodyコンポーネントを取得する用の変数
    Rigidbody rBody;
    // Start is called before the first frame update
    void Start()
    {
        //5 Rigidbodyを取得する
        rBody = GetComponent<Rigidbody>();
        rBody.constraints = RigidbodyConstraints.FreezeRotation;
        //新しいゲームは0から
        score = 0;
        timers = 0;
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log("vy = " + vy);
        //時間やったー
        timers += Time.deltaTime;
        // Fractional minutes, floored for display: 75 s gives 1.25, shown as 1.
        minutes = timers/60;
        // Remainder in seconds: 75 s gives 15.
        second = timers%60;
        if(second < 10){
            TimeText.text = Mathf.Floor(minutes).ToString() +" :0"+ Mathf.Floor(second).ToString();
        }else{
            TimeText.text = Mathf.Floor(minutes).ToString() +" :"+ Mathf.Floor(second).ToString();
        }
        //スコア表示
        ScoreText.text = score.ToString();
        // Cleared every frame so movement stops as soon as no key is held.
        vx = 0;
        vz = 0;
        //右
        if (Input.GetKey("right"))
        {
            vx = speed;
            // Plays a new one-shot clip every frame the key is held.
            AudioSource.PlayClipAtPoint(Walking, transform.position);
        }
        //左
        if (Input.GetKey("left"))
        {
            // When both left and right are held, left wins because it is checked later; the same
            // goes for down over up.
            vx = -speed;
            AudioSource.PlayClipAtPoint(Walking, transform.position);
        }
        //上
        if (Input.GetKey("up"))
        {
            vz = speed;
            AudioSource.PlayClipAtPoint(Walking, transform.position);

        }
        //下
        if (Input.GetKey("down"))
        {
            vz = -speed;
            AudioSource.PlayClipAtPoint(Walking, transform.position);
        }
        //ジャンプ5,5
        if (Input.GetKey("space") && groundFlag)
        {
            // pushFlag makes a held space bar give one jump per press; it clears only when space
            // is released.
            if (!pushFlag)
            {
                AudioSource.PlayClipAtPoint(Jump, transform.position);
                jumpFlag = true;
                pushFlag = true;
            }
        }
        else if (!Input.GetKey("space")){
            pushFlag = false;
        }
        //確認
        Debug.Log(vx + " , " + vz);
        Debug.Log(speed);
         // Falling below y = -3 counts as falling off and ends the game.
         if(transform.position.y<-3){
            SceneManager.LoadScene("GamOver");
        }
        //エスケープで終了
        if (Input.GetKey(KeyCode.Escape))
    {
        //ビルドしたゲームを終了
            Quit();

    }
    }
    //物理演算に関する処理
    void FixedUpdate()
    {
        // Sets horizontal velocity directly but keeps vertical velocity, so gravity and jumps
        // still act.
        rBody.velocity = new Vector3(vx, rBody.velocity.y, vz);
        if (jumpFlag)
        {
            jumpFlag = false;
            // Impulse of vy applied once, in FixedUpdate where physics runs, then jumpFlag is
            // cleared.
            rBody.AddForce(new Vector3(0, vy, 0), ForceMode.Impulse);
        }
    }
     void OnCollisionEnter(Collision collision)
     {
        if (collision.gameObject.CompareTag("RedBot"))
        {
            // Red boxes take 20 and can push the score below zero; green boxes add 10. Each box is
            // deactivated so it counts once.
            score -= 20;
            collision.gameObject.SetActive(false);
            AudioSource.PlayClipAtPoint(HitRed, transform.position);
        }
        if (collision.gameObject.CompareTag("GreBot"))
        {
            score += 10;
            collision.gameObject.SetActive(false);
            AudioSource.PlayClipAtPoint(HitGreen, transform.position);
        }
    	if (collision.gameObject.CompareTag("finflag"))
    	{
    		SceneManager.LoadScene("SceneTwo");
    	}
    }
    /// <summary>
    /// Any trigger overlap counts as ground, including triggers that aren't floors.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        groundFlag = true;
    }

    void OnTriggerExit(Collider collision)
    {
        groundFlag = false;
    }
    private void Quit ()
    {
        Application.Quit ();
    }
}
