/*
 * Pairs a string value with the build predefined sets it applies to; IsPredefinedFor does a linear
 * search of that array.
 */
using UnityEngine;

public class PredefinableString
{
	public string value;
	public BuildConfigurationPredefinedSet[] useInPredefinedSets;
	
	
	public PredefinableString(string value)
	{
		this.value = value;
		this.useInPredefinedSets = null;
	}
	
	
	public PredefinableString(string value, params BuildConfigurationPredefinedSet[] useInPredefinedSets)
	{
		this.value = value;
		this.useInPredefinedSets = useInPredefinedSets;
	}
	
	
	public bool IsPredefinedFor(BuildConfigurationPredefinedSet predefinedSet)
	{
		// A value built without sets, or with a null array, matches no set and returns false.
		if (this.useInPredefinedSets == null)
			return false;
		
		for (int i = 0; i < this.useInPredefinedSets.Length; i++)
			if (this.useInPredefinedSets[i] == predefinedSet)
				return true;
		
		return false;
	}
}
