/*
 * Loads six lines of text into the line field of the Auto_Typing components on six scene objects,
 * picking the language from the static Data_Settings.languageSet when this component starts.
 * Sixty-six inspector strings hold the text: eleven languages, times two groups (dev1 and dev2),
 * times three lines. Each branch of Start copies one language's six strings to the six matching
 * objects. The choice is made once, so the text reflects languageSet as it stood at Start. An
 * Auto_Typing that reads its line earlier than this does not see these values.
 */
using UnityEngine;

public class Devs_Chat_Translation : MonoBehaviour
{
	/// <summary>
	/// These are the targets for the chosen text. Each must carry an Auto_Typing component, because
	/// GetComponent returns null when one is absent and the assignment then throws.
	/// </summary>
	public GameObject dev1Text1;
	public GameObject dev1Text2;
	public GameObject dev1Text3;
	public GameObject dev2Text1;
	public GameObject dev2Text2;
	public GameObject dev2Text3;
	/// <summary>
	/// Each dev1 string is named by target object, line index and language. Start pairs dev1TextN
	/// with dev1TextN plus the language name, so text entered under the wrong field lands on the
	/// wrong object.
	/// </summary>
	public string dev1Text1English;
	public string dev1Text2English;
	public string dev1Text3English;
	public string dev1Text1Portuguese;
	public string dev1Text2Portuguese;
	public string dev1Text3Portuguese;
	public string dev1Text1German;
	public string dev1Text2German;
	public string dev1Text3German;
	public string dev1Text1Spanish;
	public string dev1Text2Spanish;
	public string dev1Text3Spanish;
	public string dev1Text1Polish;
	public string dev1Text2Polish;
	public string dev1Text3Polish;
	public string dev1Text1Korean;
	public string dev1Text2Korean;
	public string dev1Text3Korean;
	public string dev1Text1Italian;
	public string dev1Text2Italian;
	public string dev1Text3Italian;
	public string dev1Text1French;
	public string dev1Text2French;
	public string dev1Text3French;
	public string dev1Text1Russian;
	public string dev1Text2Russian;
	public string dev1Text3Russian;
	public string dev1Text1Chinese;
	public string dev1Text2Chinese;
	public string dev1Text3Chinese;
	public string dev1Text1Japanese;
	public string dev1Text2Japanese;
	public string dev1Text3Japanese;
	/// <summary>
	/// The dev2 strings mirror the dev1 set field for field and feed dev2Text1 to dev2Text3.
	/// </summary>
	public string dev2Text1English;
	public string dev2Text2English;
	public string dev2Text3English;
	public string dev2Text1Portuguese;
	public string dev2Text2Portuguese;
	public string dev2Text3Portuguese;
	public string dev2Text1German;
	public string dev2Text2German;
	public string dev2Text3German;
	public string dev2Text1Spanish;
	public string dev2Text2Spanish;
	public string dev2Text3Spanish;
	public string dev2Text1Polish;
	public string dev2Text2Polish;
	public string dev2Text3Polish;
	public string dev2Text1Korean;
	public string dev2Text2Korean;
	public string dev2Text3Korean;
	public string dev2Text1Italian;
	public string dev2Text2Italian;
	public string dev2Text3Italian;
	public string dev2Text1French;
	public string dev2Text2French;
	public string dev2Text3French;
	public string dev2Text1Russian;
	public string dev2Text2Russian;
	public string dev2Text3Russian;
	public string dev2Text1Chinese;
	public string dev2Text2Chinese;
	public string dev2Text3Chinese;
	public string dev2Text1Japanese;
	public string dev2Text2Japanese;
	public string dev2Text3Japanese;
	
