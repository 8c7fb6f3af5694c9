/*
 * Plays every mini-game component as the first question of a quiz built through the Cena base
 * class, each test adding objects and components under a question with Pergunta, Obj, Com and
 * Inativo before Comeca starts the quiz. Clicks and button calls go through Aperta or Clica,
 * collisions through Toca, and time through Espera. Each test then checks the outcome by the
 * question named in Mostrada, the scene in CenaCarregada, or the Ganhou and Perdeu checks.
 * Recomeca is called between a failure and a second attempt wherever a test needs a clean start,
 * and several games keep a count that a failure sets back.
 */
using System.Linq;
using Lean.Localization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each mini-game played to success and to Fail, as the first question of the quiz.
/// </summary>
public class InterativaTests : Cena
{
	/// <summary>
	/// Makes a named object with Obj and adds one component of type T, so colliders, cameras and
	/// animators can be built in a single call; the object itself is returned, not the component.
	/// </summary>
	static GameObject Com<T>(string name, GameObject parent, string tag = "Untagged") where T : Component, new(){
		var go = Obj(name, parent, tag);
		go.AddComponent<T>();
		return go;
	}

	/// <summary>
	/// The typed word must match palavraChave in Portugues and palavraChaveEnglish in English, so
	/// SOL wins only in Portugues and SUN only in English.
	/// </summary>
	[Theory]
	[InlineData("Portugues", "SOL", true)]
	[InlineData("Portugues", "SUN", false)]
	[InlineData("English", "SOL", false)]
	[InlineData("English", "SUN", true)]
	public void InterativaTeclado_checks_the_typed_key_in_the_current_language(string lingua, string digitado, bool ganha){
		var q = Pergunta();
		var teclado = Obj("teclado", q).AddComponent<InterativaTeclado>();
		teclado.meuTexto = Obj("senha", q).AddComponent<Text>();
		teclado.palavraChave = "SOL";
		teclado.palavraChaveEnglish = "SUN";
		LeanLocalization.CurrentLanguage = lingua;
		Comeca();

		// Each letter is sent on its own, and the text field must show the whole word before
		// confere is pressed.
		foreach (var letra in digitado) {
			Aperta(() => teclado.insereTecla(letra.ToString()));
		}
		Assert.Equal(digitado, teclado.meuTexto.text);
		Aperta(() => teclado.confere());
		if (ganha) Ganhou(); else Perdeu();
	}

	/// <summary>
	/// The four fields take keys only in order: a key sent to the second field before the first is
	/// filled leaves it empty.
	/// </summary>
	[Fact]
	public void InterativaMaleta_four_fields_in_order_win_and_a_wrong_entry_fails(){
		var q = Pergunta();
		var maleta = Obj("maleta", q).AddComponent<InterativaMaleta>();
		maleta.meuTexto = Obj("campo1", q).AddComponent<Text>();
		maleta.meuTexto1 = Obj("campo2", q).AddComponent<Text>();
		maleta.meuTexto2 = Obj("campo3", q).AddComponent<Text>();
		maleta.meuTexto3 = Obj("campo4", q).AddComponent<Text>();
		maleta.palavraChave = "7";
		maleta.palavraChave1 = "3";
		maleta.palavraChave2 = "1";
		maleta.palavraChave3 = "9";
		Comeca();

		Aperta(() => maleta.insereTecla1("3"));
		Assert.Equal("", maleta.meuTexto1.text);
		Aperta(() => maleta.insereTecla("7"));
		Aperta(() => maleta.insereTecla1("3"));
		Aperta(() => maleta.insereTecla2("1"));
		// A wrong fourth digit, 8 against 9, fails, yet the field still shows the 8.
		Aperta(() => maleta.insereTecla3("8"));
		Perdeu();
		Assert.Equal("8", maleta.meuTexto3.text);

		// The right sequence 7, 3, 1, 9 then moves the quiz on to q1.
		Aperta(() => maleta.insereTecla("7"));
		Aperta(() => maleta.insereTecla1("3"));
		Aperta(() => maleta.insereTecla2("1"));
		Aperta(() => maleta.insereTecla3("9"));
		Assert.Equal("q1", Mostrada);
	}

