// Stand-in of the Unity engine's modules and of Cinemachine (not Unity): UI, events, pointer
// events, video, scene loading and the virtual camera, as far as the game's scripts call them.
using System;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private UnityAction m_Listeners;

        public void AddListener(UnityAction call)
        {
            m_Listeners+=call;
        }

        public void Invoke()
        {
            m_Listeners?.Invoke();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.UI
{
    /// <summary>A click on an interactable button invokes onClick.</summary>
    public class Button : Component,IPointerClickHandler
    {
        public bool interactable=true;
        public UnityEvent onClick=new UnityEvent();

        public void OnPointerClick(PointerEventData eventData)
        {
            if(interactable)
            {
                onClick.Invoke();
            }
        }
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class RawImage : Component
    {
        public Texture texture;
    }

    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.Video
{
    /// <summary>While playing, shows one frame per game frame and stops on the last one.</summary>
    public class VideoPlayer : Component
    {
        public ulong frameCount;
        public long frame { get; private set; }=-1;
        public bool isPlaying { get; private set; }
        public Texture texture { get; private set; }

        public void Play()
        {
            isPlaying=true;
        }

        internal void showNextFrame()
        {
            if(!isPlaying)
            {
                return;
            }
            frame++;
            texture??=new Texture { name=name };
            if(frame>=(long)frameCount-1)
            {
                isPlaying=false;
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>At the end of the frame the current scene is dropped and the named one built.</summary>
        public static void LoadScene(string sceneName)
        {
            if(!Engine.Scenes.ContainsKey(sceneName))
            {
                throw new ArgumentException("Scene '"+sceneName+"' is not in the build");
            }
            Engine.pending=sceneName;
        }
    }
}

namespace Cinemachine
{
    public class CinemachineVirtualCamera : UnityEngine.Component
    {
        public UnityEngine.Transform Follow;
    }
}
