using UnityEngine;

/// <summary>
/// Classe simples para passar o frame de alguma interativa, basicamente, ele esconde o gameobject atual e mostra o gameobject que está a frente desclocada da visão, composta de um método que recebe de parametro o proximo frame a ser chamado.
/// </summary>
public class SimplePassFrame : MonoBehaviour {

	/// <summary>
	/// Frame anterior, que deve ser escondido.
	/// </summary>
	public GameObject frameAnterior;

	/// <summary>
	/// Método que recebe de parametro um GameObject do próximo frame para ser ativado.
	/// </summary>
	/// <param name="proximoFrame">Próximo frame.</param>
    public void passaFrame(GameObject proximoFrame){
		// Hides frameAnterior first and then shows the next one.
		frameAnterior.SetActive (false);
		proximoFrame.SetActive (true);
	}
}