	/// <summary>
	/// Two questions with four buttons each, so the second attempt runs on fresh buttons after the
	/// first question is won and destroyed.
	/// </summary>
	[Fact]
	public void InterativaCliqueEmOrdem_in_order_wins_and_out_of_order_fails(){
		var primeira = Pergunta();
		var botoes = Enumerable.Range(1, 4).Select(i => Obj("botao" + i, primeira).AddComponent<InterativaCliqueEmOrdem>()).ToArray();
		var segunda = Pergunta();
		var outros = Enumerable.Range(1, 4).Select(i => Obj("outro" + i, segunda).AddComponent<InterativaCliqueEmOrdem>()).ToArray();
		Comeca();

		for (int i = 0; i < 4; i++) {
			// Button i is given order i + 1, so the clicks go 1, 2, 3, 4.
			Aperta(() => botoes[i].confereOrdem(i + 1));
		}
		Ganhou();
		Assert.True(botoes[0] == null);
		// On the second question, 1 followed by 3 skips 2, which loads Fail while q1 stays the
		// question shown.
		Aperta(() => outros[0].confereOrdem(1));
		Aperta(() => outros[2].confereOrdem(3));
		Assert.Equal("Fail", CenaCarregada);
		Assert.Equal("q1", Mostrada);
	}

	[Fact]
	public void InterativaRelacione_moves_the_marker_out_of_order_fails_and_the_last_button_wins(){
		var q = Pergunta();
		var relacione = Obj("relacione", q).AddComponent<InterativaRelacione>();
		relacione.retangulo = Obj("marcador", q);
		Comeca();

		// Button 1 moves the marker to the fixed position (70, 54, -10) in world space.
		Aperta(() => relacione.ReceiveName(1));
		Assert.Equal("(70.0, 54.0, -10.0)", relacione.retangulo.transform.position.ToString());
		// Pressing 3 right after 1 is out of order and fails.
		Aperta(() => relacione.ReceiveName(3));
		Perdeu();
		// After the failure the sequence is played from 2 to 5, and the final button 5 wins.
		for (int i = 2; i <= 5; i++) {
			Aperta(() => relacione.ReceiveName(i));
		}
		Assert.Equal("q1", Mostrada);
	}

	[Fact]
	public void InterativaRelacionediferente_moves_the_marker_and_out_of_order_fails(){
		var q = Pergunta();
		var relacione = Obj("relacione", q).AddComponent<InterativaRelacionediferente>();
		relacione.retangulo = Obj("marcador", q);
		Comeca();

		// Here button 1 puts the marker at (-81, -8, 0).
		Aperta(() => relacione.ReceiveName(1));
		Assert.Equal("(-81.0, -8.0, 0.0)", relacione.retangulo.transform.position.ToString());
		// Pressing 4 right after 1 fails, and 2, 3, 4 then finishes the game.
		Aperta(() => relacione.ReceiveName(4));
		Perdeu();
		Aperta(() => relacione.ReceiveName(2));
		Aperta(() => relacione.ReceiveName(3));
		Aperta(() => relacione.ReceiveName(4));
		Assert.Equal("q1", Mostrada);
	}

	/// <summary>Five places lugar1..lugar5, each taking peca1..peca5, then the five pieces.</summary>
	GameObject[] Relacione2(GameObject q, GameObject check){
		// Place i accepts only the piece named peca + i and shares one check object with the other
		// places, so the returned array holds places at 0 to 4 and the matching pieces at 5 to 9.
		var lugares = Enumerable.Range(1, 5).Select(i => {
			var lugar = Com<BoxCollider2D>("lugar" + i, q);
			var relacione = lugar.AddComponent<InterativaDragRelacione2>();
			relacione.itselfname = "peca" + i;
			relacione.greencheck = check;
			return lugar;
		});
		return lugares.Concat(Enumerable.Range(1, 5).Select(i => Com<BoxCollider2D>("peca" + i, q))).ToArray();
	}

