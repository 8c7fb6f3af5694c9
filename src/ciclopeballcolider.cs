/*
 * Fails the quiz when this object's trigger meets a collider named house.
 */
using UnityEngine;

public class ciclopeballcolider : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D col){

		if (col.GetComponent<PolygonCollider2D> ().name == "house") {
            GameQuizManager.instance.GoFail();
		} 

	}
}
