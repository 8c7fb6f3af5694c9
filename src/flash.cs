/*
 * Counts calls to confereOrdem in a static counter; the 25th call starts the goFlash animation and
 * schedules success eight seconds later, while perdeufeio, seven seconds after Start, fails unless
 * 25 calls were reached.
 */
using UnityEngine;

public class flash : MonoBehaviour {
	static int contador = 0;
	private Animator meuAnimator;
	public GameObject animacao;
	private bool ganhou;


	void Start () {

		meuAnimator = animacao.GetComponent<Animator> ();

		// ganhou is always false in Start, so the timer always starts.
		if (ganhou != true) {
			Invoke ("perdeufeio", 7);
		} 
	}

	public void confereOrdem(int vai){
		contador++;

		Debug.Log (contador);
		Debug.Log (ganhou);

		if (contador == 25) {
			meuAnimator.SetTrigger("goFlash");
			Invoke ("vitoria", 8);
			ganhou = true;
			Debug.Log (ganhou);
		}
	}

	void vitoria(){
        GameQuizManager.instance.GoSuccess();
		contador = 0;
	}

	void perdeufeio(){
		if (contador < 25) {
            GameQuizManager.instance.GoFail();
			contador = 0;
		}
	}
}
