using UnityEngine;


/// <summary>
/// Classe para mandar o personagem do jogo para a pedra de energia na interativa ironman voar.
/// 
/// @version 0.5
/// </summary>
public class IronManSalva : MonoBehaviour {

    /// <summary>
    /// Booleano que indica se ganhou ou não.
    /// </summary>
    private bool ganhou;

    /// <summary>
    /// Start is called on the frame when a script is enabled just before
    /// any of the Update methods is called the first time.
    /// </summary>
    void Start(){
        // Fails after 24 s unless the energy was reached before that.
        Invoke("tempoderrota", 24);
    }

    /// <summary>
    /// Método que determina se encontrou com o cristal de energia ou o obstáculo.
    /// </summary>
    /// <param name="col">Collider2D.</param>
	void OnTriggerEnter2D(Collider2D col){
		// Throws unless the other object has a PolygonCollider2D.
		if (col.GetComponent<PolygonCollider2D> ().tag == "naves") {
            GameQuizManager.instance.GoFail();
		} else if (col.GetComponent<PolygonCollider2D> ().name == "energia") {
			// Set before the success call, so the timeout then does nothing.
			ganhou = true;
            GameQuizManager.instance.GoSuccess();
		}

	}

    /// <summary>
    /// Método que determina se o tempo passou e ele perdeu o jogo.
    /// </summary>
    void tempoderrota(){
        // Fails only if no energy was touched in time.
        if (ganhou == false)
        {
            GameQuizManager.instance.GoFail();
        }
	}
}
