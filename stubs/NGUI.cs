// Stand-in for the NGUI widgets that the scripts use (NGUI is served by no registry): plain fields,
// nothing is drawn or animated.
using AnimationOrTween;
using UnityEngine;

public class UI2DSprite : MonoBehaviour
{
    public Sprite sprite2D;
}

public class UITexture : MonoBehaviour
{
    public Texture mainTexture;
    public Material material;
}

public class TweenColor : MonoBehaviour
{
    public Direction direction; // the way it was last played

    public void PlayForward()
    {
        direction = Direction.Forward;
    }

    public void PlayReverse()
    {
        direction = Direction.Reverse;
    }
}
