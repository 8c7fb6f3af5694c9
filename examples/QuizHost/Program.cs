// The start. Scenes are not written, so this builds the quiz scene in code, as the editor's
// inspector would set it, runs the engine stand-in and delivers the commands typed on standard
// input as Unity delivers the player's input. README.md lists the commands and the objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Lean.Localization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the quiz with every mini-game and plays it from typed input.
/// </summary>
static class Program
{
	/// <summary>Every object of the scene, by name.</summary>
	static readonly Dictionary<string, GameObject> objetos = new Dictionary<string, GameObject>();
	static GameObject questionBoard;
	/// <summary>The question last reported as shown.</summary>
	static GameObject mostrada;

	static void Main(string[] args){
		// The first argument picks the language, for example English. The "Pontos" phrase gets a
		// Portuguese and an English text with one {0} slot.
		LeanLocalization.CurrentLanguage = args.Length > 0 ? args[0] : "Portugues";
		LeanLocalization.Phrases["Pontos"] = new List<LeanTranslation> {
			new LeanTranslation { Language = "Portugues", Text = "Pontos: {0}" },
			new LeanTranslation { Language = "English", Text = "Points: {0}" }
		};

		var manager = Obj("GameQuizManager");
		manager.SetActive(false);
		questionBoard = Obj("questionBoard");
		// questionBoard has to exist before this call, because every Pergunta becomes its child.
		MontaPerguntas();
		manager.AddComponent<GameQuizManager>().questionBoard = questionBoard;
		var ui = MontaInterface();
		manager.SetActive(true);
		ui.SetActive(true);
		// A zero-length run lets the start-up frame pass and reports the first question before any
		// input is read.
		Engine.Run(0, Relata);

		// The loop ends when standard input ends and ReadLine returns null.
		for (string line; (line = Console.ReadLine()) != null; ) {
			try {
				Executa(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			} catch (IndexOutOfRangeException) {
				Console.WriteLine("Missing argument: " + line);
			} catch (Exception e) {
				Console.WriteLine(e.Message);
			}
		}
	}

	/// <summary>One question a child of the board, each hidden until GameQuizManager shows it.</summary>
	static void MontaPerguntas(){
		// The questions become the board's children in the order of these calls.
		Add<CuboMove>("cubo", Pergunta("CuboMove"));

		var q = Pergunta("InterativaCliqueEmOrdem");
		for (int i = 1; i <= 4; i++) {
			Add<InterativaCliqueEmOrdem>("ordem" + i, q);
		}

		q = Pergunta("InterativaRelacione");
		// InterativaRelacione moves this marker to a fixed position for each button.
		Add<InterativaRelacione>("relacione", q).retangulo = Obj("marcador", q);

		q = Pergunta("InterativaRelacionediferente");
		Add<InterativaRelacionediferente>("relacionediferente", q).retangulo = Obj("marcador2", q);

		q = Pergunta("InterativaDragRelacione2");
		// All five places share one check object. It stays hidden until a right piece lands.
		var check = Inativo("checkDrag", q);
		for (int i = 1; i <= 5; i++) {
			var lugar = Add<InterativaDragRelacione2>("lugar" + i, q);
			// Each place accepts only the piece with its own number.
			lugar.itselfname = "peca" + i;
			lugar.greencheck = check;
			// Places and pieces both need a Collider2D, because "touch" throws for an object
			// without one.
			lugar.gameObject.AddComponent<BoxCollider2D>();
			Peca("peca" + i, q);
		}

		q = Pergunta("Interativatringulo");
		check = Inativo("checkTri", q);
		for (int i = 1; i <= 5; i++) {
			var lugar = Add<Interativatringulo>("tri" + i, q);
			lugar.itselfname = "a" + i;
			lugar.itselfname2 = "b" + i;
			lugar.greencheck = check;
			lugar.gameObject.AddComponent<BoxCollider2D>();
			Peca("a" + i, q);
			Peca("b" + i, q);
		}

		q = Pergunta("InterativaJutso");
		var jutso = Add<InterativaJutso>("jutso", q);
		// Only cena1 starts visible. The later frames are shown one by one with passaFrame.
		jutso.cenasToHide = Enumerable.Range(1, 6).Select(i => i == 1 ? Obj("cena1", q) : Inativo("cena" + i, q)).ToArray();

		q = Pergunta("InterativaLabirinto");
		Add<InterativaLabirinto>("bolinha", q).gameObject.AddComponent<BoxCollider2D>();
		// The failing wall is told apart by the "Obstaculo" tag.
		Add<PolygonCollider2D>("parede", q, "Obstaculo");
		Add<PolygonCollider2D>("saida", q);

		q = Pergunta("InterativaLabirinto1");
		Add<InterativaLabirinto1>("bolinha1", q).gameObject.AddComponent<BoxCollider2D>();
		Add<BoxCollider2D>("parede1", q, "Obstaculo");
		Add<BoxCollider2D>("saida1", q);

		q = Pergunta("InterativaLabirintoComAnimacao");
		Add<InterativaLabirintoComAnimacao>("bolinha2", q).gameObject.AddComponent<BoxCollider2D>();
		Add<PolygonCollider2D>("parede2", q, "Obstaculo");
		// "Animacao" is untagged like the exit, and touching it still fails. Only its name tells
		// it apart from the exit.
		Add<PolygonCollider2D>("Animacao", q);
		Add<PolygonCollider2D>("saida2", q);

		q = Pergunta("InterativaLaminas");
		for (int i = 1; i <= 4; i++) {
			// If a blade is left after 5 seconds, the question fails.
			Add<InterativaLaminas>("lamina" + i, q).tempoParaFail = 5;
		}

		q = Pergunta("InterativaMaleta");
		var maleta = Add<InterativaMaleta>("maleta", q);
		maleta.meuTexto = Add<Text>("campo1", q);
		maleta.meuTexto1 = Add<Text>("campo2", q);
		maleta.meuTexto2 = Add<Text>("campo3", q);
		maleta.meuTexto3 = Add<Text>("campo4", q);
		// The four digits must be typed into the four fields in field order. A field typed out of
		// turn stays empty.
		maleta.palavraChave = "7";
		maleta.palavraChave1 = "3";
		maleta.palavraChave2 = "1";
		maleta.palavraChave3 = "9";

		q = Pergunta("InterativaTeclado");
		var teclado = Add<InterativaTeclado>("teclado", q);
		teclado.meuTexto = Add<Text>("senha", q);
		// The key depends on LeanLocalization.CurrentLanguage: SOL in Portuguese, SUN in English.
		teclado.palavraChave = "SOL";
		teclado.palavraChaveEnglish = "SUN";

		q = Pergunta("InterativaChess");
		var torre = Add<InterativaChess>("torre", q);
		torre.greencheck = Inativo("checkChess", q);
		torre.gameObject.AddComponent<BoxCollider2D>();
		// Touching the "energia" tag shows the check and wins after 3 seconds. The "naves" tag
		// fails.
		Add<BoxCollider2D>("energiaChess", q, "energia");
		Add<BoxCollider2D>("naveChess", q, "naves");

		q = Pergunta("InterativaRunningNaru");
		var naruto = Add<InterativaRunningNaru>("naruto", q);
		// Saske wins only while the shield is visible.
		naruto.shield = Inativo("escudo", q);
		naruto.gameObject.AddComponent<PolygonCollider2D>();
		Add<PolygonCollider2D>("obstaculoNaru", q, "Obstaculo");
		Add<PolygonCollider2D>("Saske", q);
		var botaoEscudo = Add<SimplePassFrame>("botaoEscudo", q);
		// The button is its own previous frame, so "press botaoEscudo passaFrame escudo" hides the
		// button and shows the shield.
		botaoEscudo.frameAnterior = botaoEscudo.gameObject;

		q = Pergunta("IronManSalva");
		var ironman = Add<IronManSalva>("ironman", q).gameObject;
		ironman.AddComponent<PolygonCollider2D>();
		foreach (var lado in new[] { "btright", "btleft" }) {
			var botao = Add<MoveIronManDireita>(lado, q);
			botao.ironMan = ironman;
			botao.botao = botao.gameObject;
			botao.velocidade = 5;
		}
		Add<PolygonCollider2D>("energia", q);
		Add<PolygonCollider2D>("nave", q, "naves");

		Add<Kriptosuperman>("kripto", Pergunta("Kriptosuperman"));

		q = Pergunta("PegadinhaComTutorial");
		Add<PegadinhaComTutorial>("pegadinha", q).tutorial = Inativo("tutorial", q);
		// The right answer is a plain basebehaviour, answered with GoSuccess.
		Add<basebehaviour>("respostaCerta", q);

		q = Pergunta("apagafogo");
		var fogo = Add<apagafogo>("fogo", q);
		fogo.animacao = Add<Animator>("chamas", q).gameObject;
		fogo.animacao1 = Add<Animator>("bombeiro", q).gameObject;

		q = Pergunta("apaganumero");
		for (int i = 1; i <= 3; i++) {
			var numero = Add<apaganumero>("numero" + i, q);
			// Each number hides itself when pressed. botaoErrado has no somenumero and is the one
			// used for zeraEvaiFail.
			numero.somenumero = numero.gameObject;
		}
		Add<apaganumero>("botaoErrado", q);

		q = Pergunta("btciclope");
		var disparo = Add<btciclope>("disparo", q);
		disparo.animacao = Add<Animator>("ciclope", q).gameObject;
		disparo.animacao1 = Add<Animator>("cidade", q).gameObject;
		Add<ciclopscript>("raio", q).gameObject.AddComponent<BoxCollider2D>();
		Add<BoxCollider2D>("right", q);
		// A shot fired after the ray touched the "miss" tag fails.
		Add<BoxCollider2D>("errou", q, "miss");
		Add<ciclopeballcolider>("pedra", q).gameObject.AddComponent<PolygonCollider2D>();
		// The stone touching the house fails.
		Add<PolygonCollider2D>("house", q);

		q = Pergunta("flash");
		Add<flash>("corredor", q).animacao = Add<Animator>("flashAnim", q).gameObject;

		q = Pergunta("paraquedas");
		var paraquedista = Add<paraquedas>("paraquedista", q);
		paraquedista.animacao = Add<Animator>("paraquedasAnim", q).gameObject;
		paraquedista.animacao1 = Add<Animator>("aviao", q).gameObject;

		q = Pergunta("questao40");
		Add<questao40>("foguete40", q).gameObject.AddComponent<PolygonCollider2D>();
		Add<PolygonCollider2D>("nave40", q, "naves");

		q = Pergunta("questao50");
		Add<questao50>("foguete50", q).gameObject.AddComponent<PolygonCollider2D>();
		Add<PolygonCollider2D>("nave50", q, "naves");
		Add<PolygonCollider2D>("energia50", q, "energia");
	}

	/// <summary>The root kept across scene loads, for what is not a question, and the camera.</summary>
	static GameObject MontaInterface(){
		// The root is inactive until Main activates it, after every field below is wired.
		var ui = Inativo("interface", null);
		// Scene loads destroy what is not kept. This root and everything under it survive them.
		GameObject.DontDestroyOnLoad(ui);
		// The "MainCamera" tag matters. The drag conversion adds the camera's x and y to the mouse
		// position.
		Add<Camera>("camera", ui, "MainCamera").transform.position = new Vector3(0, 0, -10);
		Add<Ads>("ads", ui);
		Add<MostraAd>("mostraAd", ui);
		// The text starts as the phrase name. LeanLocalizedTextArgs replaces it with the
		// translation, and it stays as written for a language with no translation.
		Add<Text>("texto", ui).text = "Pontos";
		objetos["texto"].AddComponent<LeanLocalizedTextArgs>().PhraseName = "Pontos";
		var play = Add<ClickPlay>("play", ui);
		// Press hides this button itself, and it comes back after tempoParaVoltarBt seconds.
		play.meuBotao = play.gameObject;
		play.tempoParaVoltarBt = 1;
		var failAfterSeconds = Add<FailAfterSeconds>("failAfterSeconds", ui);
		failAfterSeconds.recomecarButton = Add<baseChangeScene>("recomecar", ui).gameObject;
		// The restart button starts hidden. With escondeOuMostra set to true, it is shown after 2
		// seconds.
		failAfterSeconds.recomecarButton.SetActive(false);
		failAfterSeconds.escondeOuMostra = true;
		Add<basebehaviour>("respostas", ui);
		Add<ChangeSceneOutSide>("cenas", ui);
		Add<UrlOpens>("link", ui);
		var storyboard = Add<AnimationScript>("storyboard", ui);
		storyboard.gameObject.AddComponent<Animation>();
		storyboard.yourGameObject = storyboard.gameObject;
		return ui;
	}

	static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged"){
		// The tag is set on creation, so lookups by tag see it from the start.
		var go = new GameObject(name) { tag = tag };
		// A null parent makes a root object.
		go.transform.parent = parent?.transform;
		// Names are the lookup keys. A later object with the same name replaces the earlier one in
		// the lookup.
		objetos[name] = go;
		return go;
	}

