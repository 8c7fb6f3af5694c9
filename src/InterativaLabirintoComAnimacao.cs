using UnityEngine;


/// <summary>
/// Classe que determina se algo da interativa labirinto encostou algum colisor com a tag "Obstaculo" para determinar fail u win.
/// 
/// @version 0.3
/// </summary>
public class InterativaLabirintoComAnimacao : MonoBehaviour {



    /// <summary>
    /// Método que determina se o objeto colidiu com a tag obstaculo. se sim, ele vai pra cena de fail, se não vai pra tela de vitória.
    /// </summary>
    /// <param name="col">Collider2D.</param>
    void OnTriggerEnter2D(Collider2D col)
    {
        // The object named "Animacao" also fails. Anything else touched counts as a win.
        if (col.GetComponent<PolygonCollider2D>().tag == "Obstaculo" || col.GetComponent<PolygonCollider2D>().name == "Animacao")
        {
            GameQuizManager.instance.GoFail();
        }
        else
        {
            GameQuizManager.instance.GoSuccess();
        }
    }
}
