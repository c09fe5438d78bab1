/*
 * Moves a player piece with the mouse and resolves what it touches. A hit on Green or Rad removes
 * the piece and lowers the shared playerNumber, and once none remain the settlement UI shows a
 * score of zero. Reaching Destination shows the current score, and touching a transfer object that
 * has no Player turns it into another player piece.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public GameMain GM;
    
    void Start()
    {
        
    }
    
    void Update()
    {
        
    }

    private void OnMouseDrag()
    {
        Vector3 Mouseposition = Input.mousePosition;
        // The z value sets the distance from the camera at which the screen point is converted.
        Mouseposition.z = 20f;
        transform.position = Camera.main.ScreenToWorldPoint(Mouseposition);

    }

    private void OnTriggerEnter(Collider other)
    {
         if (other.gameObject.name == "Green")
            {
                GameMain.gm.playerNumber -= 1;
                this.gameObject.SetActive(false);
                if (GameMain.gm.playerNumber <= 0)
                {
                    GM.SettlementUI.SetActive(true);
                    GM.SettlementText.text = "你的分數:0";
                }
            }
         if (other.gameObject.name == "Rad")
            {
                GameMain.gm.playerNumber -= 1;
                this.gameObject.SetActive(false);
                if (GameMain.gm.playerNumber <= 0)
                {
                    GM.SettlementUI.SetActive(true);
                    GM.SettlementText.text = "你的分數:0";
                }

            }
         if (other.gameObject.name == "Destination")
            {
                this.gameObject.SetActive(false);
                GM.SettlementUI.SetActive(true);
                GM.SettlementText.text = "你的分數:" + GM.Scoring;
            }
         if (other.gameObject.name == "transfer")
            {
                // This check keeps an object from being converted, and counted, a second time.
                if (other.GetComponent<Player>()==null)
                {
                    GameMain.gm.playerNumber++;
                    other.gameObject.AddComponent<Player>().GM = GameMain.gm;
                    other.gameObject.GetComponent<SphereCollider>().isTrigger = true;
                }
            }

        }
}
