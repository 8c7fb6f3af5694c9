using UnityEngine;


/// <summary>
/// Classe para a interativa multimídia Supergirl, chamando no Inspector/jogos como Kriptosuperman.
/// @version 1.1
/// </summary>
public class Kriptosuperman : MonoBehaviour {

	/// <summary>
	/// Static click count, shared by every copy. Start sets it back to zero.
	/// </summary>
	static int contagem = 0;

    /// <summary>
    /// Start is called on the frame when a script is enabled just before
    /// any of the Update methods is called the first time.
    /// </summary>
	void Start () {
		contagem = 0;
        // Fails 6 s after start no matter what the player does.
        Invoke("tempoderrota", 6f);      
		// Schedules "morreu", which this class does not declare, so that call does nothing.
		Invoke ("morreu", 5.5f);
	}

    /// <summary>
    /// Método que conta os cliques do usuário e, no primeiro clique, agenda a tela de vitória.
    /// </summary>
    /// <param name="ordem">Ordem.</param>
    public void confereOrdem(int ordem){
		contagem++;

		if (contagem == 1) {
            // Only the first click schedules a win, 3 s later.
            Invoke("tempovitoria", 3f);
		}


	}

	void tempovitoria(){
        GameQuizManager.instance.GoSuccess();

	}

	void tempoderrota(){
        GameQuizManager.instance.GoFail();
	}
}
