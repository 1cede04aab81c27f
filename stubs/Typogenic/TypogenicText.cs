// Stand-in for the Typogenic plugin's text component: the text is a stored string (nothing is drawn).
using UnityEngine;

public class TypogenicText : MonoBehaviour
{
	public string Text = "";
}
