// What the level holds for its looks and layout, added to the Farm once it is loaded: idle animations, bars and bounds
// placed by the screen's size, parts that follow, rename or remove themselves, and scenery that turns off out of sight.
using UnityEngine;

namespace Game.Tests
{
	public static class LooksScenes
	{
		static GameObject Part(string name, Transform parent, Vector3 position)
		{
			var go = new GameObject(name);
			go.transform.SetParent(parent, false);
			go.transform.position = position;
			return go;
		}

		public static void Farm()
		{
			var cam = Camera.main;
			Part("Title Animal", null, new Vector3(-2, 2, 0)).AddComponent<AnimalsTitle>().amount = 0.5f;
			Part("Giraffe Neck", null, new Vector3(2, 2, 0)).AddComponent<Giraffe>().amount = 0.2f;
			Part("Bouncer", null, new Vector3(0, 3, 0)).AddComponent<Bouncer>();
			Part("Sky", null, new Vector3(0, 4, 5)).AddComponent<Renderer>().gameObject.AddComponent<TextureScroll>().whichOne = true;
			var focus = Part("Focus", Part("Focus Parent", null, new Vector3(5, 0, 0)).transform, Vector3.zero).AddComponent<camFocusY>();
			focus.myTransform = focus.transform;
			focus.parentTransform = focus.transform.parent;
			for (int which = 1; which <= 3; which += 2)
				Part("Bar " + which, cam.transform, cam.transform.position).AddComponent<moveBars>().whichOne = which;
			var bounds = Part("Right Bound", null, Vector3.zero).AddComponent<BoundsScript>();
			bounds.whichOne = 2;
			bounds.UICam = cam;
			var uiCamera = Part("UI Camera", null, Vector3.zero).AddComponent<Camera>();
			uiCamera.gameObject.AddComponent<ScreenChange>().cam = uiCamera;
			Part("Score Board", Part("Board Holder", null, Vector3.zero).transform, Vector3.zero).AddComponent<noParent>();
			Part("Banner", null, Vector3.zero).AddComponent<noParent>().whichOne = true;
			Part("Sign", null, Vector3.zero).AddComponent<NameChange>().newName = "Farm Sign";
			Part("Falling Leaf", null, new Vector3(-3, 3, 0)).AddComponent<test>().amount = 2;
			Part("Farm Environment", null, new Vector3(0, 2, 5)).AddComponent<TurnOffEnvironment>();
			var fences = Part("Fences", null, Vector3.zero).AddComponent<CheckerForOffObjects>();
			fences.objectsList.Add(Part("Fence", fences.transform, new Vector3(3, 1, 0)));
			fences.objectsList[0].AddComponent<TurnOffIfDisappear>();
			fences.amount = 1;
			var shadow = Part("Shadow", null, Vector3.zero).AddComponent<PositionFollower>();
			shadow.myTransform = shadow.transform;
			shadow.follower = GameObject.Find("CHARA").transform;
			Part("Dust", null, Vector3.zero).AddComponent<Destroyer>().howLong = 0.5f;
			Part("Loading Bar", null, Vector3.zero).AddComponent<DontDestroy>();
			Part("Pop", null, Vector3.zero).AddComponent<LeanTweenIns>();
			var offer = Part("Offer Text", null, Vector3.zero);
			offer.AddComponent<specialOfferText>().component = offer.AddComponent<TextMesh>();
		}
	}
}
