/*
 * Runs the level picker, a carousel that steps through preview objects, plus buttons that hide the
 * picker and start a level in Main. The picker and game containers are toggled as a pair, and
 * Menu's state is kept in step with them. levelIndex is the carousel position that LoadLevel
 * passes to Main.
 */
using UnityEngine;

public class SelectLevel : MonoBehaviour {

    public static SelectLevel Instance;
    public GameObject mainMenuContainer;
    public GameObject levelSelectContainer;
    public GameObject gameContainer;
    public GameObject[] levels;
    public int levelIndex = 0;
    public int maxLevelIndex;
    public int prevLevelIndex;

    void Awake()
    {
        Instance = this;
        // Needs at least one level, since levels[0] is shown first to match the starting
        // levelIndex of zero.
        maxLevelIndex = levels.Length - 1;
        levels[0].SetActive(true);
    }

	// Use this for initialization
	void Start () {
        ShowLevelSelect();
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void SwitchLeft()
	{
        prevLevelIndex = levelIndex;
	    // Wraps around: with three levels maxLevelIndex is 2, so stepping left from 0 lands on 2.
	    if(levelIndex == 0)
	       levelIndex = maxLevelIndex;
	    else
	        levelIndex--;
        levels[levelIndex].SetActive(true);
        levels[prevLevelIndex].SetActive(false);
	}

	public void SwitchRight()
	{
        prevLevelIndex = levelIndex;
	    levels[levelIndex].SetActive(false);
        // Wraps the other way: stepping right from the last index returns to 0.
        if(levelIndex == maxLevelIndex)
            levelIndex = 0;
        else
            levelIndex++;
        levels[levelIndex].SetActive(true);
        levels[prevLevelIndex].SetActive(false);
	}
    
	public void ShowLevelSelect()
	{
        Menu.Instance.state = MenuState.LevelSelect;
        levelSelectContainer.SetActive(true);
        gameContainer.SetActive(false);
	}

    public void CloseLevelSelect()
    {
        Menu.Instance.state = MenuState.Game;
        levelSelectContainer.SetActive(false);
        gameContainer.SetActive(true);
    }
    
    public void LoadLevel()
    {
        CloseLevelSelect();
        Main.Instance.LoadLevel(levelIndex);
    }
    
    /// <summary>
    /// Fixed-index shortcuts load levels 0 to 5 directly and leave the carousel position untouched.
    /// </summary>
    public void LoadLevel1()
    {
        CloseLevelSelect();
        Main.Instance.LoadLevel(0);
    }

    public void LoadLevel2()
    {
        CloseLevelSelect();
        Main.Instance.LoadLevel(1);
    }

    public void LoadLevel3()
    {
        CloseLevelSelect();
        Main.Instance.LoadLevel(2);
    }

    public void LoadLevel4()
    {
        CloseLevelSelect();
        Main.Instance.LoadLevel(3);
    }

    public void LoadLevel5()
    {
        CloseLevelSelect();
        Main.Instance.LoadLevel(4);
    }

    public void LoadLevel6()
    {
        CloseLevelSelect();
        Main.Instance.LoadLevel(5);
    }
}
