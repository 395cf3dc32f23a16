// The prototypes (J28–J32): title menu, disc-chase opponent, ship, links page, test widgets.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// A scene script that listens for the "teste" broadcast, as the widgets' test scene would hold one.
public class Ouvinte : MonoBehaviour
{
	/// <summary>
	/// Counts each time teste reaches this object; J32 expects 1 on the active listener and 0 on
	/// the inactive one after a second of frames.
	/// </summary>
	public int ouviu;
	void teste() { ouviu++; }
}

public static class Cena
{
	/// <summary>
	/// Passes when the two points lie within tolerancia of each other; a tolerance of 0 demands an
	/// exact match, as the reset positions in J29 and the set velocities in J30 do.
	/// </summary>
	public static void Perto(Vector3 esperado, Vector3 atual, float tolerancia = 0.05f)
	{
		Assert.True((esperado - atual).magnitude <= tolerancia, "expected " + esperado + ", got " + atual);
	}


	// The clones Instantiate made of this prefab or object.
	public static GameObject[] Copias(string nome)
	{
		// Matches the exact name nome + "(Clone)", so a renamed clone or a clone of a clone
		// ("(Clone)(Clone)") is not counted.
		return ((GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject))).Where(g => g.name == nome + "(Clone)").ToArray();
	}
}

public class Prototypes
{
	// Level 0: the title menu as its scene holds it.
	static MenuInicial Title()
	{
		// Each call starts from Engine.Reset and registers level 0 with a builder that adds the
		// menu with an AudioSource and sets its depth.
		Engine.Reset();
		Engine.RegisterLevel(0, "MenuInicial", () =>
		{
			MenuInicial m = Scene.Fill(new GameObject("MenuInicial", typeof(AudioSource)).AddComponent<MenuInicial>());
			// Depth 3 is the value MenuInicial_draws_at_its_inspector_depth_on_every_pass later
			// reads back, both from the field and from GUI.depth.
			m.guiDepth = 3;
		});
		// One frame after the load lets the menu's first frame run before the test looks at what
		// it draws.
		Engine.LoadLevelNow(0);
		Engine.Frame();
		return (MenuInicial)UnityEngine.Object.FindObjectOfType(typeof(MenuInicial));
	}

	[Theory]
	[InlineData("Credits", null, "LoadLevel 1")]
	[InlineData("Options", null, "LoadLevel 2")]
	[InlineData("Exit Game", null, "Quit")]
	[InlineData("Play", "Cool Place", "LoadLevel 3")]
	[InlineData("Play", "Ice Mountains", "LoadLevel 4")]
	[InlineData("Play", "Volcano's Fury", "LoadLevel 5")]
	[InlineData("Play", "Back", "LoadLevel 0")]
	public void J28_the_title_menu_leads_to_credits_options_the_maps_back_and_quit(string botao, string mapa, string pedido)
	{
		MenuInicial menu = Title();
		// Neither the buttons nor the Click prompt are drawn at first; the prompt shows only after
		// the 1.6 s run, and clicking it replaces itself with the four main buttons.
		Assert.False(Engine.Shows("Play") || Engine.Shows("Click"));
		Engine.Run(1.6f);
		Start.Click("Click");
		Assert.Contains("play sombotao on MenuInicial", Engine.Log);
		Assert.True(Engine.Shows("Credits") && Engine.Shows("Play") && Engine.Shows("Options") && Engine.Shows("Exit Game"));
		Assert.False(Engine.Shows("Click"));
		Start.Click(botao);
		if (mapa != null)
		{
			Assert.True(Engine.Shows("Cool Place") && Engine.Shows("Ice Mountains") && Engine.Shows("Volcano's Fury") && Engine.Shows("Back"));
			Assert.False(Engine.Shows("Play") || Engine.Shows("texturaFundo"));
			Start.Click(mapa);
			// A map choice sets loading, while Back leaves it false.
			Assert.Equal(mapa != "Back", menu.loading);
		}
		Assert.Contains(pedido, Engine.Log);
		// Back logs LoadLevel 0, and after another 1.6 s the Click prompt is drawn again, as on
		// the first load.
		if (pedido == "LoadLevel 0") { Engine.Run(1.6f); Assert.True(Engine.Shows("Click")); }
		Start.NoErrors();
	}

