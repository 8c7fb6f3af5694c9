/*
 * Each click triggers the apaga animation and adds to a static counter shared by all copies; at
 * 10, 20 and 30 clicks the second animator fires its next stage, and the 30th click schedules
 * success one second later.
 */
using UnityEngine;

public class apagafogo : MonoBehaviour {
	static int contador = 0;
	private Animator meuAnimator;
	private Animator meuAnimator1;
	public GameObject animacao;
	public GameObject animacao1;

	void Start () {

		meuAnimator = animacao.GetComponent<Animator> ();
		meuAnimator1 = animacao1.GetComponent<Animator> ();
		// Fails after 25 seconds unless the object has been destroyed first.
		Invoke ("gofail", 25);
	
	}

	public void OnMouseDown(){
		contador++;
		Debug.Log ("kk");
		meuAnimator.SetTrigger("apaga");

		if (contador == 10) {
			meuAnimator1.SetTrigger("dispara");
		}

		if (contador == 20) {

			meuAnimator1.SetTrigger ("dispara1");
		}

		if (contador == 30) {
			meuAnimator1.SetTrigger ("dispara2");
			Invoke ("gosuccess", 1) ;
		}
	}

	void gosuccess(){
        GameQuizManager.instance.GoSuccess();
		contador = 0;
		Destroy (gameObject);
		
	}

	void gofail(){
        GameQuizManager.instance.GoFail();
		contador = 0;
	}
}
