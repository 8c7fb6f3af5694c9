using UnityEngine;


/// <summary>
/// Classe que determina se algum objeto do jogo drague n drop relacione caiu em algum lugar específico.
/// 
/// @version 0.3
/// </summary>
public class InterativaDragRelacione2 : MonoBehaviour {


    /// <summary>
    /// Imagem de sucesso, que aparece ao cair no lugar correto.
    /// </summary>
    public GameObject greencheck;

    /// <summary>
    /// Contador de acertos para trocar para scene de vitória.
    /// </summary>
    private static int contadorDeAcertos = 0;
    
    /// <summary>
    /// Nome do objeto que deve cair neste lugar.
    /// </summary>
    public string itselfname;

    /// <summary>
    /// Indica se este lugar já contou um acerto.
    /// </summary>
    private bool jausouesse;

    /// <summary>
    /// Confirma se o objeto está sobre o lugar correto. Caso sim, troca para scene de vitória, a contrário vai para scene de derrota
    /// </summary>
    /// <param name="col">Collider2D.</param>
	void OnTriggerEnter2D(Collider2D col){

        // Needs a BoxCollider2D on the other object. Places match on the object's name.
        if (col.GetComponent<BoxCollider2D>().name == itselfname) {
            // Each place counts only once, even when the right object comes back in.
            if (jausouesse != true)
            {
                contadorDeAcertos++;
                greencheck.SetActive(true);
                jausouesse = true;
            }
             
            // All five places must be filled; the counter is static and shared by every place.
            if (contadorDeAcertos == 5)
            {   
                GameQuizManager.instance.GoSuccess();
                contadorDeAcertos = 0;
            }
            
         } else{
            // Any wrong object fails at once and resets the shared count and every place's
            // jausouesse, so each place counts again.
            GameQuizManager.instance.GoFail();
            contadorDeAcertos = 0;
            foreach (InterativaDragRelacione2 lugar in FindObjectsOfType<InterativaDragRelacione2>()) {
                lugar.jausouesse = false;
            }
         }
		
	}
}