	[Fact]
	public void MenuInicial_draws_at_its_inspector_depth_on_every_pass()
	{
		MenuInicial menu = Title();
		Engine.Run(0.5f);
		Assert.Equal(3, menu.guiDepth);
		Assert.Equal(3, GUI.depth);
	}

	[Theory]
	[InlineData(typeof(AI_00))]
	[InlineData(typeof(como_limitarLugar))]
	public void J29_the_opponent_chases_the_disc_at_the_chosen_speed_and_is_reset_when_hit(Type ia)
	{
		Engine.Reset();
		new GameObject("Disco").transform.position = new Vector3(0, 15, 200);
		var adversario = new GameObject("adversario", ia);
		// Each difficulty's speed, moved twice a frame (both chase steps are on).
		foreach (var (dificuldade, velocidade) in new[] { ("easy00", 5f), ("normal00", 7f), ("hard00", 14f) })
		{
			// bateu00 puts the opponent back at (0, 15, -10) exactly; after one second it has
			// moved 2 × speed along z, so hard00 at 14 ends near z = 18.
			adversario.SendMessage(dificuldade);
			adversario.SendMessage("bateu00");
			Cena.Perto(new Vector3(0, 15, -10), adversario.transform.position, 0f);
			Engine.Run(1f);
			Cena.Perto(new Vector3(0, 15, -10 + 2 * velocidade), adversario.transform.position);
		}
		// After AI01Voltar the opponent stands at exactly (3, 15, -10) at 2.9 s, then within 0.5 s
		// passes z = -10 + 2 × 14 × 0.3 = -1.6, the hard speed kept from the loop.
		adversario.SendMessage("AI01Voltar");
		Engine.Run(2.9f);
		Cena.Perto(new Vector3(3, 15, -10), adversario.transform.position, 0f);
		Engine.Run(0.5f);
		Assert.True(adversario.transform.position.z > -10f + 2 * 14f * 0.3f);
		Start.NoErrors();
	}

	[Fact]
	public void J30_the_ship_turns_its_buttons_into_velocity_and_its_axes_into_torque()
	{
		foreach (var (eixo, direcao, forca) in new[] { ("Vertical", Vector3.right, 50f), ("Horizontal", Vector3.down, 50f), ("rotacao", Vector3.back, 80f) })
		{
			Engine.Reset();
			var casco = new GameObject("nave", typeof(Rigidbody), typeof(nave)).GetComponent<Rigidbody>();
			casco.useGravity = false;
			Engine.Hold("ctrl");
			Engine.Frame();
			// Held ctrl gives a velocity of exactly (0, 0, -10); adding Jump gives exactly (0, 10,
			// 0), so the later button replaces the velocity rather than adding to it.
			Cena.Perto(new Vector3(0, 0, -10), casco.velocity, 0f);
			Engine.Hold("Jump");
			Engine.Frame();
			Cena.Perto(new Vector3(0, 10, 0), casco.velocity, 0f);
			Engine.Release("ctrl");
			Engine.Release("Jump");
			// Zeroing the spin leaves only the axis' torque in the angular velocity measured half
			// a second later.
			casco.angularVelocity = Vector3.zero;
			Engine.SetAxis(eixo, 1f);
			Engine.Run(0.5f);
			// Torque of the axis' strength for each frame's physics step after the first.
			Cena.Perto(direcao * (forca * 29 * Engine.Step), casco.angularVelocity, 0.01f);
		}
		Start.NoErrors();
	}

