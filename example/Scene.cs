// The game's scenes, built in code as the editor's scene would hold them: no scene file is written.
using System;
using System.Reflection;
using UnityEngine;

public static class Scene
{
	// Each unset reference the inspector would hold gets a blank stand-in named after its field:
	// an object (with the component the field asks for), a texture, skin, clip or material.
	public static T Fill<T>(T script) where T : Component
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(script) != null) continue;
			Type t = f.FieldType;
			if (t == typeof(GameObject)) f.SetValue(script, new GameObject(f.Name));
			else if (typeof(Component).IsAssignableFrom(t)) f.SetValue(script, new GameObject(f.Name).AddComponent(t));
			else if (t == typeof(Texture2D)) f.SetValue(script, new Texture2D(64, 64) { name = f.Name });
			else if (typeof(UnityEngine.Object).IsAssignableFrom(t)) { var blank = (UnityEngine.Object)Activator.CreateInstance(t); blank.name = f.Name; f.SetValue(script, blank); }
			else if (t.IsArray) f.SetValue(script, Array.CreateInstance(t.GetElementType(), 0));
		}
		return script;
	}

	// An object holding these components, each filled.
	public static GameObject Object(string name, params Type[] components)
	{
		var go = new GameObject(name, components);
		foreach (Component c in go.GetComponents<MonoBehaviour>()) Fill(c);
		return go;
	}

	// The camera of the zombie game's menu with the image effects its scripts switch.
	public static GameObject Camera(string name)
	{
		var camera = new GameObject(name, typeof(Camera), typeof(AudioSource), typeof(GrayscaleEffect), typeof(SepiaToneEffect), typeof(NoiseEffect),
			typeof(MotionBlur), typeof(FastBloom), typeof(SunShafts), typeof(ColorCorrectionCurves), typeof(Crease), typeof(Vignetting), typeof(ScreenOverlay));
		camera.tag = "MainCamera";
		return camera;
	}

	// Level 1 of the zombie game: the menu (profile, single player, host and join) and the options.
	public static void Menu()
	{
		GameObject camera = Camera("00_CAMERA_MENU");
		var music = new GameObject("music", typeof(AudioSource), typeof(Animation));
		var musicAmbient = new GameObject("music_ambient", typeof(AudioSource), typeof(Animation));
		// The menu camera's mood (noise and field of view on the menu's messages) and the theme's fade into play.
		camera.AddComponent<Animation>(); camera.AddComponent<blur_camera_itens>(); camera.AddComponent<er>();
		new GameObject("ae").AddComponent<ae>().musica_tema = music;
		var cenario = new GameObject("Cenario_01", typeof(AudioSource)).AddComponent<Cenario_01>();
		cenario.camera_objeto = camera;
		cenario.music = music;
		cenario.music_ambient = musicAmbient;
		Fill(cenario);
		var servidor = new GameObject("02_ADMINISTRACAO", typeof(AudioSource), typeof(NetworkView)).AddComponent<criar_conectar>();
		servidor.cameraOBJ = camera;
		servidor.HANDGUN_01 = PlayerPrefab("HANDGUN_01");
		servidor.MELEE_01 = PlayerPrefab("MELEE_01");
		servidor.SNIPER_01 = PlayerPrefab("SNIPER_01");
		servidor.fade_azul = Engine.Prefab("fade_azul");
		Fill(servidor);
		Fill(new GameObject("OBJ_CUSTOMIZACAO_CHAR", typeof(AudioSource)).AddComponent<OBJ_CUSTOMIZACAO_CHAR>());
		Fill(new GameObject("who_are_you").AddComponent<who_are_you>());
		beta_build beta = Fill(new GameObject("beta_build").AddComponent<beta_build>());
		beta.x = 520;
		beta.z = 260;
	}

	static GameObject PlayerPrefab(string name)
	{
		GameObject prefab = Engine.Prefab(name);
		prefab.AddComponent<NetworkView>();
		return prefab;
	}
}
