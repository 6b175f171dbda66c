/*
 * Provides a scene-persistent game controller reached through the static gc property; it spawns
 * the player when it wakes and loads the level, win and lose scenes by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameController : MonoBehaviour
{
    private static GameController _gc;
    public GameObject playerObject;
    public int currentLevel;

    public bool IsDead { get; set; }

    public static GameController gc
    {
        get
        {
            // When no controller exists, AddComponent runs Awake at once, which sets _gc, so the
            // getter returns the new instance.
            if (_gc == null)
            {
                GameObject controller = new GameObject("GameController");
                controller.AddComponent<GameController>();
            }
            return _gc;
        }
    }

    void Awake()
    {
        // Each controller that wakes overwrites _gc, so gc returns the one that woke most
        // recently.
        _gc = this;
        // The player is instantiated here when playerObject is assigned before Awake; a controller
        // made by gc has none and spawns no player.
        InitGame();
        DontDestroyOnLoad(this.transform.gameObject);
    }


    void InitGame()
    {
        if (playerObject != null)
        {
            Instantiate(playerObject);
        }
    }
    
    IEnumerator PauseBeforeLevelStart(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
    }
    public void LoadScene0()
    {
        SceneManager.LoadScene("level0");
    }

    public void loadWin()
    {
        SceneManager.LoadScene("winPage");
    }
    public void LoadLose()
    {
        SceneManager.LoadScene("losePage");
    }

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }
}
