/*
 * Registers a click listener on this button that plays its AudioSource and loads the end scene.
 * window makes the button interactable only while a collider is inside its trigger.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class interaction : MonoBehaviour,IGetCom,IButton
{
    private Button m_Button;
    private AudioSource m_AudioSource;

    private void Awake() 
    {
        getCom();
    }
    private void Start() 
    {
        getButtonFunction();
    }

    public void getCom()
    {
        m_Button=gameObject.GetComponent<Button>();
        m_AudioSource=gameObject.GetComponent<AudioSource>();
    }

    public void getButtonFunction()
    {
        m_Button.onClick.AddListener(buttonFunction);
    }

    public void buttonFunction()
    {
        m_AudioSource.Play();
        SceneManager.LoadScene("end");
    }
}
