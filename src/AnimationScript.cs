using UnityEngine;

/// <summary>
/// Classe criada para melhor facilidade e design Storyboard file;
/// </summary>
public class AnimationScript : MonoBehaviour {
    //---------------------------------------------------------------------------------------------
	// Design Storyboard 
    public GameObject yourGameObject;
    /// <summary>
    /// Filled in Awake but not used anywhere else in this class.
    /// </summary>
    Animation yourAnimation;
    //---------------------------------------------------------------------------------------------

    void Awake(){
        // Throws in Awake if yourGameObject is not set in the Inspector; the result is null when
        // the object has no Animation.
        Debug.Log ("trying");
        yourAnimation = yourGameObject.GetComponent <Animation> (); 
    }

}
