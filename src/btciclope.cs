/*
 * Counts correct shots in a static counter: each shot whose projectile's ciclopscript reports
 * isright advances the meuAnimator stages, and the third also triggers the second animator and
 * schedules success two seconds later. A wrong shot fails at once and resets the count.
 */
using UnityEngine;

public class btciclope : MonoBehaviour {
	static int contador = 0;
	private Animator meuAnimator;
	private Animator meuAnimator1;
	public GameObject animacao;
	public GameObject animacao1;

	// Use this for initialization
	void Start () {


		meuAnimator = animacao.GetComponent<Animator> ();
		meuAnimator1 = animacao1.GetComponent<Animator> ();
	}

	public void shoot(GameObject projetil){

		// Throws if projetil has no ciclopscript. isright reflects the last trigger the projectile
		// touched.
		if (projetil.GetComponent<ciclopscript> ().isright) {
		contador++;
		if (contador == 1) {
			meuAnimator.SetTrigger ("dispara");
		}
		if (contador == 2) {
			meuAnimator.SetTrigger ("dispara1");
			
		}

		if (contador == 3) {
			meuAnimator.SetTrigger ("dispara2");
				meuAnimator1.SetTrigger ("dispara3");
				Invoke ("gosuccess", 2);
			
			}
		} else {
            GameQuizManager.instance.GoFail();
			contador = 0;
		}
	}

	void gosuccess(){
        GameQuizManager.instance.GoSuccess();
		// Resetting here makes the next round start again from the first stage.
		contador = 0;

	}
}
