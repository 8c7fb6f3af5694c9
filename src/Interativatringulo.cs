using UnityEngine;


/// <summary>
/// Classe que ela é responsável por verificar a ordem de acertos nos jogos dragnrelacione na multimidia.
/// </summary>
public class Interativatringulo : MonoBehaviour {

    /// <summary>
    /// Objeto do GreenCheck, imagenzinha que serve para indicar se acertou.
    /// </summary>
    public GameObject greencheck;

    /// <summary>
    /// Variável que depende de qual objeto chegou, ela é modificada, ela é sempre o nome da gameobject em que este script está colocado.
    /// </summary>
	public string itselfname;

    /// <summary>
    /// Variável que depende de qual objeto chegou, ela é modificada, ela é sempre o nome da gameobject em que este script está colocado.
    /// Esse é pra segunda ordem de itens.
    /// </summary>
	public string itselfname2;

    // Variável que determina se a resposta do objeto que caiu na primeira rodada.
    static bool isveryfirsttime = true;

    // Contador de acertos dos itens.
	private static int contadorDeAcertos;

    //--------------------------------------------Variáveis que determina o estado do contador em que está------------------
	private static bool taNaSegundaOrdem;
	/// <summary>
	/// Set by the first object dropped. It decides which name list every later drop is checked
	/// against.
	/// </summary>
	private static bool taNaPrimeiraOrdem;

    // Variável boleana para determinar se o item que acabou de entrar na caixa de validação é similar com os que passaram antes.
	private bool jausouesse;

    /// <summary>
    /// Start is called on the frame when a script is enabled just before
    /// any of the Update methods is called the first time.
    /// </summary>
	void Start(){
		// Resets the shared static state. Each copy does this in Start, so all copies should start
		// in the same frame.
		taNaSegundaOrdem = false;
		taNaPrimeiraOrdem = false;
		isveryfirsttime = true;
		contadorDeAcertos = 0;

	}

    /// <summary>
    /// Método que confere se o item está na caixa de validação.
    /// Confere se o item que entrou na caixa de validação é o primeiro a encostar, se for ele seta as variáveis necessárias para proximo sucesso
    /// do jogo.
    /// Caso ele já tenha encostado na caixa de validação antes, ele confere com seu respectivo index de ordem, caso seja ele, ele retorna sucesso instantaneamente, então confere
    /// se o contador de acertos chegou a 5, então retorna que o jogador ganhou.
    /// Caso o jogador erre na ordem, ele é redirecionado para a cena de fail. ("GameQuizManager.instance.GoFail")
    /// </summary>
    /// <param name="col">Collider2D.</param>
	void OnTriggerEnter2D(Collider2D col){

        // Se é a primeira vez que ele entrar na caixa, então ele determina se é de acordo com o primeiro index, caso contrário se for, ele determina se é de acordo com o segundo index.
        if (isveryfirsttime == true)
        {
            // Confere se o index é igual ao primeiro index.
            if (col.GetComponent<BoxCollider2D>().name == itselfname)
            {
                // Caso não aja item similar, ele acrescenta e informa que entrou na primeira ordem.
                if (jausouesse != true)
                {
                    // jausouesse is per place, so one place never counts twice.
                    contadorDeAcertos = contadorDeAcertos + 1;
                    jausouesse = true;
                }
                // Visual feedback para o usuário.
                greencheck.SetActive(true);

                // Determina que esse item é o primeiro item da rodada, ou seja, primeira ordem de itens da caixa de validação.
                taNaPrimeiraOrdem = true;

            }
            else if (col.GetComponent<BoxCollider2D>().name == itselfname2)
            {
                // Caso não aja item similar, ele acrescenta e informa que entrou na segunda ordem.
                if (jausouesse != true)
                {
                    // Counts for the second order list, with the same one-time rule.
                    contadorDeAcertos = contadorDeAcertos + 1;
                    jausouesse = true;
                }
                // Visual feedback para o usuário.
                greencheck.SetActive(true);
                // Determina que esse item é o segundo item da rodada, ou seja, segunda ordem de itens da caixa de validação.
                taNaSegundaOrdem = true;

            }
            else
            {
                // Caso nenhum for o primeiro item, ele retorna fail.
                GameQuizManager.instance.GoFail();
                // The first drop still sets isveryfirsttime below to false with neither order
                // chosen, so later drops skip every branch.
                Debug.Log("fail da primeira jogada");
            }

            // From now on, only the order picked by the first right drop is accepted.
            isveryfirsttime = false;

        }

        else if (taNaPrimeiraOrdem == true)
        {
            // Caso seja o primeiro index, ele confere se é o primeiro da ordem.
            if (col.GetComponent<BoxCollider2D>().name == itselfname)
            {   
                // Caso não aja item similar de sucesso, ele acrescenta e informa que entrou na primeira ordem.
                if (jausouesse != true)
                {
                    // One hit per place; all five places must be hit to win.
                    contadorDeAcertos = contadorDeAcertos + 1;
                    jausouesse = true;
                }

                // Visual feedback para o usuário.
                greencheck.SetActive(true);

                // Five different places are needed, e.g. the first drop counts 1 and four more
                // bring it to 5.
                if (contadorDeAcertos == 5)
                {
                    GameQuizManager.instance.GoSuccess();
                }


            }
            else
            {
                // Any name outside the first list fails once the first order has been chosen.
                GameQuizManager.instance.GoFail();
                Debug.Log("fail da primeira ordem");
            }

        }

        // Caso seja o segundo index, ele confere se é o segundo da ordem.
        else if (taNaSegundaOrdem == true)
        {
            // The second order checks only itselfname2.
            if (col.GetComponent<BoxCollider2D>().name == itselfname2)
            {
                // Caso não aja item similar de sucesso, ele acrescenta e informa que entrou na segunda ordem.
                if (jausouesse != true)
                {
                    contadorDeAcertos = contadorDeAcertos + 1;
                    jausouesse = true;
                }
                // Visual feedback para o usuário.
                greencheck.SetActive(true);
                // The same count of five, now for the second order.
                if (contadorDeAcertos == 5)
                {
                    GameQuizManager.instance.GoSuccess();
                }


            }
            else
            {
                // Any name outside the second list fails.
                GameQuizManager.instance.GoFail();
                Debug.Log("fail da segunda ordem");
            }

        }  


        // Métodos de debug para visualizar qual item deve entrar na caixa para continuar a ordem atual.
        // e detemina qual item entrou na caixa.
		Debug.Log ("ta na segunda ordem? " + taNaSegundaOrdem);
		// Debug output only.
		Debug.Log ("ta na primeira ordem? " + taNaPrimeiraOrdem);
		// Throws if the object that came in has no BoxCollider2D.
		Debug.Log (col.GetComponent<BoxCollider2D> ().name);


	}

}
