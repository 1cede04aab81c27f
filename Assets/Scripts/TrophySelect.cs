/*
 * Drives a horizontally scrolling character picker: this object slides along x under mouse drags,
 * coasts after release, and settles on the picker its trigger last touched. Update sorts each
 * press into a tap or a drag using the raycast hit, and it fills the lastPos history that sets the
 * coasting speed in glide. When glide dies out, it saves the selection to the lastname preference
 * and moves the name text, buttons and highlight into place. OnTriggerEnter updates selectedOne as
 * pickers pass; its first run restores the saved choice and sets setter, which Update needs before
 * it will settle on anything.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TrophySelect : MonoBehaviour
{

	/// <summary>
	/// Current choice; set by triggers, taps and the saved name, and read by every tween that
	/// centres the view on a picker.
	/// </summary>
	public GameObject selectedOne;
	public Ray ray;
	public RaycastHit hit;
	/// <summary>
	/// World x of the ray hit where the press began, reset when a drag starts; drag offsets are
	/// measured from it.
	/// </summary>
	public float originalHit;
	public Transform myTransform;
	/// <summary>
	/// Coasting speed in world units per frame; clamped to ±0.75 and shrunk by Time.deltaTime each
	/// frame until within ±0.02.
	/// </summary>
	public float glide;
	/// <summary>
	/// Marks the settle step as done so it runs only once per coast; a new press on a picker clears
	/// it.
	/// </summary>
	public bool closer;
	public TypogenicText component;
	public GameObject font;
	public Transform fontTransform;
	/// <summary>
	/// False until the first OnTriggerEnter finishes; until then the settle step in Update shows
	/// nothing.
	/// </summary>
	public bool setter;
	public string originalName;
	public GameObject charaHolder;
	/// <summary>
	/// True once the pointer passes 0.2 world units from originalHit, which turns the press from a
	/// tap into a drag.
	/// </summary>
	public bool moverBool;
	public GameObject originalHitObject;
	/// <summary>
	/// lastPos1 to lastPos5 hold the last five per-frame drag offsets, newest first.
	/// </summary>
	public float lastPos1;
	public float lastPos2;
	public float lastPos3;
	public float lastPos4;
	public float lastPos5;
	public AudioClip click;
	public AudioSource myAudio;
	public string hitObject;
	/// <summary>
	/// False until the first trigger entry; later entries play the click instead of restoring the
	/// saved choice.
	/// </summary>
	public bool firstTime;
	public GameObject optioner;
	public Camera cam;
	public GameObject button1;
	public GameObject button2;
	public GameObject button3;
	public GameObject bgmNew;

	public virtual void Start()
	{
		float h = Screen.height;
		float w = Screen.width;
		float ratio = h / w;
		// Maps the height-to-width ratio onto the orthographic size: 16:9 landscape gives 0.5625,
		// so (0.5625-0.5625)/0.1875 = 0 and size 3.4; 4:3 gives 0.75, so 1 and size 4.1.
		ratio -= .5625f;
		ratio /= .1875f;
		ratio = 3.4f + (0.7f * ratio);
		cam.orthographicSize = ratio;
		if(MainScript.bgm != null)
		{
			MainScript.bgm.SendMessage("lower");
		}
		bgmNew.SetActive(true);
		if(ScreenCalibrate.PCMode)
		{
			// On PC, button3 takes button2's place in every later button move.
			button2 = button3;
		}
	}

	public virtual IEnumerator OnTriggerEnter(Collider collision)
	{
		// Selects the saved lastname, or Mr Goat when none is saved; this is all that happens when
		// the collider is named mover.
		if(PlayerPrefs.GetString("lastname") == "")
			{
				selectedOne = GameObject.Find("Mr Goat");
			}
			else
			{
				originalName = PlayerPrefs.GetString("lastname");
				selectedOne = GameObject.Find(originalName);
			}
		if(collision.name != "mover")
		{
			// Any other collider becomes the selection as it passes this object during scrolling.
			selectedOne = collision.gameObject;
			if(firstTime)
			{
				myAudio.PlayOneShot(click);
			}
			if(!firstTime)
			{
				// First entry only: restores the saved choice and centres the view 6.5 units left
				// of it, also writing that x directly.
				originalName = PlayerPrefs.GetString("lastname", "Mr Goat");
				selectedOne = GameObject.Find(originalName);
			LeanTween.move(gameObject, new Vector3(selectedOne.transform.position.x - 6.5f, myTransform.position.y, myTransform.position.z), .5f).setEase(LeanTweenType.easeOutQuad);
			firstTime = true;
			float newX = selectedOne.transform.position.x - 6.5f;
			Vector3 pos = myTransform.position;
			pos.x = newX;
			myTransform.position = pos;
			yield return new WaitForSeconds(.1f);
			component = font.GetComponent<TypogenicText>();
			component.Text = selectedOne.name.ToUpper();
			LeanTween.moveLocal(font, new Vector3(4.88f, -1.08f, 19.26f), .5f).setEase(LeanTweenType.easeOutQuad);
			// The ? entry gets button2 and every other entry gets button1, moved to local y 2.7.
			if(selectedOne.name == "?")
			{
				LeanTween.moveLocal(button2, new Vector3(button1.transform.localPosition.x, 2.7f, button1.transform.localPosition.z), .25f).setEase(LeanTweenType.easeOutQuad);

			}
			else
			{
				LeanTween.moveLocal(button1, new Vector3(button1.transform.localPosition.x, 2.7f, button1.transform.localPosition.z), .25f).setEase(LeanTweenType.easeOutQuad);

			}
			selectedOne.SendMessage("turnOn");
			setter = true;
			}
		}
			else
			{
			}
	}

	public virtual void Update()
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			glide = 0;
		}
		if(hitObject == "Back Button")
		{
			glide = 0;
		}
		if(Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit, 1000))
		{
			hitObject = hit.transform.gameObject.name;
			// Presses on these named UI objects never start scrolling; hitObject keeps the name
			// until the next press, so the release and hold checks below skip them too.
			if(hitObject != "Back Button" && hitObject != "Convert" && hitObject != "ConvertBacker" && hitObject != "Convert Go" && hitObject != "Blackout Convert" && hitObject != "Exit Conversion" && hitObject != "Convert Go 2" && hitObject != "Unlock Now" && hitObject != "Get Coins" && hitObject != "Buy Coins 1" && hitObject != "Buy Coins 2" && hitObject != "Buy Coins 3" && hitObject != "Exit IAP" && hitObject != "Share" && hitObject != "Collection" && hitObject != "FREE COINS" && hitObject != "Screen Change(Clone)")
			{
				// Records where the press started, clears drag state, cancels any slide tween on
				// this object and reopens the settle step.
				originalHitObject = hit.transform.gameObject;
				moverBool = false;
				originalHit = hit.point.x;
				LeanTween.cancel(gameObject);
				if(closer)
				{
					closer = false;
				}
			}
			else
			{
			}
		}
		if(Input.GetMouseButtonUp(0) && Physics.Raycast(ray, out hit, 1000) && hitObject != "Back Button" && hitObject != "Convert" && hitObject != "ConvertBacker" && hitObject != "Convert Go" && hitObject != "Blackout Convert" && hitObject != "Exit Conversion" && hitObject != "Convert Go 2" && hitObject != "Unlock Now" && hitObject != "Get Coins" && hitObject != "Buy Coins 1" && hitObject != "Buy Coins 2" && hitObject != "Buy Coins 3" && hitObject != "Exit IAP" && hitObject != "Share" && hitObject != "Collection" && hitObject != "FREE COINS" && hitObject != "Screen Change(Clone)")
		{
			LeanTween.cancel(font);
			fontTransform.localPosition = new Vector3(16.68f, 0.27f, 23.71f);
			// A tap is a release on the same object that was pressed, without passing the 0.2 drag
			// threshold, on an object tagged Chara Picker.
			if(hit.transform.gameObject == originalHitObject && moverBool == false && originalHitObject.tag == "Chara Picker")
			{
				// Tapping the picker that is already selected (unless it is ?) passes the hit
				// point to optioner via trophyBack and removes only this component.
				if(selectedOne.name == hit.transform.gameObject.name && selectedOne.name != "?")
				{
					optioner.SendMessage("trophyBack", hit.point);
					Destroy(this);
				}
				else
				{
					// Tapping another picker stops coasting, marks settling done, turns all
					// pickers off and slides to it via tapMove.
					glide = 0;
					closer = true;
					charaHolder.BroadcastMessage("turnOff");
					selectedOne = originalHitObject;
					StartCoroutine_Auto(tapMove());
				}
			}
			else
			{
				// A fling takes the largest offset in the direction of the newest: 0.1, 0.3, 0.2,
				// 0.05, 0.4 gives 0.4; -0.1, -0.5, 0.2, -0.3, -0.2 gives -0.5. A newest offset of
				// exactly 0 takes the minimum.
				glide = lastPos1;
				if(0 < glide)
				{
					if(glide < lastPos2)
					{
						glide = lastPos2;
					}
					if(glide < lastPos3)
					{
						glide = lastPos3;
					}
					if(glide < lastPos4)
					{
						glide = lastPos4;
					}
					if(glide < lastPos5)
					{
						glide = lastPos5;
					}
				}
				else
				{
					if(glide > lastPos2)
					{
						glide = lastPos2;
					}
					if(glide > lastPos3)
					{
						glide = lastPos3;
					}
					if(glide > lastPos4)
					{
						glide = lastPos4;
					}
					if(glide > lastPos5)
					{
						glide = lastPos5;
					}
				}
			}
		}
		else
		{
		}
		if(Input.GetMouseButton(0) && Physics.Raycast(ray, out hit, 1000) && hitObject != "Back Button" && hitObject != "Convert" && hitObject != "ConvertBacker" && hitObject != "Convert Go" && hitObject != "Blackout Convert" && hitObject != "Exit Conversion" && hitObject != "Convert Go 2" && hitObject != "Unlock Now" && hitObject != "Get Coins" && hitObject != "Buy Coins 1" && hitObject != "Buy Coins 2" && hitObject != "Buy Coins 3" && hitObject != "Exit IAP" && hitObject != "Share" && hitObject != "Collection" && hitObject != "FREE COINS" && hitObject != "Screen Change(Clone)")
		{
			// On the first frame beyond 0.2 units the press becomes a drag: name text and both
			// buttons move away, all pickers turn off, and measuring restarts from the current
			// point.
			if(originalHit - hit.point.x < -.2f || originalHit - hit.point.x > .2f)
			{
				if(moverBool == false)
				{
					moverBool = true;
					LeanTween.moveLocal(font, new Vector3(-7.42f, -2.38f, 3.52f), .25f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.moveLocal(button2, new Vector3(button1.transform.localPosition.x, 4.69f, button1.transform.localPosition.z), .25f).setEase(LeanTweenType.easeInQuad);
					LeanTween.moveLocal(button1, new Vector3(button1.transform.localPosition.x, 4.69f, button1.transform.localPosition.z), .25f).setEase(LeanTweenType.easeInQuad);
					originalHit = hit.point.x;
					charaHolder.BroadcastMessage("turnOff");
				}
			}
			else
			{
			}
			if(moverBool)
			{
				// Moves the object opposite to the pointer: originalHit 2.0 and hit 1.7 add +0.3
				// to x.
				float newX = myTransform.position.x + (originalHit - hit.point.x);
				Vector3 pos = myTransform.position;
				pos.x = newX;
				myTransform.position = pos;
				// Shifts the history one place, dropping the oldest, so a release sees the last
				// five frames.
				lastPos5 = lastPos4;
				lastPos4 = lastPos3;
				lastPos3 = lastPos2;
				lastPos2 = lastPos1;
				lastPos1 = originalHit - hit.point.x;
			}
			else
			{
			}
		}
		else
		{
			// While not holding, glide is clamped, applied and decayed: 0.9 becomes 0.75, and at
			// 60 fps it loses about 0.017 per frame, taking about 44 frames to fall within 0.02.
			if(glide > .75f)
		{
			glide = .75f;
		}
		if(glide < -.75f)
		{
			glide = -.75f;
		}
		if(glide > .02f)
		{
			float newX = myTransform.position.x + glide;
			Vector3 pos = myTransform.position;
			pos.x = newX;
			myTransform.position = pos;
			glide = glide - Time.deltaTime;
		}
		else
		{
			if(glide < -.02f)
			{
				float newX = myTransform.position.x + glide;
				Vector3 pos = myTransform.position;
				pos.x = newX;
				myTransform.position = pos;
				glide = glide + Time.deltaTime;
			}
			else if(!closer)
			{
				// Runs once when coasting stops: saves the selection to lastname, centres 6.5
				// units left of it and shows name, button and highlight; before setter is set it
				// only marks itself done.
				closer = true;
				if(setter)
				{
				component.Text = selectedOne.name.ToUpper();
				PlayerPrefs.SetString("lastname", selectedOne.name);
				LeanTween.move(gameObject, new Vector3(selectedOne.transform.position.x - 6.5f, myTransform.position.y, myTransform.position.z), .5f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.moveLocal(font, new Vector3(4.88f, -1.08f, 19.26f), .25f).setEase(LeanTweenType.easeOutQuad);
				if(selectedOne.name == "?")
				{
					LeanTween.moveLocal(button2, new Vector3(button1.transform.localPosition.x, 2.7f, button1.transform.localPosition.z), .25f).setEase(LeanTweenType.easeOutQuad);

				}
				else
				{
					LeanTween.moveLocal(button1, new Vector3(button1.transform.localPosition.x, 2.7f, button1.transform.localPosition.z), .25f).setEase(LeanTweenType.easeOutQuad);

				}
				selectedOne.SendMessage("turnOn");
				}
			}
			else
			{
			}
		}
		}
	}

	/// <summary>
	/// Started by a tap: names and centres on selectedOne at once, moves the unused button to y
	/// 4.69, and 0.25s later moves the matching one to 2.7.
	/// </summary>
	public virtual IEnumerator tapMove()
	{
		component.Text = selectedOne.name.ToUpper();
				LeanTween.move(gameObject, new Vector3(selectedOne.transform.position.x - 6.5f, myTransform.position.y, myTransform.position.z), .5f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.moveLocal(font, new Vector3(4.88f, -1.08f, 19.26f), .25f).setEase(LeanTweenType.easeOutQuad);
				selectedOne.SendMessage("turnOn");
				if(selectedOne.name == "?")
				{
					LeanTween.moveLocal(button1, new Vector3(button1.transform.localPosition.x, 4.69f, button1.transform.localPosition.z), .25f).setEase(LeanTweenType.easeInQuad);
					yield return new WaitForSeconds(.25f);
					LeanTween.moveLocal(button2, new Vector3(button1.transform.localPosition.x, 2.7f, button1.transform.localPosition.z), .25f).setEase(LeanTweenType.easeOutQuad);

				}
				else
				{
					LeanTween.moveLocal(button2, new Vector3(button1.transform.localPosition.x, 4.69f, button1.transform.localPosition.z), .25f).setEase(LeanTweenType.easeInQuad);
					yield return new WaitForSeconds(.25f);
					LeanTween.moveLocal(button1, new Vector3(button1.transform.localPosition.x, 2.7f, button1.transform.localPosition.z), .25f).setEase(LeanTweenType.easeOutQuad);			
				}
	}

	/// <summary>
	/// Relays xpBar to the selected picker and all of its children.
	/// </summary>
	public virtual void xpCheck() => selectedOne.BroadcastMessage("xpBar");

	public virtual void statusTime() => selectedOne.BroadcastMessage("recheckStatus");
	       
	/// <summary>
	/// Refreshes the selection: broadcasts recheck, pulls both buttons to y 4.69 over 0.05s, then
	/// re-centres, shows the matching button and name, and sends turnOn2.
	/// </summary>
	public virtual IEnumerator recheckTrophy()
	{
		selectedOne.BroadcastMessage("recheck");
		LeanTween.moveLocal(button2, new Vector3(button1.transform.localPosition.x, 4.69f, button1.transform.localPosition.z), .05f).setEase(LeanTweenType.easeInQuad);
		LeanTween.moveLocal(button1, new Vector3(button1.transform.localPosition.x, 4.69f, button1.transform.localPosition.z), .05f).setEase(LeanTweenType.easeInQuad);
		yield return new WaitForSeconds(.05f);
		component.Text = selectedOne.name.ToUpper();
		LeanTween.move(gameObject, new Vector3(selectedOne.transform.position.x - 6.5f, myTransform.position.y, myTransform.position.z), .5f).setEase(LeanTweenType.easeOutQuad);
					if(selectedOne.name == "?")
					{
						LeanTween.moveLocal(button2, new Vector3(button1.transform.localPosition.x, 2.7f, button1.transform.localPosition.z), .25f).setEase(LeanTweenType.easeOutQuad);

					}
					else
					{
						LeanTween.moveLocal(button1, new Vector3(button1.transform.localPosition.x, 2.7f, button1.transform.localPosition.z), .25f).setEase(LeanTweenType.easeOutQuad);

					}
					LeanTween.moveLocal(font, new Vector3(4.88f, -1.08f, 19.26f), .25f).setEase(LeanTweenType.easeOutQuad);
		selectedOne.SendMessage("turnOn2");

	}

		public virtual void Main() {}
	}
