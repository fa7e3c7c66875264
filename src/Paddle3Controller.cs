/*
 * Runs the third level's paddle: each frame it refreshes the tagged ball's screenBorder, moves
 * along the Horizontal axis and keeps x within -9 to 9. It starts with one life and
 * Paddle2Controller's static score. Losing the last life or reaching 450 points both save the
 * score into the five-slot high-score table under the menu's name and return to scene 0.
 */
using System;
using UnityEngine;

[Serializable]
public class Paddle3Controller : MonoBehaviour
{
    public int paddleSpeed;

    public static string MyName = MainMenuController.textboxStartString;

    public static int playerLife;

    public static int score;

    public GUISkin theme;

    public Paddle3Controller()
    {
    }

    public virtual void Start()
    {
        BallController ball = (BallController)UnityEngine.GameObject.FindGameObjectWithTag("Ball").GetComponent(typeof(BallController));
        ball.screenBorder();
        // One life only, so Update ends the run as soon as playerLife reads 0.
        playerLife = 1;
        score = Paddle2Controller.score;
    }

    public virtual void OnGUI()
    {
        GUI.skin = theme;
        GUI.Label(new Rect(10, 10, 300, 100), "Name: " + MainMenuController.textboxStartString);
        GUI.Label(new Rect(200, 10, 300, 100), "Lives: " + playerLife);
        GUI.Label(new Rect(300, 10, 300, 100), "Score: " + score);
        GUI.Label(new Rect(450, 10, 350, 100), "L3");
    }

    public virtual void Update()
    {
        Vector3 position;
        BallController ball = (BallController)UnityEngine.GameObject.FindGameObjectWithTag("Ball").GetComponent(typeof(BallController));
        ball.screenBorder();
        float amtToMove;
        // With paddleSpeed 15, full input of 1 and a 0.02 s frame, this moves the paddle 0.3 units
        // along its local right axis.
        amtToMove = paddleSpeed * Input.GetAxis("Horizontal") * Time.deltaTime;
        transform.Translate(Vector3.right * amtToMove);
        if (!(transform.position.x >= -9))
        {
            int minX;
            minX = -9;
            position = transform.position;
            position.x = minX;
            transform.position = position;
        }
        if (!(transform.position.x <= 9))
        {
            int maxX;
            maxX = 9;
            position = transform.position;
            position.x = maxX;
            transform.position = position;
        }
        if (playerLife == 0)
        {
            SaveScore(score, MainMenuController.textboxStartString);
            Application.LoadLevel(0);
        }
        // Winning takes the same save-then-return path as running out of lives.
        if (score >= 450)
        {
            SaveScore(score, MainMenuController.textboxStartString);
            Application.LoadLevel(0);
        }
    }

    public virtual void SaveScore(object score, object MyName)
    {
        int scorePoint;
        scorePoint = default(int);
        string name;
        name = null;
        int tempScore;
        tempScore = default(int);
        string tempName;
        tempName = null;
        scorePoint = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(score);
        object nameValue = MyName;
        // The name arrives as an object; RuntimeServices.Coerce turns a non-string into a string
        // before the cast.
        if (!(MyName is string))
        nameValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nameValue, typeof(string));
        name = (string)nameValue;
        // Once the carried entry lands in an empty slot, the carry becomes 0 with an empty name,
        // so every later empty slot is written with 0 too and all five keys exist afterwards.
        for (int i = 0; i < 5; i++)
        if (PlayerPrefs.HasKey(Boo.Lang.Runtime.RuntimeServices.op_Addition(i, "score")))
        {
            // The comparison is strict: a score equal to a stored one moves on down the table and
            // ends up beneath it.
            if (PlayerPrefs.GetInt(Boo.Lang.Runtime.RuntimeServices.op_Addition(i, "score")) < scorePoint)
            {
                tempScore = PlayerPrefs.GetInt(Boo.Lang.Runtime.RuntimeServices.op_Addition(i, "score"));
                tempName = PlayerPrefs.GetString(Boo.Lang.Runtime.RuntimeServices.op_Addition(i, "MyName"));
                PlayerPrefs.SetInt(Boo.Lang.Runtime.RuntimeServices.op_Addition(i, "score"), scorePoint);
                PlayerPrefs.SetString(Boo.Lang.Runtime.RuntimeServices.op_Addition(i, "MyName"), name);
                scorePoint = tempScore;
                name = tempName;
            }
        }
        else
        {
            PlayerPrefs.SetInt(Boo.Lang.Runtime.RuntimeServices.op_Addition(i, "score"), scorePoint);
            PlayerPrefs.SetString(Boo.Lang.Runtime.RuntimeServices.op_Addition(i, "MyName"), name);
            scorePoint = 0;
            name = "";
        }
    }
}