	static GameObject Inativo(string name, GameObject parent){
		var go = Obj(name, parent);
		go.SetActive(false);
		return go;
	}

	static GameObject Pergunta(string name){
		return Inativo(name, questionBoard);
	}

	/// <summary>A new object with a component of type T.</summary>
	static T Add<T>(string name, GameObject parent, string tag = "Untagged") where T : Component, new(){
		// Unlike Obj, this returns the component. Its gameObject is the new object.
		return Obj(name, parent, tag).AddComponent<T>();
	}

	/// <summary>A piece that the player drags onto a place.</summary>
	static void Peca(string name, GameObject parent){
		Add<DragAndDrop>(name, parent).gameObject.AddComponent<BoxCollider2D>();
	}

	/// <summary>Delivers one command, then lets a frame pass, as Unity handles input within a frame.</summary>
	static void Executa(string[] palavras){
		// A blank line is ignored and lets no frame pass.
		if (palavras.Length == 0) {
			return;
		}
		switch (palavras[0]) {
		case "click":
			// Acha requires the object to be active in the hierarchy, so an object in a hidden
			// question cannot be clicked.
			Acha(palavras[1]).SendMessage("OnMouseDown");
			break;
		case "hover":
			Acha(palavras[1]).SendMessage("OnMouseOver");
			break;
		case "drag":
			var arrastado = Acha(palavras[1]);
			// The mouse position must be set before OnDrag, which reads it.
			Input.mousePosition = new Vector3(Numero(palavras[2]), Numero(palavras[3]), 0);
			arrastado.SendMessage("OnDrag");
			break;
		case "touch":
			// Both objects get OnTriggerEnter2D with the other's collider, since the reacting
			// script may sit on either side.
			GameObject a = Acha(palavras[1]), b = Acha(palavras[2]);
			Collider2D colisorA = Colisor(a), colisorB = Colisor(b);
			a.SendMessage("OnTriggerEnter2D", colisorB);
			b.SendMessage("OnTriggerEnter2D", colisorA);
			break;
		case "press":
			Aperta(Acha(palavras[1]), palavras[2], palavras.Skip(3).ToArray());
			break;
		case "wait":
			// "wait" reports through its own run, so it skips the zero-length run at the end.
			Engine.Run(Numero(palavras[1]), Relata);
			return;
		case "show":
			// "show" also finds hidden objects.
			var go = Acha(palavras[1], false);
			var texto = go.GetComponent<Text>();
			Console.WriteLine(go.name + (go.activeInHierarchy ? " active" : " hidden") + " at " + go.transform.position
				+ (texto == null ? "" : " text \"" + texto.text + "\""));
			return;
		default:
			throw new ArgumentException("Unknown command: " + palavras[0]);
		}
		// Every other command is followed by one frame, which also reports a change of question.
		Engine.Run(0, Relata);
	}