	/// <summary>
	/// Only the first piece can be dragged; the others are moved by calling Toca directly.
	/// </summary>
	[Fact]
	public void DragAndDrop_moves_the_piece_and_five_right_places_win(){
		var q = Pergunta();
		var check = Inativo("check", q);
		var objetos = Relacione2(q, check);
		var lugares = objetos.Take(5).ToArray();
		var pecas = objetos.Skip(5).ToArray();
		pecas[0].AddComponent<DragAndDrop>();
		Com<Camera>("camera", null, "MainCamera").transform.position = new Vector3(1, 2, -10);
		Comeca();

		// The dragged piece follows the mouse: a mouse at (100, 50) with the camera at (1, 2)
		// gives (101, 52), with z set to 0.
		Input.mousePosition = new Vector3(100, 50, 0);
		Aperta(() => pecas[0].SendMessage("OnDrag"));
		Assert.Equal("(101.0, 52.0, 0.0)", pecas[0].transform.position.ToString());

		// A right piece turns the check on, and touching the same place again does not count a
		// second time.
		Toca(pecas[0], lugares[0]);
		Assert.True(check.activeSelf);
		Toca(pecas[0], lugares[0]);
		for (int i = 1; i < 4; i++) {
			Toca(pecas[i], lugares[i]);
		}
		// Four right places are still one short, so q0 stays shown until the fifth.
		Assert.Equal("q0", Mostrada);
		Toca(pecas[4], lugares[4]);
		Ganhou();
	}

	[Fact]
	public void InterativaDragRelacione2_a_wrong_piece_fails_and_every_place_counts_again(){
		var q = Pergunta();
		var objetos = Relacione2(q, Inativo("check", q));
		Comeca();

		// Piece 1 fits place 1, but then piece 2 is put on place 1 as well, and this wrong match
		// fails.
		Toca(objetos[5], objetos[0]);
		Toca(objetos[6], objetos[0]);
		Perdeu();
		// After the restart all five pairs have to be matched again, so places filled before the
		// failure are counted anew.
		Recomeca();
		for (int i = 0; i < 5; i++) {
			Toca(objetos[5 + i], objetos[i]);
		}
		Assert.Equal("q1", Mostrada);
	}

	/// <summary>Five places, each taking a1..a5 in the first order or b1..b5 in the second.</summary>
	GameObject[] Triangulo(){
		// Every place accepts both a + i and b + i, and all five share one check object.
		var q = Pergunta();
		var check = Inativo("check", q);
		return Enumerable.Range(1, 5).Select(i => {
			var lugar = Com<BoxCollider2D>("lugar" + i, q);
			var triangulo = lugar.AddComponent<Interativatringulo>();
			triangulo.itselfname = "a" + i;
			triangulo.itselfname2 = "b" + i;
			triangulo.greencheck = check;
			return lugar;
		}).ToArray();
	}

	/// <summary>
	/// The places are filled from 5 down to 1, so the order of the calls does not decide the
	/// result; the win comes only with the fifth piece.
	/// </summary>
	[Theory]
	[InlineData("a")]
	[InlineData("b")]
	public void Interativatringulo_either_order_of_names_wins(string ordem){
		var lugares = Triangulo();
		Comeca();

		for (int i = 4; i >= 0; i--) {
			Assert.Equal("q0", Mostrada);
			Toca(Com<BoxCollider2D>(ordem + (i + 1), null), lugares[i]);
		}
		Ganhou();
	}

	/// <summary>
	/// Mixing the two name sets, or a name from neither set, fails; after a first right piece no
	/// scene has been loaded yet.
	/// </summary>
	[Theory]
	[InlineData("a1", "b2")]
	[InlineData("b1", "a2")]
	[InlineData("c1", null)]
	public void Interativatringulo_a_mixed_order_or_a_wrong_first_piece_fails(string primeira, string segunda){
		var lugares = Triangulo();
		Comeca();

		Toca(Com<BoxCollider2D>(primeira, null), lugares[0]);
		if (segunda != null) {
			Assert.Equal("", CenaCarregada);
			Toca(Com<BoxCollider2D>(segunda, null), lugares[1]);
		}
		Perdeu();
	}