	[Fact]
	public void J31_each_link_opens_its_address_and_the_gallery_shows_the_chosen_photo()
	{
		Engine.Reset();
		new GameObject("Main Camera", typeof(Camera)).tag = "MainCamera";
		Scene.Fill(new GameObject("Links", typeof(AudioSource)).AddComponent<Links>());
		var texto = new GameObject("texto_site", typeof(BoxCollider), typeof(AudioSource), typeof(mouse_over_texto));
		Scene.Fill(texto.GetComponent<mouse_over_texto>());
		texto.transform.position = new Vector3(0, 0, 10);
		Engine.Frame();
		var enderecos = new[]
		{
			("Facebook", "http://www.facebook.example/pages/SampleBand/100000000000000"), ("Soundcloud", "http://soundcloud.example/sampleband"),
			("Palco Mp3", "http://palcomp3.example/sampleband/"), ("Twitter", "http://twitter.example/#!/sampleband"), ("Orkut", "http://www.orkut.example/Community?cmm=10000000"),
		};
		foreach (var (botao, endereco) in enderecos)
		{
			Start.Click(botao);
			// Each link must leave exactly two final log lines: its URL opened, then the button
			// sound on Links.
			Assert.Equal(new[] { "OpenURL " + endereco, "play botao_01 on Links" }, Engine.Log.Skip(Engine.Log.Count - 2));
		}
		Start.Click("Fotos");
		Assert.True(Engine.Shows("Fechar") && Engine.Shows("Foto"));
		Start.Click("3");
		Assert.True(Engine.Shows("foto3"));
		Start.Click("Fechar");
		Assert.False(Engine.Shows("Fechar") || Engine.Shows("foto3"));
		// The site's text in the scene, clicked with the mouse.
		Engine.MouseAt(Screen.width / 2, Screen.height / 2);
		Engine.Press("mouse 0");
		Engine.Frame();
		// The click plays the text's sound before opening the site, the reverse of the Links
		// buttons' order.
		Assert.Equal(new[] { "play botao_som on texto_site", "OpenURL http://www.solravikgames.example" }, Engine.Log.Skip(Engine.Log.Count - 2));
		Start.NoErrors();
	}

	[Fact]
	public void J32_the_timer_counts_down_and_W_resets_it_Vertical_loads_level_2_and_teste_is_broadcast()
	{
		Engine.Reset();
		new GameObject("timer").AddComponent<timer>();
		new GameObject("time_time").AddComponent<time_time>();
		new GameObject("carregar_cena").AddComponent<carregar_cena>();
		Ouvinte ouvinte = new GameObject("ouvinte").AddComponent<Ouvinte>(), dormindo = new GameObject("dormindo").AddComponent<Ouvinte>();
		// The inactive listener must not receive the broadcast, which the (1, 0) check below
		// confirms.
		dormindo.gameObject.SetActive(false);
		new GameObject("enviar_mensagem").AddComponent<enviar_mensagem>();
		Engine.Run(1f);
		Assert.Equal((1, 0), (ouvinte.ouviu, dormindo.ouviu));
		// After one second the timer shows 1.0 next to the raw Time.time; after 2.5 s in all its
		// display is zero, with either sign accepted.
		Assert.True(Engine.Shows("1.0") && Engine.Shows("" + Time.time));
		Engine.Run(1.5f);
		Assert.True(Engine.Shows("0.0") || Engine.Shows("-0.0"));
		Engine.Press("w");
		Engine.Frame();
		// A single w press puts the count back to 2.0.
		Assert.True(Engine.Shows("2.0"));
		Engine.SetAxis("Vertical", 1f);
		Engine.Run(0.5f);
		// Holding Vertical loads nothing; LoadLevel 2 appears only on the frame after the axis
		// returns to 0.
		Assert.DoesNotContain("LoadLevel 2", Engine.Log);
		Engine.SetAxis("Vertical", 0f);
		Engine.Frame();
		Assert.Contains("LoadLevel 2", Engine.Log);
		Start.NoErrors();
	}
}
