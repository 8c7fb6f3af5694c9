/*
 * Schedules success five seconds after Start; meanwhile a trigger tagged naves fails the quiz.
 */
using UnityEngine;

public class questao40 : MonoBehaviour {

	void Start () {
		Invoke ("tempovitoria", 5);
	}

	void OnTriggerEnter2D(Collider2D col){

		if (col.GetComponent<PolygonCollider2D> ().tag == "naves") {
            GameQuizManager.instance.GoFail();
		} 

	}

	void tempovitoria(){
        GameQuizManager.instance.GoSuccess();
	}
}
