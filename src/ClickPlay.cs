/*
 * Hides meuBotao when Press runs and shows it again after tempoParaVoltarBt seconds.
 */
using UnityEngine;

public class ClickPlay : MonoBehaviour {

	public float tempoParaVoltarBt;
	public GameObject meuBotao;

	public void Press (){
		meuBotao.SetActive (false);
		Invoke ("habilitaBotao", tempoParaVoltarBt);

	}

	private void habilitaBotao(){
		meuBotao.SetActive (true);
	}
}
