/*
 * A click triggers the salvou and parado animations and schedules success two seconds later, and
 * gofail runs eight seconds after Start. Whichever runs first destroys the object, which stops the
 * other pending call.
 */
using UnityEngine;

public class paraquedas : MonoBehaviour {
	private Animator meuAnimator;
	private Animator meuAnimator1;
	public GameObject animacao;
	public GameObject animacao1;
	// Use this for initialization
	void Start () {
		
		meuAnimator = animacao.GetComponent<Animator> ();
		meuAnimator1 = animacao1.GetComponent<Animator> ();
		
		Invoke ("gofail", 8);


	}
	
	public void OnMouseDown(){
		Debug.Log ("kk");
		meuAnimator.SetTrigger("salvou");
		meuAnimator1.SetTrigger("parado");
		Invoke ("gosuccess", 2);
	
		
	}
	
	void gosuccess(){
        GameQuizManager.instance.GoSuccess();
		Destroy (gameObject);
		
	}
	
	void gofail(){
        GameQuizManager.instance.GoFail();
		Destroy (gameObject);
	}
}
