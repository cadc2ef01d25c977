using UnityEngine;

/// <summary>
/// Classe do Objeto de Informação - Toca o seu som quando é clicado
/// </summary>
public class ClickBehavior : MonoBehaviour
{
    /// <summary>
    /// The object must have an AudioSource, or GetComponent gives null and Play throws.
    /// </summary>
    public void PlaySound()
    {
        GetComponent<AudioSource>().Play();
    }
}
