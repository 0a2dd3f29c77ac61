using System.Collections.Generic;

namespace StateManagement
{
	/// <summary>
	/// Keeps the history of the app's states: a major state (the screen) and a minor state (the
	/// step inside it). A parenthesis marks where a detour (the shop, free coins) starts, so that
	/// closing it returns to the step it was opened from.
	/// </summary>
	public class AppStateManager : Manager<AppStateManager>
	{
		private class Parenthesis
		{
			public string name;
			public int historyCount;
		}

		private List<StepDescription> history = new List<StepDescription>();
		private List<Parenthesis> parentheses = new List<Parenthesis>();
		private List<ExtraState> extraStates = new List<ExtraState>();

		public StepDescription GetStep(bool previous)
		{
			int index = history.Count - (previous ? 2 : 1);
			if (index >= 0)
				return history[index];
			StepDescription none = new StepDescription();
			none.major = State.None;
			return none;
		}

		public AppStateManager ChangeState(State major, string minor = null)
		{
			StepDescription current = GetStep(false);
			if (current.major != major || current.minor != minor)
			{
				StepDescription step = new StepDescription();
				step.major = major;
				step.minor = minor;
				history.Add(step);
			}
			return this;
		}

		public AppStateManager ChangeMinorState(string minor)
		{
			return ChangeState(GetStep(false).major, minor);
		}

		/// <summary>
		/// Steps back to the state before the current one. With toPreviousMajorState every step of
		/// the current major state is left; a back stops at the start of the innermost open
		/// parenthesis unless crossParenthesis is set, which closes it; clearExtraStates drops the
		/// extra states too.
		/// </summary>
		public void Back(bool toPreviousMajorState = false, bool crossParenthesis = false, bool clearExtraStates = false)
		{
			if (history.Count == 0)
				return;

			State major = GetStep(false).major;
			int floor = 0;
			if (parentheses.Count > 0)
			{
				if (crossParenthesis)
					parentheses.RemoveAt(parentheses.Count - 1);
				else
					floor = parentheses[parentheses.Count - 1].historyCount;
			}

			history.RemoveAt(history.Count - 1);
			while (toPreviousMajorState && history.Count > floor && GetStep(false).major == major)
				history.RemoveAt(history.Count - 1);

			if (clearExtraStates)
				extraStates.Clear();
		}

		/// <summary>
		/// The last step whose major state differs from the current one, or null.
		/// </summary>
		public AppState GetPreviousMajorState()
		{
			State major = GetStep(false).major;
			for (int i = history.Count - 2; i >= 0; i--)
			{
				if (history[i].major != major)
					return new AppState(history[i].major, history[i].minor);
			}
			return null;
		}

		public AppStateManager OpenParenthesis(string name)
		{
			Parenthesis parenthesis = new Parenthesis();
			parenthesis.name = name;
			parenthesis.historyCount = history.Count;
			parentheses.Add(parenthesis);
			return this;
		}

		/// <summary>
		/// Returns to the step the parenthesis was opened from, dropping the steps taken inside it.
		/// </summary>
		public AppStateManager CloseParenthesis(string name)
		{
			int index = parentheses.FindLastIndex(p => p.name == name);
			if (index < 0)
				return this;

			int count = parentheses[index].historyCount;
			if (history.Count > count)
				history.RemoveRange(count, history.Count - count);
			parentheses.RemoveRange(index, parentheses.Count - index);
			return this;
		}

		/// <summary>
		/// Forgets the parenthesis and keeps the steps taken inside it.
		/// </summary>
		public AppStateManager RemoveParenthesis(string name)
		{
			int index = parentheses.FindLastIndex(p => p.name == name);
			if (index >= 0)
				parentheses.RemoveAt(index);
			return this;
		}

		public void AddExtraState(ExtraState extraState)
		{
			if (!extraStates.Contains(extraState))
				extraStates.Add(extraState);
		}

		public void RemoveExtraState(ExtraState extraState)
		{
			extraStates.Remove(extraState);
		}
	}
}
