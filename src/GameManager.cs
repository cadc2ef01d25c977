/*
 * Times each scene: on the first Update a coroutine waits timeToNext seconds, closes the two black
 * animators and, one second later, loads the scene with the next build index. The isRunning and
 * isOver flags make Update start that coroutine only once. It can also tell every Animator found
 * at Start to stop and silence the audio manager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{

    #region Singleton

    private static GameManager instance;

    #endregion
    #region Quit
    public Animator blackUp;
    public Animator blackDown;
    private bool isOver;
    private bool isRunning;
    #endregion
    private Object[] animatorObjects;
    public AudioManager audioManager;
    private int sceneIndex;
    public float timeToNext;
    private WaitForSeconds waitForNext;
    private void Awake()
    {
        // The wait is built once here, so timeToNext must already be set, for example in the
        // Inspector; later changes to it have no effect.
        waitForNext =new WaitForSeconds(timeToNext);

    }

    // Start is called before the first frame update
    void Start()
    {
        // FindObjectsOfTypeAll also returns inactive Animators, so StopAllAnimators reaches those
        // too.
        animatorObjects = Resources.FindObjectsOfTypeAll(typeof(Animator));

    }

    // Update is called once per frame
    void Update()
    {
        if (!isOver && !isRunning)
        {
            isRunning = true;
            StartCoroutine(ElapseSceneRoutine());
        }
    }
    IEnumerator ElapseSceneRoutine()
    {
        yield return waitForNext;

        isOver = true;

        // Example: with 3 scenes in build settings, active index 2 is the last one and requests
        // quitting.
        if (SceneManager.sceneCountInBuildSettings - 1 == SceneManager.GetActiveScene().buildIndex)
        {
            Application.Quit();
        }


        blackDown.SetBool("Fechar", true);

        blackUp.SetBool("Fechar", true);


        // NextScene runs one second after the "Fechar" close animations are triggered.
        Invoke("NextScene", 1f);
        StopCoroutine(ElapseSceneRoutine());
    }
    private void NextScene()
    {

        int sceneIndex = SceneManager.GetActiveScene().buildIndex;


        // The next scene is the active build index plus one, so index 0 loads 1.
        sceneIndex++;


        SceneManager.LoadScene(sceneIndex);
    }

    public void StopAllAnimators()
    {
        foreach (Animator anim in animatorObjects)
        {
            anim.SetBool("stopAnimation", true);
        }

        audioManager.StopBadNoise();
    }
}