	/// <summary>
	/// Six frames, with the win arriving about 1s after the sixth button rather than at once.
	/// </summary>
	[Fact]
	public void InterativaJutso_buttons_in_order_pass_the_frames_and_the_sixth_wins_after_1s(){
		var q = Pergunta();
		var jutso = Obj("jutso", q).AddComponent<InterativaJutso>();
		jutso.cenasToHide = Enumerable.Range(1, 6).Select(i => Obj("cena" + i, q)).ToArray();
		Comeca();

		// Passing a frame before any button is pressed leaves frame 0 active.
		Aperta(() => jutso.passaFrame(jutso.cenasToHide[1]));
		Assert.True(jutso.cenasToHide[0].activeSelf);
		// After button i and passaFrame, only frame i is active among the six.
		for (int i = 1; i <= 6; i++) {
			Aperta(() => jutso.contaEconfere(i));
			if (i < 6) {
				Aperta(() => jutso.passaFrame(jutso.cenasToHide[i]));
				Assert.Equal(new[] { i }, Enumerable.Range(0, 6).Where(c => jutso.cenasToHide[c].activeSelf));
			}
		}
		// At 0.9s the quiz still shows q0, and by 1.1s it has been won.
		Espera(0.9f);
		Assert.Equal("q0", Mostrada);
		Espera(0.2f);
		Ganhou();
	}

	[Fact]
	public void InterativaJutso_a_button_out_of_order_fails(){
		var jutso = Obj("jutso", Pergunta()).AddComponent<InterativaJutso>();
		Comeca();

		// Button 2 as the first press is out of order and fails.
		Aperta(() => jutso.contaEconfere(2));
		Perdeu();
	}

	/// <summary>The ball touches the wall, which fails, then the exit, which wins.</summary>
	void Labirinto<T, C>(string parede, string tag) where T : Component, new() where C : Component, new(){
		// The ball carries the maze component T, and the wall and the exit get collider type C.
		var q = Pergunta();
		var bolinha = Com<BoxCollider2D>("bolinha", q);
		bolinha.AddComponent<T>();
		Comeca();

		// The wall is found by its tag or, for the animated maze, by the name Animacao with no
		// tag.
		Toca(bolinha, Com<C>(parede, q, tag));
		Perdeu();
		// The exit is found by the name saida; the test does not restart after the wall, and the
		// exit still wins.
		Toca(bolinha, Com<C>("saida", q));
		Assert.Equal("q1", Mostrada);
	}

	[Fact]
	public void InterativaLabirinto_the_wall_fails_and_the_exit_wins(){
		// The plain maze is built with polygon colliders, this one with box colliders.
		Labirinto<InterativaLabirinto, PolygonCollider2D>("parede", "Obstaculo");
	}

	[Fact]
	public void InterativaLabirinto1_the_wall_fails_and_the_exit_wins(){
		Labirinto<InterativaLabirinto1, BoxCollider2D>("parede", "Obstaculo");
	}

	[Fact]
	public void InterativaLabirintoComAnimacao_the_animation_fails_and_the_exit_wins(){
		Labirinto<InterativaLabirintoComAnimacao, PolygonCollider2D>("Animacao", "Untagged");
	}

	[Fact]
	public void InterativaChess_energy_shows_the_check_and_wins_after_3s_and_a_ship_fails(){
		var q = Pergunta();
		var torre = Com<BoxCollider2D>("torre", q);
		torre.AddComponent<InterativaChess>().greencheck = Inativo("check", q);
		var energia = Com<BoxCollider2D>("energia", q, "energia");
		var nave = Com<BoxCollider2D>("nave", q, "naves");
		Comeca();

		Toca(torre, nave);
		Perdeu();
		Recomeca();
		// Energy turns the check on, and after it neither more energy nor a ship changes the
		// result.
		Toca(torre, energia);
		Assert.True(torre.GetComponent<InterativaChess>().greencheck.activeSelf);
		Toca(torre, energia);
		Toca(torre, nave);
		// The win is delayed: q0 at 2.9s, and by 3.1s the scene is still Quiz and q1 is shown.
		Espera(2.9f);
		Assert.Equal("q0", Mostrada);
		Espera(0.2f);
		Assert.Equal("Quiz", CenaCarregada);
		Assert.Equal("q1", Mostrada);
	}

