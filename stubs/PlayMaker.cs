// Stand-in for PlayMaker, the state machine host that runs the actions: only the members that the
// actions, the tests and the example call.
using System;
using UnityEngine;

namespace HutongGames.PlayMaker
{
	public enum ActionCategory
	{
		StateMachine
	}

	public enum UIHint
	{
		Variable
	}

	public class ActionCategoryAttribute : Attribute
	{
		public ActionCategoryAttribute(string category)
		{
		}

		public ActionCategoryAttribute(ActionCategory category)
		{
		}
	}

	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string text)
		{
		}
	}

	public class UIHintAttribute : Attribute
	{
		public UIHintAttribute(UIHint hint)
		{
		}
	}

	public class RequiredFieldAttribute : Attribute
	{
	}

	public class FsmGameObject
	{
		public GameObject Value { get; set; }
	}

	public class FsmInt
	{
		public int Value { get; set; }
	}

	public class FsmFloat
	{
		public float Value { get; set; }
	}

	public class FsmString
	{
		public string Value { get; set; } = string.Empty;
	}

	public class FsmState
	{
		public string Name { get; set; }
		public FsmStateAction[] Actions { get; set; }
	}

	public class Fsm
	{
		public FsmState ActiveState { get; private set; }
		public FsmState PreviousActiveState { get; private set; }

		// Enters the state and runs each action's OnEnter in order, until one moves the FSM on.
		public void SetState(FsmState state)
		{
			PreviousActiveState = ActiveState;
			ActiveState = state;
			foreach (FsmStateAction action in state.Actions)
			{
				action.Fsm = this;
				action.OnEnter();
				if (ActiveState != state) break;
			}
		}

		public void GotoPreviousState()
		{
			SetState(PreviousActiveState);
		}
	}

	public abstract class FsmStateAction
	{
		public Fsm Fsm { get; set; }
		public bool Finished { get; private set; }

		public virtual void Reset()
		{
		}

		public virtual void OnEnter()
		{
		}

		public void Finish()
		{
			Finished = true;
		}

		public void Log(string text)
		{
			Console.WriteLine(text);
		}
	}
}
