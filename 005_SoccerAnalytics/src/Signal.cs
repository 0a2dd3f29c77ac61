using System;
using System.Collections.Generic;

/// <summary>
/// An event whose listeners receive one value of the type the signal was created for.
/// </summary>
public class Signal
{
	private Type parameterType;
	private List<Action<object>> listeners = new List<Action<object>>();

	public static Signal Create<T>()
	{
		Signal signal = new Signal();
		signal.parameterType = typeof(T);
		return signal;
	}

	public void Invoke(object value)
	{
		if (!parameterType.IsInstanceOfType(value))
			throw new ArgumentException("Signal of " + parameterType + " invoked with " + value);

		foreach (Action<object> listener in listeners.ToArray())
			listener(value);
	}
}
