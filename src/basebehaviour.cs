using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Monobehaviour com métodos para gerenciar a cena de interativa atual.
/// 
/// @version 0.5
/// </summary>
public class basebehaviour : MonoBehaviour
{
    /// <summary>
    /// Método para ir para a cena de derrota.
    /// </summary>
	public void GoFail(){
        // Lets Inspector button events reach the persistent manager, which is not in the scene.
        GameQuizManager.instance.GoFail();
	}

    /// <summary>
    /// Método para ir para a cena de vitória.
    /// </summary>
    public void GoSuccess(){
        // Moves to the next question through GameQuizManager.
        GameQuizManager.instance.GoSuccess();
	}

}
