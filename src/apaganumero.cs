/*
 * Each passaFrame hides somenumero and adds to a static counter; the third call resets it and
 * advances the quiz.
 */
using UnityEngine;

public class apaganumero : MonoBehaviour {

	public GameObject somenumero;
	static int contador = 0;
	
	public void passaFrame(){
		somenumero.SetActive(false);
		contador ++;
		if (contador == 3) {
			contador = 0;
            GameQuizManager.instance.GoSuccess();
		}

	}

	public void zeraEvaiFail() {
		contador = 0;
        GameQuizManager.instance.GoFail();
	}
}
