/*
 * Runs the round on two timers in Update: each second the score rises by one and is written to
 * ScoringText, and every five seconds a random event speeds up the Rad or Green animator, moves
 * Destination to a Locationchanges point, or both. Start stores this instance in gm, which Player
 * scripts use for playerNumber and the settlement UI.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameMain : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it stays null until this object's Start has run.
    /// </summary>
    public static GameMain gm;
    public int playerNumber;
    public Text ScoringText;
    public Text SettlementText;
    public GameObject SettlementUI;
    public float Scoring;
    public float Scoringtime;
    public float Randomevent;
    public float eventtime;
    public Animator Green;
    public Animator Rad;
    public GameObject Destination;
    /// <summary>
    /// The events read indices 0 to 2, so at least three points must be assigned.
    /// </summary>
    public Transform[] Locationchanges;
    void Start()
    {
        gm = this;
        Green.speed = 0.1f;
        Rad.speed = 0.1f;
    }

    void Update()
    {
        Scoringtime += Time.deltaTime;
        eventtime+= Time.deltaTime;
        if (eventtime>=5)
        {
            // The upper bound is exclusive, giving 1 to 7; for example 1 both speeds up Rad and
            // moves Destination to point 2, while 7 only moves it there.
            int Event = Random.Range(1, 8);
            if (Event==1)
            {
               
                Rad.speed += 0.1f;
                Destination.transform.position = Locationchanges[2].position;
                print("紅色加速");
            }
            if (Event == 2)
            {
              
                Rad.speed += 0.1f;
                print("紅色加速");
            }
            if (Event == 3)
            {
                Destination.transform.position = Locationchanges[1].position;
                Green.speed += 0.1f;
                print("綠色加速");
            } 
            if (Event == 4)
            {
              
                Green.speed += 0.1f;
                print("綠色加速");
            }
            if (Event == 5)
            {
                Destination.transform.position = Locationchanges[0].position;
                print("位置轉換");
            }  
            if (Event == 6)
            {
                
                Destination.transform.position = Locationchanges[1].position; 
                print("位置轉換");
            }  
            if (Event == 7)
            {
                
                Destination.transform.position = Locationchanges[2].position;
                print("位置轉換");
            }
            eventtime = 0;
        }
        

        if (Scoringtime >= 1)
        {
            Scoring++;
            ScoringText.text = "分數:" + Scoring;
            Scoringtime = 0;
        }
    }
}
