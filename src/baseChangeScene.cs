using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Classe que contém métodos para mudar de scene atual para algum outra informada na chamada do método.
/// </summary>
public class baseChangeScene: MonoBehaviour
{

    /// <summary>
    /// Método que chama o método para trocar de scene da classe GameQuizManager, nesse método a entrada serve para trocar de scene.
    /// </summary>
	public void changeScene(string sceneName){
        // Goes through the manager so the question board stays loaded.
        GameQuizManager.instance.GoOtherScene(sceneName);
	}

	
}
