// The trophy screens as their scenes hold them: the trophies with their own music and the animals' sounds, the MVP
// stands with their animals, and the medals of the collection. Art and sound are blanks.
using UnityEngine;

namespace Game.Tests
{
	public static class TrophyScenes
	{
		public static void Register()
		{
			Engine.RegisterScene("Trophies - Display", 2, Collection);
			Engine.RegisterScene("Trophies", 3, Trophies);
		}

		static void Trophies()
		{
			Menu.Camera();
			Menu.Button("Collection", new GameObject("Collection Holder").transform, new Vector3(3, -3, 0));
			SoundScenes.Music("Trophy Music", true);
			var sounds = new GameObject("Animal Sounds").AddComponent<Sound>();
			sounds.myAudio = sounds.gameObject.AddComponent<AudioSource>();
			Engine.Blanks(sounds);
		}

		static void Collection()
		{
			Menu.Camera();
			foreach (var medal in new[] { "Bronze Medal", "Silver Medal", "Gold Medal" })
				new GameObject(medal).AddComponent<Medal>().amount = 10;
			Menu.Button("Go Back Trophy", null, new Vector3(-5, 3, 0));
		}

		// An animal on its stand: the model (FancyOn) with its fancy effects and the stand that turns silver or golden.
		static GameObject Animal(string name, Transform parent, bool active)
		{
			var animal = new GameObject(name);
			animal.transform.SetParent(parent, false);
			animal.SetActive(active);
			var model = new GameObject(name + " model");
			model.transform.SetParent(animal.transform, false);
			model.AddComponent<Renderer>();
			var fancy = model.AddComponent<FancyOn>();
			fancy.namer = name;
			fancy.fancyStuff = new GameObject("Sparkles");
			fancy.fancyStuff2 = new GameObject("Crown");
			var stand = new GameObject("Stand");
			stand.AddComponent<Renderer>();
			var golden = stand.AddComponent<StandGolden>();
			golden.newMaterial = new Material { name = "Gold" };
			golden.newMaterial2 = new Material { name = "Silver" };
			foreach (var part in new[] { fancy.fancyStuff, fancy.fancyStuff2, stand })
			{
				part.transform.SetParent(model.transform, false);
				part.SetActive(part == stand);
			}
			return animal;
		}

		public static FancyOn Model(GameObject animal) { return animal.transform.GetChild(0).GetComponent<FancyOn>(); }
		public static Renderer Stand(GameObject animal) { return animal.transform.GetChild(0).GetChild(2).GetComponent<Renderer>(); }

		// The MVP stands: the farm animals (MVP, the goat shown until it chooses) and all the animals (MVP2).
		public static void MvpStands()
		{
			var mvp = new GameObject("MVP").AddComponent<MVP>();
			foreach (var field in typeof(MVP).GetFields())
				if (field.FieldType == typeof(GameObject)) field.SetValue(mvp, Animal(field.Name, mvp.transform, field.Name == "goat"));
			var mvp2 = new GameObject("MVP2").AddComponent<MVP2>();
			foreach (var field in typeof(MVP2).GetFields())
				if (field.FieldType == typeof(GameObject)) field.SetValue(mvp2, Animal(field.Name, mvp2.transform, true));
		}
	}
}
