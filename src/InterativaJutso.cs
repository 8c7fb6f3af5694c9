using UnityEngine;
using System.Collections;

/// <summary>
/// Esse script serve para a cena do jutsu, basicamente ele confere se pressionou o botão certo.
/// Composto de 2 Métodos utilizados na interativa.
/// 
/// @version 0.5
/// </summary>
public class InterativaJutso : MonoBehaviour {

    /// <summary>
    /// Variável que indica se é o botao correto ou não.
    /// </summary>
	private bool itsOk;

	/// <summary>
	/// Lista de gameobject que irá ser desativada no pressionamento do último botão.
	/// </summary>
	public GameObject[] cenasToHide;

    /// <summary>
    /// Variável que segue a lógica de ordem dos botões.
    /// </summary>
	private int contadorDeOrdem = 1;

    /// <summary>
    /// Método que ele recebe o parametro do numeroBotao, que depende o texto do botão em si, e confere se ele pressionou em ordem com a variável que depende do jogo
    /// </summary>
    /// <param name="numeroBotao">Numero botao.</param>
    public void contaEconfere(int numeroBotao){
		
        // ele verifica se o número do botão é igual a variável
		if (numeroBotao == contadorDeOrdem) {
            // se for igual, ele adiciona o contador, que depende para os próximos botões
			contadorDeOrdem++;
			// Lets the next passaFrame call move on exactly once.
			itsOk = true;
			Debug.Log ("Heureca");

			// The 6th button wins one second later.
			if (numeroBotao == 6) {
				StartCoroutine (tempovitoria());
			}

        // se não for igual, então, ele retorna com um método da classe GameQuizManager para ir para cena de Fail
		} else {
            GameQuizManager.instance.GoFail();
		}
	}

    /// <summary>
    /// Método que passa o frame para próxima interação, depende que "contaEconfere" tenha retornado itsOk true.
    /// </summary>
    /// <param name="cenaProxima">GameObject que está acima no objeto pai.</param>
	public void passaFrame(GameObject cenaProxima){

        // verifica se pressionou o botão certo
		if (itsOk) {
			// esconde todas as proximas cenas
			foreach (GameObject x in cenasToHide) {
				// Hides every frame before showing the next, so only one is visible.
				x.SetActive (false);
			}

			// mostra a próxima cena
			cenaProxima.SetActive (true);
			// Used up here, so frames only move forward after a right press.
			itsOk = false;
		}
	}


	IEnumerator tempovitoria()
	{
		Debug.Log("Before Waiting 1 seconds");
		// Waits one second before moving to the next question.
		yield return new WaitForSeconds(1);
        GameQuizManager.instance.GoSuccess();
		Debug.Log("After Waiting 1 Seconds");
	}


}
