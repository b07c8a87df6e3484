using UnityEngine;
using UnityEngine.UI;

public class TimerController : MonoBehaviour
{
    public Text TimerText;
    public PlayerControler player;
    public GameManager gameManager;
    public GameObject gameOver;

    void Start()
    {
        gameOver.GetComponent<SpriteRenderer>().enabled = false;
    }

    void Update()
    {
        if(player.isDead == false && gameManager.allLocatorsAreMad == false && gameManager.allRoomsDestroyed == false)
        {
            // Counts from the last scene load, so a restart or reload starts again at 0:00, and
            // stops while the time scale is zero (paused).
            float t = Time.timeSinceLevelLoad;
            int i = (int)t;
            // Whole seconds split into minutes and seconds; for example 125 seconds gives 2 and
            // then 5.
            int j = i / 60;
            Debug.Log(j);
            i %= 60;
            // Pads single-digit seconds, so 2 and 5 read "2:05" rather than "2:5".
            if(i < 10)
                TimerText.GetComponent<Text>().text = j + ":0" +  (i);
                else
                TimerText.GetComponent<Text>().text = j + ":" + (i);
        }
        else
        {
            gameOver.GetComponent<SpriteRenderer>().enabled = true;
        }
    }
}
