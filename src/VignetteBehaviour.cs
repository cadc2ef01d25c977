/*
 * Creates a vignette effect at runtime, places it in a post-processing volume, and exposes two
 * calls that switch its intensity between 0.5 (closed) and 0 (hidden).
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

public class VignetteBehaviour : MonoBehaviour
{
    private PostProcessVolume m_Volume;
    private Vignette m_Vignette;


    private static VignetteBehaviour instance;

    private void Awake()
    {
    }
    // Start is called before the first frame update
    void Start()
    {
        m_Vignette = ScriptableObject.CreateInstance<Vignette>();
        // The effect stays enabled throughout, and only its intensity controls whether it shows.
        m_Vignette.enabled.Override(true);


        //Sanitiza o Vingnette para ele não aparecer.
        m_Vignette.intensity.Override(0f);


        // QuickVolume builds a global volume on this object's layer with priority 100, so it
        // overrides lower-priority volumes on that layer.
        m_Volume = PostProcessManager.instance.QuickVolume(gameObject.layer, 100, m_Vignette);

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void VignetteClosing()
    {
        // Start must have run first, because m_Vignette is created there.
        m_Vignette.intensity.value = 0.5f;
    }
    public void VignetteOpening()
    {
        m_Vignette.intensity.value = 0f;
    }
    #region Coroutines
    IEnumerator VignetteClosingRoutine()
    {
        m_Vignette.intensity.value = 1;
        float time = 0;
        while (time < 1)
        {
            yield return new WaitForSeconds(0.1f);

        }
    }
    IEnumerator VignetteOpeningRoutine()
    {

        m_Vignette.intensity.value = 0f;
        float time = 0;
        while (time > 0)
        {
            yield return new WaitForSeconds(0.1f);

        }
    }
    #endregion
}
