/*
 * Clicking the object within seven seconds of Start advances the quiz; without a click,
 * tempoderrota reports a fail.
 */
using UnityEngine;

public class CuboMove : MonoBehaviour {

	private bool pegou;

	void Start(){
		Invoke ("tempoderrota", 7f);
	}

	void OnMouseDown(){
		pegou = true;
		Debug.Log (pegou);
        GameQuizManager.instance.GoSuccess();
	}

	void tempoderrota(){
		if (pegou != true) {
			Debug.Log (pegou);
            GameQuizManager.instance.GoFail();

		} 

	}


	
}