	[Fact]
	public void InterativaRunningNaru_Saske_wins_only_with_the_shield_and_the_obstacle_fails(){
		var q = Pergunta();
		var naruto = Com<PolygonCollider2D>("naruto", q);
		var escudo = Inativo("escudo", q);
		naruto.AddComponent<InterativaRunningNaru>().shield = escudo;
		var saske = Com<PolygonCollider2D>("Saske", q);
		var obstaculo = Com<PolygonCollider2D>("pedra", q, "Obstaculo");
		// A SimplePassFrame whose previous frame is its own object switches the shield on when it
		// passes to it.
		var botao = Obj("botao", q).AddComponent<SimplePassFrame>();
		botao.frameAnterior = botao.gameObject;
		Comeca();

		// Meeting Saske without the shield fails.
		Toca(naruto, saske);
		Perdeu();
		Recomeca();
		Aperta(() => botao.passaFrame(escudo));
		// Even with the shield on, the obstacle fails, and Saske then wins.
		Toca(naruto, obstaculo);
		Perdeu();
		Toca(naruto, saske);
		Assert.Equal("q1", Mostrada);
	}

	/// <summary>Iron Man, the energy, a ship, and the right and left buttons.</summary>
	GameObject[] IronMan(){
		// The returned array holds Iron Man, the energy, the ship, the right button and the left
		// button, in that order, and both buttons move Iron Man with velocidade 5.
		var q = Pergunta();
		var ironman = Com<PolygonCollider2D>("ironman", q);
		ironman.AddComponent<IronManSalva>();
		var objetos = new[] { ironman, Com<PolygonCollider2D>("energia", q), Com<PolygonCollider2D>("nave", q, "naves"), Obj("btright", q), Obj("btleft", q) };
		foreach (var lado in objetos.Skip(3)) {
			var botao = lado.AddComponent<MoveIronManDireita>();
			botao.ironMan = ironman;
			botao.botao = lado;
			botao.velocidade = 5;
		}
		return objetos;
	}

	[Fact]
	public void IronManSalva_moves_with_the_buttons_and_wins_at_the_energy_in_time(){
		var ironman = IronMan();
		Comeca();

		// Two right steps and one left step of 5 leave x at 5.
		Aperta(() => ironman[3].SendMessage("OnMouseOver"));
		Aperta(() => ironman[3].SendMessage("OnMouseOver"));
		Aperta(() => ironman[4].SendMessage("OnMouseOver"));
		Assert.Equal("(5.0, -55.0, 0.0)", ironman[0].transform.position.ToString());

		// Touching the energy wins, and no scene is loaded when the 24s limit later passes.
		Toca(ironman[0], ironman[1]);
		Ganhou();
		Espera(24);
		Assert.Equal("", CenaCarregada);
	}

	[Fact]
	public void IronManSalva_a_ship_fails_and_so_does_the_24s_timeout(){
		var ironman = IronMan();
		Comeca();

		// The ship fails, and after the restart the 24s limit fails as well: Quiz at 23.9s, Fail
		// by 24.1s.
		Toca(ironman[0], ironman[2]);
		Perdeu();
		Recomeca();
		Espera(23.9f);
		Assert.Equal("Quiz", CenaCarregada);
		Espera(0.2f);
		Perdeu();
	}

	[Fact]
	public void InterativaLaminas_four_blades_in_time_win_and_a_blade_left_fails(){
		var q = Pergunta();
		var laminas = Enumerable.Range(1, 4).Select(i => Obj("lamina" + i, q)).ToArray();
		foreach (var lamina in laminas) {
			// Each blade is given 5 seconds before it fails the game.
			lamina.AddComponent<InterativaLaminas>().tempoParaFail = 5;
		}
		Comeca();

		for (int i = 0; i < 3; i++) {
			// Only three of the four blades are clicked, so the fourth runs out at 5s.
			Clica(laminas[i]);
		}
		Espera(5);
		Perdeu();
		// After the failure the clicked blades are gone, which is why new ones are made under the
		// same question.
		Assert.True(laminas[0] == null);

		// The failure set the count back, so four new blades are needed.
		var novas = Enumerable.Range(1, 4).Select(i => Obj("nova" + i, laminas[3].transform.parent.gameObject)).ToArray();
		foreach (var lamina in novas) {
			lamina.AddComponent<InterativaLaminas>().tempoParaFail = 5;
			Clica(lamina);
		}
		Assert.Equal("q1", Mostrada);
	}

