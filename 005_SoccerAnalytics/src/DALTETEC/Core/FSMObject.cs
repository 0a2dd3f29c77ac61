using System;
using System.Collections.Generic;

namespace DALTETEC.Core
{
	/// <summary>
	/// A state machine kept by value in its owner's field: the states are registered with AddState, and
	/// the callbacks get the time spent in the state, measured on timeSource.
	/// </summary>
	public struct FSMObject<TOwner, TState>
	{
		private class Callbacks
		{
			public Action<TOwner, float> enter;
			public Action<TOwner, float> exec;
			public Action<TOwner, float> exit;
		}

		public TimeSource timeSource;

		private Dictionary<TState, Callbacks> states;
		private TState state;
		private float enterTime;

		public TState State
		{
			get { return state; }
			set
			{
				Callbacks callbacks;
				// exit runs before the switch, so it gets the full time spent in the old state.
				// Setting the same state again still runs exit and then enter.
				if (states != null && states.TryGetValue(state, out callbacks) && callbacks.exit != null)
					callbacks.exit(default(TOwner), StateTime);
				state = value;
				// enterTime is reset before enter runs, so StateTime in the new state starts at
				// zero.
				enterTime = Now;
				if (states != null && states.TryGetValue(state, out callbacks) && callbacks.enter != null)
					callbacks.enter(default(TOwner), 0f);
			}
		}

		private float Now
		{
			// Without a timeSource, Unity's scene time is used.
			get { return timeSource != null ? timeSource.TotalTime : UnityEngine.Time.time; }
		}

		private float StateTime
		{
			get { return Now - enterTime; }
		}

		public void AddState(TState newState, Action<TOwner, float> enter, Action<TOwner, float> exec, Action<TOwner, float> pause, Action<TOwner, float> exit)
		{
			if (states == null)
				states = new Dictionary<TState, Callbacks>();
			// Adding a state again replaces all of its callbacks.
			states[newState] = new Callbacks();
			states[newState].enter = enter;
			states[newState].exec = exec;
			states[newState].exit = exit;
		}

		public void Update()
		{
			Callbacks callbacks;
			// Nothing runs until the current state has been added.
			if (states != null && states.TryGetValue(state, out callbacks) && callbacks.exec != null)
				callbacks.exec(default(TOwner), StateTime);
		}
	}
}
