/*
 * PlayMaker action that writes the number of rows in the ShieldParameters component on the given
 * object into an int variable, then finishes at once.
 */
using System;
using GoogleFu;
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("GoogleFu")]

	[Tooltip("Gets the specified entry in the ShieldParameters Database By Index.")]
	public class GetShieldParametersCount : FsmStateAction
	{
		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("The object that contains the ShieldParameters database.")]
		public FsmGameObject databaseObj;

		[UIHint(UIHint.Variable)]
		[Tooltip("Row Count of the database.")]
		public FsmInt rowCount;

		public override void Reset()
		{
			databaseObj = null;
			rowCount = null;
		}

		public override void OnEnter()
		{
			// Without an object variable or an output variable, the count is skipped, but Finish
			// still runs.
			if (databaseObj != null && rowCount != null)
			{
				var databaseShieldParameters = databaseObj.Value.GetComponent<ShieldParameters>();
				
				rowCount.Value = databaseShieldParameters.Rows.Count;
				
			}
			Finish();
		}
	}
}