	/// <summary>
	/// Unity calls this once per component instance, before its first frame. Later changes to
	/// languageSet do not reach these six lines.
	/// </summary>
	private void Start()
	{
		// The chain tests codes in order: 0 or below for English, 1 through 9 for single
		// languages, then 10 or above for Japanese. For example, languageSet 4 copies the six
		// Polish strings.
		if(Data_Settings.languageSet <= 0)
		{
			// Strings are copied as entered, so an empty inspector field yields an empty line. No
			// branch falls back to English for a missing translation.
			this.dev1Text1.GetComponent<Auto_Typing>().line = this.dev1Text1English;
			this.dev1Text2.GetComponent<Auto_Typing>().line = this.dev1Text2English;
			this.dev1Text3.GetComponent<Auto_Typing>().line = this.dev1Text3English;
			this.dev2Text1.GetComponent<Auto_Typing>().line = this.dev2Text1English;
			this.dev2Text2.GetComponent<Auto_Typing>().line = this.dev2Text2English;
			this.dev2Text3.GetComponent<Auto_Typing>().line = this.dev2Text3English;
		}
		else if(Data_Settings.languageSet == 1)
		{
			// Each exact-match branch repeats the same six assignments in the same target order,
			// changing only the language suffix of the source fields.
			this.dev1Text1.GetComponent<Auto_Typing>().line = this.dev1Text1Portuguese;
			this.dev1Text2.GetComponent<Auto_Typing>().line = this.dev1Text2Portuguese;
			this.dev1Text3.GetComponent<Auto_Typing>().line = this.dev1Text3Portuguese;
			this.dev2Text1.GetComponent<Auto_Typing>().line = this.dev2Text1Portuguese;
			this.dev2Text2.GetComponent<Auto_Typing>().line = this.dev2Text2Portuguese;
			this.dev2Text3.GetComponent<Auto_Typing>().line = this.dev2Text3Portuguese;
		}
		else if(Data_Settings.languageSet == 2)
		{
			this.dev1Text1.GetComponent<Auto_Typing>().line = this.dev1Text1German;
			this.dev1Text2.GetComponent<Auto_Typing>().line = this.dev1Text2German;
			this.dev1Text3.GetComponent<Auto_Typing>().line = this.dev1Text3German;
			this.dev2Text1.GetComponent<Auto_Typing>().line = this.dev2Text1German;
			this.dev2Text2.GetComponent<Auto_Typing>().line = this.dev2Text2German;
			this.dev2Text3.GetComponent<Auto_Typing>().line = this.dev2Text3German;
		}
		else if(Data_Settings.languageSet == 3)
		{
			this.dev1Text1.GetComponent<Auto_Typing>().line = this.dev1Text1Spanish;
			this.dev1Text2.GetComponent<Auto_Typing>().line = this.dev1Text2Spanish;
			this.dev1Text3.GetComponent<Auto_Typing>().line = this.dev1Text3Spanish;
			this.dev2Text1.GetComponent<Auto_Typing>().line = this.dev2Text1Spanish;
			this.dev2Text2.GetComponent<Auto_Typing>().line = this.dev2Text2Spanish;
			this.dev2Text3.GetComponent<Auto_Typing>().line = this.dev2Text3Spanish;
		}
		else if(Data_Settings.languageSet == 4)
		{
			this.dev1Text1.GetComponent<Auto_Typing>().line = this.dev1Text1Polish;
			this.dev1Text2.GetComponent<Auto_Typing>().line = this.dev1Text2Polish;
			this.dev1Text3.GetComponent<Auto_Typing>().line = this.dev1Text3Polish;
			this.dev2Text1.GetComponent<Auto_Typing>().line = this.dev2Text1Polish;
			this.dev2Text2.GetComponent<Auto_Typing>().line = this.dev2Text2Polish;
			this.dev2Text3.GetComponent<Auto_Typing>().line = this.dev2Text3Polish;
		}
		else if(Data_Settings.languageSet == 5)
		{
			this.dev1Text1.GetComponent<Auto_Typing>().line = this.dev1Text1Korean;
			this.dev1Text2.GetComponent<Auto_Typing>().line = this.dev1Text2Korean;
			this.dev1Text3.GetComponent<Auto_Typing>().line = this.dev1Text3Korean;
			this.dev2Text1.GetComponent<Auto_Typing>().line = this.dev2Text1Korean;
			this.dev2Text2.GetComponent<Auto_Typing>().line = this.dev2Text2Korean;
			this.dev2Text3.GetComponent<Auto_Typing>().line = this.dev2Text3Korean;
		}
		else if(Data_Settings.languageSet == 6)
		{
			this.dev1Text1.GetComponent<Auto_Typing>().line = this.dev1Text1Italian;
			this.dev1Text2.GetComponent<Auto_Typing>().line = this.dev1Text2Italian;
			this.dev1Text3.GetComponent<Auto_Typing>().line = this.dev1Text3Italian;
			this.dev2Text1.GetComponent<Auto_Typing>().line = this.dev2Text1Italian;
			this.dev2Text2.GetComponent<Auto_Typing>().line = this.dev2Text2Italian;
			this.dev2Text3.GetComponent<Auto_Typing>().line = this.dev2Text3Italian;
		}
		else if(Data_Settings.languageSet == 7)
		{
			this.dev1Text1.GetComponent<Auto_Typing>().line = this.dev1Text1French;
			this.dev1Text2.GetComponent<Auto_Typing>().line = this.dev1Text2French;
			this.dev1Text3.GetComponent<Auto_Typing>().line = this.dev1Text3French;
			this.dev2Text1.GetComponent<Auto_Typing>().line = this.dev2Text1French;
			this.dev2Text2.GetComponent<Auto_Typing>().line = this.dev2Text2French;
			this.dev2Text3.GetComponent<Auto_Typing>().line = this.dev2Text3French;
		}
		else if(Data_Settings.languageSet == 8)
		{
			this.dev1Text1.GetComponent<Auto_Typing>().line = this.dev1Text1Russian;
			this.dev1Text2.GetComponent<Auto_Typing>().line = this.dev1Text2Russian;
			this.dev1Text3.GetComponent<Auto_Typing>().line = this.dev1Text3Russian;
			this.dev2Text1.GetComponent<Auto_Typing>().line = this.dev2Text1Russian;
			this.dev2Text2.GetComponent<Auto_Typing>().line = this.dev2Text2Russian;
			this.dev2Text3.GetComponent<Auto_Typing>().line = this.dev2Text3Russian;
		}
		else if(Data_Settings.languageSet == 9)
		{
			// Code 9 is the highest exact match. A language added after it needs its own test
			// placed before the catch-all, with the catch-all threshold raised; otherwise the new
			// code still shows Japanese.
			this.dev1Text1.GetComponent<Auto_Typing>().line = this.dev1Text1Chinese;
			this.dev1Text2.GetComponent<Auto_Typing>().line = this.dev1Text2Chinese;
			this.dev1Text3.GetComponent<Auto_Typing>().line = this.dev1Text3Chinese;
			this.dev2Text1.GetComponent<Auto_Typing>().line = this.dev2Text1Chinese;
			this.dev2Text2.GetComponent<Auto_Typing>().line = this.dev2Text2Chinese;
			this.dev2Text3.GetComponent<Auto_Typing>().line = this.dev2Text3Chinese;
		}
		else if(Data_Settings.languageSet >= 10)
		{
			// The last test uses >= rather than ==, so codes above the known range still get text.
			// Together with the <= 0 test at the top, no int value leaves the six lines unset.
			this.dev1Text1.GetComponent<Auto_Typing>().line = this.dev1Text1Japanese;
			this.dev1Text2.GetComponent<Auto_Typing>().line = this.dev1Text2Japanese;
			this.dev1Text3.GetComponent<Auto_Typing>().line = this.dev1Text3Japanese;
			this.dev2Text1.GetComponent<Auto_Typing>().line = this.dev2Text1Japanese;
			this.dev2Text2.GetComponent<Auto_Typing>().line = this.dev2Text2Japanese;
			this.dev2Text3.GetComponent<Auto_Typing>().line = this.dev2Text3Japanese;
		}
	}
}
