/*
 * Shows a live camera feed on the attached NGUI texture once the user grants camera and microphone
 * access. Start runs as a coroutine that waits on the permission request, then plays the first
 * listed device into the texture, and StopWebCam halts it.
 */
using System.Collections;
using UnityEngine;

public class WebCamHandler : MonoBehaviour {

    public static WebCamHandler Instance;
    public int requestWidth = 320; //The width to try and request the camera at
    public int requestHeight = 240; //The height to try and request the camera at

    WebCamTexture webcam;
    Texture2D texture;
    WebCamDevice[] devices;
    string deviceName;
    WebCamTexture wct;

    string resultString;
    bool update = false;
    Color32[] data;

    void Awake()
    {
        Instance = this;
    }

    // Use this for initialization
    IEnumerator Start()
    {
        // Start pauses here until the permission prompt is answered.
        yield return Application.RequestUserAuthorization(UserAuthorization.WebCam | UserAuthorization.Microphone);
        if (Application.HasUserAuthorization(UserAuthorization.WebCam | UserAuthorization.Microphone))
        {
            devices = WebCamTexture.devices;
            deviceName = devices[0].name;
            // Requests 320 by 240 at 24 frames per second, and the device may use a different
            // size.
            wct = new WebCamTexture(deviceName, requestWidth, requestHeight, 24);

            // start the camera
            GetComponent<UITexture>().mainTexture = wct;
            GetComponent<UITexture>().material.mainTexture = wct;
            
            wct.Play();

            resultString = "no problems";
        }
        else
        {
            resultString = "no permission!";
        }
        
    }

    public void StopWebCam()
    {
        // Does nothing when the camera was never created, such as after refused permission, or is
        // already stopped.
        if (wct != null && wct.isPlaying == true)
            wct.Stop();
    }
}