	/// <summary>Calls the public method as a button's On Click does, each argument read by its parameter's type.</summary>
	static void Aperta(GameObject go, string metodo, string[] args){
		foreach (var script in go.GetComponents<MonoBehaviour>()) {
			// The first script with a public method of that name and argument count is used.
			// Scripts are tried in component order.
			var method = script.GetType().GetMethods().FirstOrDefault(m => m.Name == metodo && m.GetParameters().Length == args.Length);
			if (method != null) {
				var tipos = method.GetParameters();
				// A GameObject argument is looked up by name, even when it is hidden. Other values
				// go through Convert.ChangeType with invariant culture, so "1.5" is one and a
				// half.
				var valores = args.Select((arg, i) => tipos[i].ParameterType == typeof(GameObject)
					? Acha(arg, false) : Convert.ChangeType(arg, tipos[i].ParameterType, CultureInfo.InvariantCulture)).ToArray();
				try {
					method.Invoke(script, valores);
				} catch (TargetInvocationException e) {
					Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
				}
				return;
			}
		}
		// This is reached only when no script has a matching method.
		throw new ArgumentException("Unknown method: " + go.name + "." + metodo + " with " + args.Length + " arguments");
	}

	static GameObject Acha(string name, bool ativo = true){
		GameObject go;
		// A destroyed object stays in the dictionary, but it compares equal to null, so it counts
		// as unknown.
		if (!objetos.TryGetValue(name, out go) || go == null) {
			throw new ArgumentException("Unknown object: " + name);
		}
		// activeInHierarchy also fails when a parent, such as a hidden question, is inactive.
		if (ativo && !go.activeInHierarchy) {
			throw new ArgumentException(name + " is not active");
		}
		return go;
	}

	static Collider2D Colisor(GameObject go){
		// Any Collider2D subclass qualifies, box or polygon.
		return go.GetComponent<Collider2D>() ?? throw new ArgumentException(go.name + " has no Collider2D");
	}

	static float Numero(string texto){
		// Invariant culture means the decimal point is always ".", whatever the machine's locale.
		return float.Parse(texto, CultureInfo.InvariantCulture);
	}

	/// <summary>Prints a line whenever the shown question changes.</summary>
	static void Relata(){
		// activeSelf is used rather than activeInHierarchy, so the shown question is found even if
		// the board itself were inactive.
		var atual = Enumerable.Range(0, questionBoard.transform.childCount)
			.Select(i => questionBoard.transform.GetChild(i).gameObject).FirstOrDefault(q => q.activeSelf);
		// A line is printed only on a change. It reports "No question left" once no child is
		// active.
		if (atual != mostrada) {
			mostrada = atual;
			Console.WriteLine(atual == null ? "No question left" : "Question: " + atual.name);
		}
	}
}
