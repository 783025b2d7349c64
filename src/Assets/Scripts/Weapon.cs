/*
 * Holds one level's laser sprite, swapping its image between blue, green and red and showing or
 * hiding it as Main directs.
 */
using UnityEngine;

public class Weapon : MonoBehaviour {

    public bool isPressed;
    public Sprite blueSprite;
    public Sprite greenSprite;
    public Sprite redSprite;
    public GameObject blueEffect;
    public GameObject greenEffect;
    public GameObject redEffect;
    private Main main;
    public UI2DSprite laserSprite;

    void Awake()
    {
        main = Main.Instance;
    }

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void SetColorBlue()
    {
        laserSprite.sprite2D = blueSprite;
    }

    public void SetColorGreen()
    {
        laserSprite.sprite2D = greenSprite;
    }

    public void SetColorRed()
    {
        laserSprite.sprite2D = redSprite;
    }

    /// <summary>
    /// Visibility is kept apart from colour, so the colour can change while the laser is hidden.
    /// </summary>
    public void LaserActive(bool active)
    {
        laserSprite.gameObject.SetActive(active);
    }
}
