using UnityEngine;

using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class NumberInputFieldButtonModifier : MonoBehaviour {

	public InputField refInputField;
	public int maxValue;
	public int minValue;

	public void Signal_OnIncrementNumber()
	{
		// Try to parse the String in inputField to an int var
		int numberInField;
		// Text that is empty or not an integer leaves the field unchanged; the step is refused if
		// it would pass maxValue.
		if(refInputField != null && int.TryParse(refInputField.text, out numberInField) && (numberInField + 1 <= maxValue))
		{
			refInputField.text = (numberInField + 1).ToString();
		}
	}

	public void Signal_OnDecrementNumber()
	{
		// Try to parse the String in inputField to an int var
		int numberInField;
		// Values already below minValue are never stepped further down.
		if(refInputField != null && int.TryParse(refInputField.text, out numberInField) && (numberInField - 1 >= minValue))
		{
			refInputField.text = (numberInField - 1).ToString();
		}
	}
}
