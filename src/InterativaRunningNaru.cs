using UnityEngine;


/// <summary>
/// Classe que controla o que acontece nas cenas da interativa Naruto correndo do Saske, competindo qual ganha primeiro.
/// 
/// @version 0.3
/// </summary>
public class InterativaRunningNaru : MonoBehaviour {

    /// <summary>
    /// Imagem do escudo que aparece quando caputura.
    /// </summary>
    public GameObject shield;

    /// <summary>
    /// Método que determina se o personagem encostou nos obstáculos (Naruto).
    /// </summary>
    /// <param name="col">Collider2D.</param>
	void OnTriggerEnter2D(Collider2D col){
        // Needs a PolygonCollider2D on the other object. An obstacle fails first, even while the
        // shield is active.
        if (col.GetComponent<PolygonCollider2D>().tag == "Obstaculo")
        {
            GameQuizManager.instance.GoFail();
        }
        else if (col.GetComponent<PolygonCollider2D>().name == "Saske")
        {
            // Reaching Saske only wins if the shield is showing at that moment.
            if (shield.activeSelf) 
            {
                GameQuizManager.instance.GoSuccess();
            }
            else 
            {
                GameQuizManager.instance.GoFail();
            }

            
        }
	}

}