	[Fact]
	public void CuboMove_a_click_wins_and_7s_without_one_fails(){
		// Two questions each with a cube, so the second times out after the first is won.
		var cubo = Obj("cubo", Pergunta());
		cubo.AddComponent<CuboMove>();
		var outro = Obj("cubo2", Pergunta());
		outro.AddComponent<CuboMove>();
		Comeca();

		// One click on the cube wins, and 7.1s later the unclicked cube on q1 loads Fail while q1
		// stays shown.
		Clica(cubo);
		Assert.Equal("q1", Mostrada);
		Espera(7.1f);
		Assert.Equal("Fail", CenaCarregada);
		Assert.Equal("q1", Mostrada);
	}

	[Fact]
	public void Kriptosuperman_a_click_wins_after_3s_each_play_and_Fail_comes_at_6s_whatever_happens(){
		var kripto = Obj("kripto", Pergunta()).AddComponent<Kriptosuperman>();
		var deNovo = Obj("kripto", Pergunta()).AddComponent<Kriptosuperman>();
		Comeca();

		// The win comes 3s after the click, with q0 still shown at 2.9s.
		Aperta(() => kripto.confereOrdem(1));
		Espera(2.9f);
		Assert.Equal("q0", Mostrada);
		Espera(0.2f);
		Ganhou();
		// On the second play the output must report a failed Invoke of morreu, and Fail loads
		// while q2 is shown.
		Aperta(() => deNovo.confereOrdem(1));
		Assert.Contains("Trying to Invoke method: Kriptosuperman.morreu couldn't be called.", Saida(() => Espera(3)));
		Assert.Equal("Fail", CenaCarregada);
		Assert.Equal("q2", Mostrada);
	}

	[Fact]
	public void PegadinhaComTutorial_three_errors_fail_and_the_fourth_shows_the_tutorial(){
		var q = Pergunta();
		var pegadinha = Obj("pegadinha", q).AddComponent<PegadinhaComTutorial>();
		pegadinha.tutorial = Inativo("tutorial", q);
		var certa = Obj("certa", q).AddComponent<basebehaviour>();
		Comeca();

		// Each of the first three errors fails without showing the tutorial.
		for (int i = 0; i < 3; i++) {
			Aperta(() => pegadinha.GoFaileTutorial());
			Assert.False(pegadinha.tutorial.activeSelf);
		}
		Recomeca();
		// After the restart the fourth error keeps the Quiz scene and shows the tutorial, and the
		// right button then moves on to q1.
		Aperta(() => pegadinha.GoFaileTutorial());
		Assert.Equal("Quiz", CenaCarregada);
		Assert.True(pegadinha.tutorial.activeSelf);
		Aperta(() => certa.GoSuccess());
		Assert.Equal("q1", Mostrada);
	}

	[Fact]
	public void apagafogo_30_taps_win_after_1s_and_25s_without_them_fail(){
		var q = Pergunta();
		var fogo = Obj("fogo", q).AddComponent<apagafogo>();
		fogo.animacao = Com<Animator>("chamas", q);
		fogo.animacao1 = Com<Animator>("bombeiro", q);
		// The second question's fire shares the first one's animators and is never tapped, so it
		// times out.
		var outro = Obj("fogo2", Pergunta()).AddComponent<apagafogo>();
		outro.animacao = fogo.animacao;
		outro.animacao1 = fogo.animacao1;
		Comeca();

		// Thirty clicks fire both the dispara and dispara2 triggers on the bombeiro animator, as
		// the captured output shows.
		var saida = Saida(() => {
			for (int i = 0; i < 30; i++) {
				Clica(fogo.gameObject);
			}
		});
		Assert.Contains("bombeiro: trigger dispara\n", saida);
		Assert.Contains("bombeiro: trigger dispara2\n", saida);
		// About 1s after the taps q1 is shown and the first fire is gone, and 25s later the second
		// fire loads Fail.
		Espera(1.1f);
		Assert.Equal("q1", Mostrada);
		Assert.True(fogo == null);
		Espera(25);
		Assert.Equal("Fail", CenaCarregada);
		Assert.Equal("q1", Mostrada);
	}

