// J18–J22: the first-person "Cenario" game (intro, movement and weapons, props, grab, keys), on objects built
// as its scenes would hold them.
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

static class Cena
{
	// An object holding these components, every unset reference filled; inactive when the scene holds it so.
	public static GameObject Obj(string name, bool active, params Type[] types)
	{
		GameObject go = Scene.Object(name, types);
		go.SetActive(active);
		return go;
	}

	public static T Get<T>(this GameObject go) where T : Component { return go.GetComponent<T>(); }

	// How the game's scripts reach every object: FindObjectsOfType(GameObject) and SendMessage.
	public static void Broadcast(string message)
	{
		foreach (GameObject go in (GameObject[])Object.FindObjectsOfType(typeof(GameObject))) go.SendMessage(message, SendMessageOptions.DontRequireReceiver);
	}

	public static int Count(string name) { return ((GameObject[])Object.FindObjectsOfType(typeof(GameObject))).Count(g => g.name == name); }
	public static int Played(string clip, string on) { return Engine.Log.Count(l => l == "play " + clip + " on " + on); }
	public static void Clean() { Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Error")); }
}

public class Cenario1
{
	static GameObject Legenda<T>(string name, string texto, float ativar, float duracao, GameObject proxima) where T : MonoBehaviour
	{
		GameObject go = Cena.Obj(name, false, typeof(T));
		T l = go.Get<T>();
		typeof(T).GetField("texto_legenda").SetValue(l, texto);
		typeof(T).GetField("ativar_legenda_em").SetValue(l, ativar);
		typeof(T).GetField("duracao_legenda").SetValue(l, duracao);
		typeof(T).GetField("proxima_legenda").SetValue(l, proxima);
		return go;
	}

	[Fact]
	public void J18_captions_follow_in_turn_cameras_chain_behind_fades_and_esc_skips()
	{
		Engine.Reset();
		GameObject leg3 = Legenda<legenda_esolher_lugar>("legenda_3", "Choose a place", 0.5f, 2f, null);
		GameObject leg2 = Legenda<legenda_2>("legenda_2", "The village burned", 0.5f, 2f, leg3);
		GameObject leg1 = Legenda<legenda_1>("legenda_1", "Long ago", 1f, 3f, leg2);
		var textos = Cena.Obj("textos", true, typeof(acionar_Texto_apos)).Get<acionar_Texto_apos>();
		textos.segs_1 = 1f;
		textos.texto_1 = leg1;
		GameObject fadeBlack = Engine.Prefab("fade_rapido_black"), cam3 = Cena.Obj("Camera_03", false, typeof(Camera), typeof(timescale));
		GameObject cam2 = Cena.Obj("Camera_02", false, typeof(Camera), typeof(Faixas), typeof(troca_camera_cinematic));
		GameObject cam1 = Cena.Obj("Camera_01", true, typeof(Camera), typeof(Faixas), typeof(troca_camera_cinematic), typeof(Cinematic_Intro));
		foreach (var (cam, next) in new[] { (cam1, cam2), (cam2, cam3) }) { cam.Get<troca_camera_cinematic>().fade_rapido_black = fadeBlack; cam.Get<troca_camera_cinematic>().proxima_cam = next; }
		GameObject musica = Cena.Obj("musica", true, typeof(AudioSource), typeof(Animation), typeof(abaixar_volume));
		Cena.Obj("Esc", true, typeof(Esc_cinematic)).Get<Esc_cinematic>().fade = Engine.Prefab("fade_esc");

		Engine.Run(1.5f);
		Assert.True(leg1.activeSelf && !Engine.Shows("Long ago"));
		Assert.Equal(new[] { -70f, Screen.height - 70f }, Engine.Controls("Texture").Where(d => d.text == "faixa").Select(d => d.rect.y));
		Assert.True(Screen.lockCursor);
		Engine.Run(1f);
		Assert.True(Engine.Shows("Long ago") && Cena.Count("fade_rapido_black(Clone)") == 1 && cam1.activeSelf);
		Engine.Run(1.8f);
		Assert.False(leg1.activeSelf || Engine.Shows("Long ago") || Engine.Shows("The village burned"));
		Assert.True(cam2.activeSelf && !cam1.activeSelf);
		Engine.Run(0.5f);
		Assert.True(Engine.Shows("The village burned"));
		Engine.Run(3.7f);
		Assert.True(Engine.Shows("Choose a place") && !Engine.Shows("The village burned"));
		Assert.True(cam3.activeSelf && !cam2.activeSelf && Cena.Count("fade_rapido_black(Clone)") == 2 && Time.timeScale == 0.2f);
		Assert.False(musica.Get<Animation>().isPlaying);

		Engine.Press("esc");
		Engine.Frame();
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Cena.Count("fade_esc(Clone)") == 1 && musica.Get<Animation>().isPlaying);
		Engine.Press("esc");
		Engine.Frame();
		Assert.Equal(1, Cena.Count("fade_esc(Clone)"));
		Assert.True(Engine.Shows("Choose a place"));
		Cena.Clean();
	}

