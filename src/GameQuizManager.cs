using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Monobehaviour com métodos para gerenciar a cena de interativa atual.
/// 
/// @version 0.5
/// </summary>
public class GameQuizManager : MonoBehaviour
{
    /// <summary>
    /// Instancia estática que será utilizada para acessar e modificar dados da interativa atual.
    /// </summary>
	public static GameQuizManager instance;

    /// <summary>
    /// Objeto que fica com todos os Frames e interação da cena atual.
    /// </summary>
	public GameObject questionBoard;

    /// <summary>
    /// Aonde está quardado a questão atual em que o usuário está na cena atual.
    /// </summary>
    private int questionIndex = -1;

    /// <summary>
    /// Awake é chamado quando o objeto carrega para a cena, mantendo o obj em todas as cenas.
    /// </summary>
	void Awake()
    {
        // Singleton: the first manager is kept across scenes and any later copy destroys itself.
        if (instance == null) {
            instance = this;
		} else if (instance != this) {
            // A duplicate stops here, so neither it nor its questionBoard is kept.
            Destroy (this.gameObject);
            return;
		}
		

        DontDestroyOnLoad (this.gameObject);
        // questionBoard has to be a root object for DontDestroyOnLoad to apply to it.
        DontDestroyOnLoad (questionBoard);
        
	}

    /// <summary>
    /// Start é chamado a primeira vez no Monobehaviuor.
    /// Chama o método para ir para a primeira cena.
    /// </summary>
	public void Start()
	{
		// The index starts at -1, so the first call here shows child 0.
		NextQuestion();
	}
		

    /// <summary>
    /// Método para ir para a cena de derrota.
    /// </summary>
	public void GoFail(){
        // Only the scene changes; questionIndex stays as it was, so the board still holds the
        // current question.
        SceneManager.LoadScene("Fail");
	}

    /// <summary>
    /// Método para ir para a próxima questão.
    /// </summary>
	public void GoSuccess(){
        NextQuestion();
	}

    /// <summary>
    /// Método que vai para proxima questão da cena atual.
    /// </summary>
	private void NextQuestion()
	{
        hideQuestion();
        // Each child of questionBoard is one question, shown in the order of the hierarchy.
        questionIndex++;

		// Once the last child has been passed, nothing is shown and EndQuiz runs, which does
		// nothing.
		if (questionIndex < questionBoard.transform.childCount) {
            questionBoard.transform.GetChild(questionIndex).gameObject.SetActive(true);
		} else {
            EndQuiz();
        }
	}

    /// <summary>
    /// Método para terminar o quiz, sem usabilidade no momento.
    /// </summary>
	private void EndQuiz(){
    }

    /// <summary>
    /// Esconde todas as questões da cena atual.
    /// </summary>
	private void hideQuestion(){
		// Every question is hidden first, so at most one is active after NextQuestion.
		for (int i = 0; i < questionBoard.transform.childCount; i++) {
			questionBoard.transform.GetChild (i).gameObject.SetActive(false);
		}
	}
		
	/// <summary>
	/// Método que muda para cena informada.
	/// </summary>
	/// <param name="nomeScene">Nome scene.</param>
	public void GoOtherScene(string nomeScene){
		SceneManager.LoadScene(nomeScene);
	}
}
