using UnityEngine;


/// <summary>
/// Classe para enviar a torre do xadrez para a energia da InterativaCHess.
/// 
/// @version 0.5
/// </summary>
public class InterativaChess : MonoBehaviour {

    /// <summary>
    /// Objeto com a animação e sprite da troca de cena quando chega na torre.
    /// </summary>
    public GameObject greencheck;

    /// <summary>
    /// Método que é chamado a primeira vez quando encosta no collider da energia.
    /// </summary>
    /// <param name="col">Colisor que será usado para saber se encostou ou não no colisor da energia.</param>
	void OnTriggerEnter2D(Collider2D col){

		// Once the energy was reached, nothing else counts until the win.
		if (IsInvoking("tempovitoria")) {
			return;
		}

		// Throws if the touching object has no BoxCollider2D. Touching energy waits 3 s before
		// moving to the next question.
		if (col.GetComponent<BoxCollider2D> ().tag == "energia") {
            Invoke("tempovitoria", 3);
            greencheck.SetActive(true);
		}

        // This is checked as well, so an object tagged as both would trigger both results.
        if (col.GetComponent<BoxCollider2D>().tag == "naves")
        {
            GameQuizManager.instance.GoFail();
        }

	}

    /// <summary>
    /// Método chamado em um Invoke, que troca a cena para uma com mais informações após a energia chegar na torre.
    /// </summary>
	private void tempovitoria(){
        GameQuizManager.instance.GoSuccess();
		
	}



}
