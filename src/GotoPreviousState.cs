/*
 * Sends the state machine back to the state that was active before this one, logging its name;
 * when there is none, it only finishes.
 */
using UnityEngine;


namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory(ActionCategory.StateMachine)]
	[Tooltip("Immediately return to the previously active state.")]
	public class GotoPreviousState : FsmStateAction
	{
		public override void Reset()
		{
		}

		public override void OnEnter()
		{
			var previousState = Fsm.PreviousActiveState;

			if (previousState!=null)
			{
				Log("Goto Previous State: " + previousState.Name);
				Fsm.GotoPreviousState();
			}
            
			Finish();
		}

	}
}