	[Fact]
	public void btciclope_three_right_shots_win_after_2s_a_miss_or_the_house_fails(){
		var q = Pergunta();
		var disparo = Obj("disparo", q).AddComponent<btciclope>();
		disparo.animacao = Com<Animator>("ciclope", q);
		disparo.animacao1 = Com<Animator>("cidade", q);
		var raio = Com<BoxCollider2D>("raio", q);
		raio.AddComponent<ciclopscript>();
		var pedra = Com<PolygonCollider2D>("pedra", q);
		pedra.AddComponent<ciclopeballcolider>();
		var certo = Com<BoxCollider2D>("right", q);
		var errou = Com<BoxCollider2D>("errou", q, "miss");
		Comeca();

		// A shot after the ray touched the object tagged miss fails.
		Toca(raio, errou);
		Aperta(() => disparo.shoot(raio));
		Perdeu();
		Recomeca();
		// The rock reaching the house fails too.
		Toca(pedra, Com<PolygonCollider2D>("house", q));
		Perdeu();
		// Once the ray is on the right target, three shots win 2s later, with q0 still shown at
		// 1.9s.
		Toca(raio, certo);
		for (int i = 0; i < 3; i++) {
			Aperta(() => disparo.shoot(raio));
		}
		Espera(1.9f);
		Assert.Equal("q0", Mostrada);
		Espera(0.2f);
		Assert.Equal("q1", Mostrada);
	}

	[Fact]
	public void flash_25_taps_win_8s_later_and_fewer_fail_at_7s(){
		var q = Pergunta();
		var corredor = Obj("corredor", q).AddComponent<flash>();
		corredor.animacao = Com<Animator>("flashAnim", q);
		var outro = Obj("corredor2", Pergunta()).AddComponent<flash>();
		outro.animacao = corredor.animacao;
		Comeca();

		// Twenty-five taps win: after 8.1s no scene has loaded and q1 is shown.
		for (int i = 0; i < 25; i++) {
			Aperta(() => corredor.confereOrdem(1));
		}
		Espera(8.1f);
		Assert.Equal("", CenaCarregada);
		Assert.Equal("q1", Mostrada);
		// On the second question a single tap is too few, and Fail loads 7s later.
		Aperta(() => outro.confereOrdem(1));
		Espera(7);
		Assert.Equal("Fail", CenaCarregada);
	}

	[Fact]
	public void paraquedas_a_click_wins_after_2s_and_none_fails_at_8s(){
		var q = Pergunta();
		var paraquedista = Obj("paraquedista", q).AddComponent<paraquedas>();
		paraquedista.animacao = Com<Animator>("paraquedasAnim", q);
		paraquedista.animacao1 = Com<Animator>("aviao", q);
		var outro = Obj("paraquedista2", Pergunta()).AddComponent<paraquedas>();
		// The second parachutist uses one animator for both fields.
		outro.animacao = outro.animacao1 = paraquedista.animacao;
		Comeca();

		// A click fires the parado trigger on the aviao animator, and q1 is shown 2s later.
		Assert.Contains("aviao: trigger parado", Saida(() => Clica(paraquedista.gameObject)));
		Espera(2);
		Assert.Equal("q1", Mostrada);
		// The second question has not failed at 9.9s from the click, loads Fail by 10.1s, and its
		// component is destroyed.
		Espera(7.9f);
		Assert.Equal("", CenaCarregada);
		Espera(0.2f);
		Assert.Equal("Fail", CenaCarregada);
		Assert.True(outro == null);
	}

	[Fact]
	public void questao40_wins_after_5s_unless_a_ship_is_hit(){
		var q = Pergunta();
		var foguete = Com<PolygonCollider2D>("foguete", q);
		foguete.AddComponent<questao40>();
		var nave = Com<PolygonCollider2D>("nave", q, "naves");
		Comeca();

		// A ship fails, and the quiz still moves on to q1 once 5s have passed.
		Toca(foguete, nave);
		Perdeu();
		Espera(5);
		Assert.Equal("q1", Mostrada);
	}

	[Fact]
	public void questao50_the_energy_wins_and_a_ship_fails(){
		var q = Pergunta();
		var foguete = Com<PolygonCollider2D>("foguete", q);
		foguete.AddComponent<questao50>();
		Comeca();

		// An object with no tag has no effect, and q0 stays shown.
		Toca(foguete, Com<PolygonCollider2D>("pedra", q));
		Assert.Equal("q0", Mostrada);
		Toca(foguete, Com<PolygonCollider2D>("nave", q, "naves"));
		Perdeu();
		Toca(foguete, Com<PolygonCollider2D>("energia", q, "energia"));
		Assert.Equal("q1", Mostrada);
	}
}
