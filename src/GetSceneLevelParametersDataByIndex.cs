/*
 * PlayMaker action that reads one row of the SceneLevelParameters component on a game object and
 * copies its columns into whichever FSM variables are assigned. The row is chosen by a position
 * that wraps around the row count. OnEnter does all the work in one pass: it fetches the
 * component, wraps the index, optionally fills in the row's name, and copies each column whose
 * output is set. It then calls Finish so the state does not wait on this action.
 */
using System;
using GoogleFu;
using HutongGames.PlayMaker;
using UnityEngine;


namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("GoogleFu")]

	[Tooltip("Gets the specified entry in the SceneLevelParameters Database By Index.")]
	public class GetSceneLevelParametersDataByIndex : FsmStateAction
	{
		[UIHint(UIHint.Variable)]
		[RequiredField]
		[Tooltip("The object that contains the SceneLevelParameters database.")]
		public FsmGameObject databaseObj;

		[UIHint(UIHint.Variable)]
		[RequiredField]
		[Tooltip("Row index of the entry you wish to retrieve.")]
		public FsmInt rowIndex;

		[UIHint(UIHint.Variable)]
		[Tooltip("Row ID of the entry.")]
		public FsmString rowName;


		/// <summary>
		/// Every output from here down is optional, and OnEnter skips a null variable, leaving that
		/// column unread.
		/// </summary>
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _name in a string variable.")]
		public FsmString _name;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _waves in a int variable.")]
		public FsmInt _waves;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _unitsperwave in a int variable.")]
		public FsmInt _unitsperwave;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _totalzombies in a int variable.")]
		public FsmInt _totalzombies;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _timebetweenwaves in a float variable.")]
		public FsmFloat _timebetweenwaves;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _timebetweeneachzombie in a float variable.")]
		public FsmFloat _timebetweeneachzombie;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _zombies in a string variable.")]
		public FsmString _zombies;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _playerspawnpoint in a int variable.")]
		public FsmInt _playerspawnpoint;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _zombiesspawnpoints in a string variable.")]
		public FsmString _zombiesspawnpoints;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _reward in a int variable.")]
		public FsmInt _reward;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _scenes in a string variable.")]
		public FsmString _scenes;

		public override void Reset()
		{
			databaseObj = null;
			rowIndex = null;
			
			_name = null;
			_waves = null;
			_unitsperwave = null;
			_totalzombies = null;
			_timebetweenwaves = null;
			_timebetweeneachzombie = null;
			_zombies = null;
			_playerspawnpoint = null;
			_zombiesspawnpoints = null;
			_reward = null;
			_scenes = null;
		}

		public override void OnEnter()
		{
			// If either the object variable or the index variable is unassigned, nothing is read
			// and the action just finishes.
			if (databaseObj != null && rowIndex != null)
			{
				var databaseSceneLevelParameters = databaseObj.Value.GetComponent<SceneLevelParameters>();

				// Worked wrap with 5 rows: -1 becomes 4 and 7 becomes 2. Because each step is a
				// loop, values several multiples out of range, such as -11 becoming 4, also land
				// inside.
				int index = rowIndex.Value;
				
				// Just a little index wrapping so we're not out of bounds
				int totalCount  = databaseSceneLevelParameters.Rows.Count;
				while( index<0 ) index += totalCount;
				while( index>totalCount-1) index -= totalCount;

				// After wrapping, index lies between 0 and Rows.Count - 1. The same index is used
				// for rowNames, so Rows and rowNames are read as parallel lists.
				var row = databaseSceneLevelParameters.Rows[index];

				// Test if we've assigned the variable before changing it.
				if (rowName != null && rowName.Value == string.Empty)
				{
					rowName.Value = databaseSceneLevelParameters.rowNames[index];
				}
				
				// Each copy below is independent of the others, so their order has no effect on
				// the result.
				if (_name!=null) { _name.Value = row._name; }
				
				if (_waves!=null) { _waves.Value = row._waves; }
				
				if (_unitsperwave!=null) { _unitsperwave.Value = row._unitsperwave; }
				
				if (_totalzombies!=null) { _totalzombies.Value = row._totalzombies; }
				
				if (_timebetweenwaves!=null) { _timebetweenwaves.Value = row._timebetweenwaves; }
				
				if (_timebetweeneachzombie!=null) { _timebetweeneachzombie.Value = row._timebetweeneachzombie; }
				
				if (_zombies!=null) { _zombies.Value = row._zombies; }
				
				if (_playerspawnpoint!=null) { _playerspawnpoint.Value = row._playerspawnpoint; }
				
				if (_zombiesspawnpoints!=null) { _zombiesspawnpoints.Value = row._zombiesspawnpoints; }
				
				if (_reward!=null) { _reward.Value = row._reward; }
				
				if (_scenes!=null) { _scenes.Value = row._scenes; }
				
			}
			Finish();
		}
	}
}
