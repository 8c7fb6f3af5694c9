using UnityEngine;


/// <summary>
/// Classe que determina se algo da interativa labirinto encostou algum colisor com a tag "Obstaculo" para determinar fail u win.
/// 
/// @version 0.3
/// </summary>
public class InterativaLabirinto1 : MonoBehaviour {
    
    /// <summary>
    /// Método que determina se o objeto colidiu com a tag obstaculo. se sim, ele vai pra cena de fail, se não vai pra tela de vitória.
    /// </summary>
    /// <param name="col">Collider2D.</param>
    void OnTriggerEnter2D(Collider2D col)
    {
        // Same as InterativaLabirinto but needs a BoxCollider2D. Any trigger without the tag
        // counts as a win.
        if (col.GetComponent<BoxCollider2D>().tag == "Obstaculo")
        {
            GameQuizManager.instance.GoFail();
        }
        else
        {
            GameQuizManager.instance.GoSuccess();
        }
    }
}
