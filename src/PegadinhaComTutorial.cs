using UnityEngine;


/// <summary>
/// Classe que determina se deve ou não mostrar o tutorial da pergunta em específico.
/// 
/// 
/// @version 0.5
/// </summary>
public class PegadinhaComTutorial : MonoBehaviour {

    /// <summary>
    /// Objeto que contém o tutorial da interativa atual.
    /// </summary>
	public GameObject tutorial;

    /// <summary>
    /// Contador estático de erros para mostrar o tutorial.
    /// </summary>
	private static int contadorDeErros;

    /// <summary>
    /// Método para ir para a cena de derrota.
    /// </summary>
	public void GoFaileTutorial(){

        // Static count, so errors carry over between scenes and instances until the tutorial
        // resets it.
        contadorDeErros++;

		// Errors 1 to 3 go to Fail. The 4th shows the tutorial and resets the count, so Fail is
		// skipped that time.
		if (contadorDeErros < 4) {
            GameQuizManager.instance.GoFail();
		} else if (contadorDeErros == 4){
			mostraTutorial (tutorial);
		}
	}


    /// <summary>
    /// Método que mostra o tutorial da interativa atual.
    /// </summary>
    /// <param name="tutor">GameObject que contém o tutorial da interativa.</param>
	private void mostraTutorial(GameObject tutor){

		contadorDeErros = 0;
		tutor.SetActive (true);

	}



}
