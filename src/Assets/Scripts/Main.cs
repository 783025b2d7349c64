/*
 * Drives the active level by swapping in the chosen level's weapon, toggling its laser and
 * recolouring it from the UI buttons. LoadLevel enables the chosen level object and takes its
 * Weapon component, which Shoot, the colour switches and CloseLevel then use, so LoadLevel must
 * run before them. laserActive mirrors the laser's visibility and the power button sprite.
 * CloseLevel resets all three, then returns to the level picker and shows an interstitial.
 */
using UnityEngine;

public class Main : MonoBehaviour {

    public static Main Instance;
    public GameObject[] levels;
    public GameObject activeLevel;
    public int levelIndex;
    public Weapon activeGunScript;
    public AudioClip[] levelSound;
    public AudioClip reloadSound;
    public AudioClip changeColorSound;
    public GameObject currentEffect;
    public TweenColor[] colorTweens;
    public UI2DSprite powerButtonSprite;
    public Sprite onSprite;
    public Sprite offSprite;
    public bool laserActive = false;

    /// <summary>
    /// Set in Awake so SelectLevel and Weapon can reach this object through Instance.
    /// </summary>
    void Awake(){
        Instance = this;
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        
    }

    public void Shoot()
    {
        // Each call flips the laser: turning it on plays a random level sound, and turning it off
        // is silent.
        if (!laserActive)
        {
            SoundPlayer.Instance.PlaySound(levelSound[Random.Range(0, levelSound.Length)]);
            activeGunScript.LaserActive(true);
            laserActive = true;
            powerButtonSprite.sprite2D = onSprite;
        }
        else if (laserActive)
        {
            activeGunScript.LaserActive(false);
            laserActive = false;
            powerButtonSprite.sprite2D = offSprite;
        }
    }

    public void SwitchColorBlue()
    {
        activeGunScript.SetColorBlue();
        
        // The sound plays only while the laser is visible, but the colour changes either way.
        if(laserActive == true)
        {
            SoundPlayer.Instance.PlaySound(levelSound[Random.Range(0, levelSound.Length)]);
        }

        
    }

    public void SwitchColorGreen()
    {
        activeGunScript.SetColorGreen();
        
        if (laserActive == true)
        {
            SoundPlayer.Instance.PlaySound(levelSound[Random.Range(0, levelSound.Length)]);
        }
    }

    public void SwitchColorRed()
    {
        activeGunScript.SetColorRed();
        
        if (laserActive == true)
        {
            SoundPlayer.Instance.PlaySound(levelSound[Random.Range(0, levelSound.Length)]);
        }
    }

    public void LoadLevel(int levelIndex)
    {
        this.levelIndex = levelIndex;
        // Restores normal game speed in case time was frozen before the level opens.
        Time.timeScale = 1;
        activeLevel = levels[levelIndex];
        activeLevel.SetActive(true);
        activeGunScript = activeLevel.GetComponent<Weapon>();
        activeGunScript.SetColorBlue();
    }

    public void CloseLevel()
    {
        activeGunScript.SetColorBlue();
        ResetColorButtons();
        activeGunScript.LaserActive(false);
        laserActive = false;
        powerButtonSprite.sprite2D = offSprite;
        SelectLevel.Instance.ShowLevelSelect();
        activeLevel.SetActive(false);
        GameSettings.ShowInterstitialBanner();
    }

    /// <summary>
    /// Needs at least three tweens; the first is played in reverse and the other two forward.
    /// </summary>
    private void ResetColorButtons()
    {
        colorTweens[0].PlayReverse();
        colorTweens[1].PlayForward();
        colorTweens[2].PlayForward();
    }
}
