using UnityEngine;


/// <summary>
/// Classe de ObjectBehaviour - Ações do Objeto
/// </summary>
public class ObjectBehaviour : MonoBehaviour
{
    [SerializeField]
    private GameObject particleVibrationPrefab;

    [SerializeField]
    private bool badVibrations;

    [SerializeField]
    private Animator animator;

    private GameObject particleVibrationGameObject;

    [SerializeField]
    private VignetteBehaviour vignetteBehaviour;

    [SerializeField]
    private GameManager gameManager;
    // Start is called before the first frame update
    void Start()
    {

        
    }

    // Update is called once per frame
    void Update()
    {
       
    }



    /// <summary>
    /// Quando o objeto está a passar pelo mouse
    /// </summary>
    /// <param name="collision"></param>
    private void OnTriggerEnter2D(Collider2D collision)
    {   
       
        // Only the collider tagged Player triggers the particles and the vignette.
        if (collision.tag == "Player")
        {
            // Parented to this object so the particles follow it; the reference is kept for
            // destruction on exit.
            particleVibrationGameObject = Instantiate(particleVibrationPrefab, transform);
            if (badVibrations)
            {
                // Only bad objects darken the screen on entry, but exit always resets the
                // vignette.
                vignetteBehaviour.VignetteClosing();
            }
        }
    }
    /// <summary>
    /// Quando o objeto está a vibrar
    /// </summary>
    /// <param name="collision"></param>
    private void OnTriggerStay2D(Collider2D collision)
    {
    }

    /// <summary>
    ///  Para todos os animadores caso o objeto seja "Bom"
    /// </summary>
    public void StopAllAnimators()
    {
        // Clicking a bad object does nothing; only good ones stop the animators and the sounds.
        if (!badVibrations)
        {
            Debug.Log("Stop");
            gameManager.StopAllAnimators();
        }
    }
    #region Close Animation Object

    /// <summary>
    /// Quando o objeto sai do mouse.
    /// </summary>
    /// <param name="collision"></param>
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            Destroy(particleVibrationGameObject);
            vignetteBehaviour.VignetteOpening();
        }
    }

    #endregion
}
