/*
 * A trigger tagged miss clears isright and one named right sets it; other triggers leave it
 * unchanged.
 */
using UnityEngine;

public class ciclopscript : MonoBehaviour {

	public bool isright;

	void OnTriggerEnter2D(Collider2D col){

		if (col.GetComponent<BoxCollider2D>().tag == "miss") {
			isright = false;
		} else if (col.GetComponent<BoxCollider2D>().name == "right") {
			isright = true;
		}
		

	}
}
