/*
 * Runs the game's score, lives and menus: the sorting bins report hits through AllScore and misses
 * through Die. Pausing, winning and losing all work by setting Time.timeScale to zero, and the
 * game starts frozen until Play runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Сount : MonoBehaviour
{
    public int ScoreCounter;
    public Text score;
    public bool isGaameOver;
    public bool isPause;

    public GameObject GameOverMenu;
    public GameObject PlayMenu;
    public GameObject WinMenu;
    public GameObject Pausemenu;
    public Image []health = new Image[2];
    public bool isStartGame;
    public int i = 2;
    public void Start()
    {
        Pausemenu.SetActive(false);
        PlayMenu.SetActive(true);
        AllScore();
        // Freezes physics, including the conveyor's FixedUpdate spawning, until Play sets the
        // scale back to one.
        Time.timeScale = 0f;
        isStartGame = true;
    }
    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))   
        {
            Pause();
        }
    }

    /// <summary>
    /// Start also calls this once, so a score that starts at zero shows Score: 1, and the win menu
    /// opens after nine correct sorts.
    /// </summary>
    public void AllScore()
    {
        ScoreCounter++;
        score.text = "Score: " + ScoreCounter;
        if (ScoreCounter == 10)
        {
            WinMenu.SetActive(true);
            Time.timeScale = 0f;

        }
    }
    public void Die()
    {
        Destroy(health[i]);
        i--;
        if (i < 0)
        {
            GameOver();
        }
    }
    void GameOver()
    {
        GameOverMenu.SetActive(true);
        Time.timeScale = 0f;
        isGaameOver = true;
    }

    public void Restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name
            );
    }

    public void Play()
    {
        Time.timeScale = 1f;
        PlayMenu.SetActive(false);
        isStartGame = false;
    }

    public void Pause()
    {
        // Pausing only happens while time is running, so Escape does nothing over the start, win
        // or game-over screens.
        if (!isPause && Time.timeScale > 0)
        {
            Pausemenu.SetActive(true);
            Time.timeScale = 0f;
            isPause = true;
        }
        else if (isPause)
        {
            Pausemenu.SetActive(false);
            Time.timeScale = 1f;
            isPause = false;
        }
    }

    public void Exit()
    {
        Application.Quit();
    }

}
