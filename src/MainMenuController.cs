/*
 * Draws the title menu: a greeting, a START button that loads scene 1, a name field and the five
 * saved high scores. The typed name lives in the static textboxStartString, so it survives scene
 * loads, and the paddle controllers read it for their labels and saved scores. Scores are re-read
 * from PlayerPrefs on every GUI pass.
 */
using System;
using UnityEngine;
using Array = UnityScript.Lang.Array;

[Serializable]
public class MainMenuController : MonoBehaviour
{
    public GUISkin theme;

    public Array scores;

    public Array name;

    /// <summary>
    /// Starts out as the prompt text itself, so a player who never edits it is shown and saved
    /// under that prompt.
    /// </summary>
    public static string textboxStartString = "Enter Name";

    /// <summary>
    /// Latches true once Return is seen; from then on this menu instance stops drawing the name
    /// field.
    /// </summary>
    public bool OK;

    public int UserFirstScore;

    public string UserFirstName;

    public int UserSecondScore;

    public string UserSecondName;

    public int UserThirdScore;

    public string UserThirdName;

    public int UserFourthScore;

    public string UserFourthName;

    public int UserFifthScore;

    public string UserFifthName;

    public MainMenuController()
    {
        scores = new Array();
        name = new Array();
    }

    /// <summary>
    /// Reads slots 0 to 4 under the same index-plus-suffix keys that SaveScore writes; a missing
    /// key reads as 0 or an empty name, so an unfilled slot shows as ": 0".
    /// </summary>
    public virtual void UpdatingUserScore()
    {
        UserFirstScore = PlayerPrefs.GetInt("0score");
        UserFirstName = PlayerPrefs.GetString("0MyName");
        UserSecondScore = PlayerPrefs.GetInt("1score");
        UserSecondName = PlayerPrefs.GetString("1MyName");
        UserThirdScore = PlayerPrefs.GetInt("2score");
        UserThirdName = PlayerPrefs.GetString("2MyName");
        UserFourthScore = PlayerPrefs.GetInt("3score");
        UserFourthName = PlayerPrefs.GetString("3MyName");
        UserFifthScore = PlayerPrefs.GetInt("4score");
        UserFifthName = PlayerPrefs.GetString("4MyName");
    }

    public virtual void OnGUI()
    {
        GUI.skin = theme;
        float x;
        float y;
        // Anchors the greeting and the START button to where the world origin falls on screen.
        x = UnityEngine.Camera.main.WorldToScreenPoint(new Vector3(0, 0, 0)).x;
        y = UnityEngine.Camera.main.WorldToScreenPoint(new Vector3(0, 0, 0)).y;
        GUI.Label(new Rect(0, y + 30, 600, 50), "Welcome To Brick Breaker " + textboxStartString);
        if (GUI.Button(new Rect(x - 90, y + 50, 200, 50), "START"))
        Application.LoadLevel(1);
        // On the event carrying Return, the field is skipped and OK latches; until then the text
        // field keeps the name to at most 15 characters.
        if (Event.current.keyCode == KeyCode.Return)
        OK = true; else
        if (!OK)
        {
            GUI.Label(new Rect(0, 150, 200, 25), "Enter Your Name: ");
            textboxStartString = GUI.TextField(new Rect(220, 150, 150, 25), textboxStartString, 15);
        }
        UpdatingUserScore();
        GUI.Label(new Rect(10, 15, 200, 100), UserFirstName + ": " + UserFirstScore);
        GUI.Label(new Rect(10, 30, 200, 100), UserSecondName + ": " + UserSecondScore);
        GUI.Label(new Rect(10, 45, 200, 100), UserThirdName + ": " + UserThirdScore);
        GUI.Label(new Rect(10, 60, 200, 100), UserFourthName + ": " + UserFourthScore);
        GUI.Label(new Rect(10, 75, 200, 100), UserFifthName + ": " + UserFifthScore);
    }

    public virtual void Start()
    {
        UpdatingUserScore();
    }

    public virtual void Update()
    {
    }
}
