using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary> 
/// Script que permite mudar a cena direto de objetos na scene 
/// </summary>
public class ChangeSceneOutSide : MonoBehaviour {

    /// <summary>
    /// Muda para cena com o nome passado.
    /// </summary>
    /// <param name="nomeScene">Nome scene.</param>
    public void changeScene(string nomeScene){
        // Loads the scene by name; the name must be in the build settings or loading fails.
        SceneManager.LoadScene(nomeScene);
    }
}
