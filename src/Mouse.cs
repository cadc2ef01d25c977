using UnityEngine;

/// <summary>
/// Classe que da Cursor - Funcionalidades
/// </summary>
public class Mouse : MonoBehaviour
{
    
    /// <summary>
    /// Starts at the world origin until the first Update moves it to the pointer.
    /// </summary>
    void Start()
    {
        //Iniciamos na posição zero
        transform.position = Vector2.zero;
    }
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            //Verefica se foi clicado
            RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero, 100f);
            //Verifica Se tem um collider
            if (hit.collider != null)
            {
                print("click");
                //Faz algo se o Collider tem um Componente (Objetos)
                if (hit.collider.GetComponent<ClickBehavior>() != null)
                {
                    print("Info");

                    hit.collider.GetComponent<ClickBehavior>().PlaySound();

                }

                //Faz algo se o Collider tem um Componente (interactor)

                else if (hit.collider.GetComponent<ObjectBehaviour>() != null)
                {

                    print("object");
                    hit.collider.GetComponent<ObjectBehaviour>().StopAllAnimators();
                }
            }

        }
        //Segue a posição do Mouse
        Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Assigning a Vector2 sets z to zero, keeping the cursor on the 2D plane.
        transform.position = pos;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
    }

}