	[Fact]
	public void J18_each_caption_kind_draws_its_box_and_one_shorter_than_its_delay_hands_on_unseen()
	{
		Engine.Reset();
		GameObject depois = Legenda<legenda_2>("depois", "After", 0f, 9f, null);
		Legenda<legenda_1>("curta", "Never", 2f, 1f, depois).SetActive(true);
		Legenda<legenda_1>("baixo", "Bottom", 0f, 9f, null).SetActive(true);
		Legenda<legenda_2>("meio", "Middle", 0f, 9f, null).SetActive(true);
		GameObject lugar = Legenda<legenda_esolher_lugar>("lugar", "Placed", 0f, 9f, null);
		lugar.Get<legenda_esolher_lugar>().lugar_x = 40f;
		lugar.Get<legenda_esolher_lugar>().lugar_y = -30f;
		lugar.SetActive(true);
		Engine.Run(0.1f);
		float x = Screen.width / 2 - 300;
		Assert.Equal(new Rect(x, Screen.height - 87, 600, 100), Engine.Drawn.Single(d => d.text == "Bottom").rect);
		Assert.Equal(new Rect(x, Screen.height / 2 - 50, 600, 100), Engine.Drawn.Single(d => d.text == "Middle").rect);
		Assert.Equal(new Rect(x + 40, Screen.height - 87 - 30, 600, 100), Engine.Drawn.Single(d => d.text == "Placed").rect);
		for (int i = 0; i < 150; i++) { Engine.Frame(); Assert.False(Engine.Shows("Never")); }
		Assert.True(Engine.Shows("After") && !GameObject.Find("curta"));
		Cena.Clean();
	}

	[Fact]
	public void J18_esc_skips_once_where_it_stands_and_the_quick_fade_is_fade_rapido()
	{
		Engine.Reset();
		GameObject esc = Cena.Obj("Esc", true, typeof(Esc), typeof(timescale));
		esc.Get<Esc>().fade = Engine.Prefab("fade");
		esc.transform.position = new Vector3(1f, 2f, 3f);
		GameObject musica = Cena.Obj("musica", true, typeof(AudioSource), typeof(Animation), typeof(abaixar_volume));
		GameObject proxima = Cena.Obj("Camera_02", false, typeof(Camera));
		GameObject cam = Cena.Obj("Camera_01", true, typeof(Camera), typeof(troca_camera_cinematic));
		var troca = cam.Get<troca_camera_cinematic>();
		troca.fade_rapido = Engine.Prefab("fade_rapido");
		troca.fade_rapido_black = Engine.Prefab("fade_rapido_black");
		troca.proxima_cam = proxima;
		troca.segundos_para_instanciar_fade = 60f;
		Engine.Frame();
		Assert.Equal(0.2f, Time.timeScale);
		for (int i = 0; i < 2; i++) { Engine.Press("esc"); Engine.Frame(); }
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(new Vector3(1f, 2f, 3f), GameObject.Find("fade(Clone)").transform.position);
		Assert.True(Cena.Count("fade(Clone)") == 1 && !musica.Get<Animation>().isPlaying);

		cam.SendMessage("Instanciar_Fade_Rapido");
		Assert.True(Cena.Count("fade_rapido(Clone)") == 1 && Cena.Count("fade_rapido_black(Clone)") == 0);
		Engine.Run(2.1f);
		Assert.True(proxima.activeSelf && !cam.activeSelf);
		Cena.Clean();
	}
}
