// Stand-in for the Unity engine, which no registry serves: only the members that the scripts and the
// start call, kept in memory. The host's part (building the scene, Awake, Start, buttons) is example/Scene.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject
    {
        public string name;
        public bool activeSelf = true;
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Unlike Unity, which runs Awake on an active object's new script at once, this stub
            // runs nothing; the host calls Awake.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Sprite
    {
        public string name;
    }

    public class AudioClip
    {
        public string name;
    }

    // The stand-in's speaker is the console.
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("sound: " + clip.name);
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    [Flags]
    public enum UserAuthorization
    {
        WebCam = 1,
        Microphone = 2,
    }

    public class AsyncOperation
    {
        public bool isDone;
    }

    public static class Application
    {
        public static bool userAllows = true; // what the user answers to the permission prompt
        public static UserAuthorization granted; // what the user has allowed: nothing on a first launch
        static UserAuthorization asked;
        static AsyncOperation prompt;

        // Opens the prompt; the user answers it on a later frame (AnswerPrompt).
        public static AsyncOperation RequestUserAuthorization(UserAuthorization mode)
        {
            asked = mode;
            return prompt = new AsyncOperation();
        }

        // The host calls this between frames.
        public static void AnswerPrompt()
        {
            if (prompt == null)
                return;
            granted = userAllows ? asked : 0;
            prompt.isDone = true;
            prompt = null;
        }

        public static bool HasUserAuthorization(UserAuthorization mode)
        {
            return (granted & mode) == mode;
        }
    }

    public class Texture
    {
    }

    public class Texture2D : Texture
    {
    }

    public struct Color32
    {
    }

    public class Material
    {
        public Texture mainTexture;
    }

    public struct WebCamDevice
    {
        public string name;
    }

    public class WebCamTexture : Texture
    {
        /// <summary>
        /// One fixed device here; Unity lists the hardware present.
        /// </summary>
        public static WebCamDevice[] devices = { new WebCamDevice { name = "StandInCamera" } };
        public string deviceName;
        public int requestedWidth;
        public int requestedHeight;
        public bool isPlaying;

        /// <summary>
        /// requestedFPS is ignored in this stub.
        /// </summary>
        public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight, int requestedFPS)
        {
            this.deviceName = deviceName;
            this.requestedWidth = requestedWidth;
            this.requestedHeight = requestedHeight;
        }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
