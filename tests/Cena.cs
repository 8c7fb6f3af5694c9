using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A clean engine for each test, with a questionBoard whose first question the test fills; input
/// goes in as the start delivers it, a frame passing after each.
/// </summary>
public abstract class Cena
{
	protected readonly GameObject board;

	protected Cena(){
		Engine.Reset();
		board = new GameObject("board");
	}

	protected static GameObject Obj(string name, GameObject parent, string tag = "Untagged"){
		var go = new GameObject(name) { tag = tag };
		go.transform.parent = parent?.transform;
		return go;
	}

	protected static GameObject Inativo(string name, GameObject parent){
		var go = Obj(name, parent);
		go.SetActive(false);
		return go;
	}

	/// <summary>A question of the board, hidden until the quiz shows it.</summary>
	protected GameObject Pergunta(){
		return Inativo("q" + board.transform.childCount, board);
	}

	/// <summary>Adds an empty last question and starts the quiz, which shows the first one.</summary>
	protected void Comeca(){
		Pergunta();
		var manager = Inativo("manager", null);
		manager.AddComponent<GameQuizManager>().questionBoard = board;
		manager.SetActive(true);
		Engine.Run(0);
	}

	/// <summary>The name of the question shown, or null.</summary>
	protected string Mostrada {
		get { return Enumerable.Range(0, board.transform.childCount).Select(i => board.transform.GetChild(i).gameObject).FirstOrDefault(q => q.activeSelf)?.name; }
	}

	protected static string CenaCarregada {
		get { return SceneManager.GetActiveScene().name; }
	}

	/// <summary>The first question was passed and no Fail loaded.</summary>
	protected void Ganhou(){
		Assert.Equal("", CenaCarregada);
		Assert.Equal("q1", Mostrada);
	}

	/// <summary>Fail was loaded and the first question is still shown.</summary>
	protected void Perdeu(){
		Assert.Equal("Fail", CenaCarregada);
		Assert.Equal("q0", Mostrada);
	}

	/// <summary>The restart button: a scene other than Fail, so that the next Fail can be seen.</summary>
	protected static void Recomeca(){
		Aperta(() => SceneManager.LoadScene("Quiz"));
	}

	protected static void Espera(float seconds){
		Engine.Run(seconds);
	}

	/// <summary>A button's On Click, or any other input, then a frame.</summary>
	protected static void Aperta(Action action){
		action();
		Engine.Run(0);
	}

	protected static void Clica(GameObject go){
		Aperta(() => go.SendMessage("OnMouseDown"));
	}

	/// <summary>Each object gets OnTriggerEnter2D with the other's collider, as the physics engine does.</summary>
	protected static void Toca(GameObject a, GameObject b){
		Aperta(() => {
			a.SendMessage("OnTriggerEnter2D", b.GetComponent<Collider2D>());
			b.SendMessage("OnTriggerEnter2D", a.GetComponent<Collider2D>());
		});
	}

	/// <summary>What the engine and the scripts print while the action runs.</summary>
	protected static string Saida(Action action){
		var antes = Console.Out;
		var saida = new StringWriter();
		Console.SetOut(saida);
		try {
			action();
		} finally {
			Console.SetOut(antes);
		}
		return saida.ToString();
	}
}
