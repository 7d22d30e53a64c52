/*
 * PlayMaker action that looks up one ShieldParameters row by its name and copies its columns into
 * the FSM variables that are assigned. OnEnter checks that the object and a non-empty name are
 * present, fetches the component from the object, and asks it for the row. It then fills each
 * non-null output and finishes in the same call. Reset clears every input and output, so a new
 * instance starts with nothing bound.
 */
using GoogleFu;
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("GoogleFu")]

	[Tooltip("Gets the specified entry in the ShieldParameters Database.")]
	public class GetShieldParametersDataByID : FsmStateAction
	{
		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("The object that contains the ShieldParameters database.")]
		public FsmGameObject databaseObj;

		[RequiredField]
		[UIHint(UIHint.Variable)]
		[Tooltip("Row name of the entry you wish to retrieve.")]
		public FsmString rowName;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _name in a string variable.")]
		public FsmString _name;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _healthmin in a float variable.")]
		public FsmFloat _healthmin;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _healthmax in a float variable.")]
		public FsmFloat _healthmax;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _levelsmax in a int variable.")]
		public FsmInt _levelsmax;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _unlocklevel in a int variable.")]
		public FsmInt _unlocklevel;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _upgradecoin in a int variable.")]
		public FsmInt _upgradecoin;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _unlockprice in a int variable.")]
		public FsmInt _unlockprice;

		public override void Reset()
		{
			databaseObj = null;
			rowName = null;
			
			_name = null;
			_healthmin = null;
			_healthmax = null;
			_levelsmax = null;
			_unlocklevel = null;
			_upgradecoin = null;
			_unlockprice = null;
		}

		public override void OnEnter()
		{
			// All three conditions must hold; otherwise no output changes and the action still
			// finishes.
			if (databaseObj != null && rowName != null && rowName.Value != string.Empty)
			{
				var databaseShieldParameters = databaseObj.Value.GetComponent<ShieldParameters>();
				
				// The component's GetRow turns the name into a row, and the assignments below copy
				// single columns from it.
				var row = databaseShieldParameters.GetRow(rowName.Value);
				
				// A null output is skipped, so only the variables bound in the editor are touched.
				if (_name!=null) { _name.Value = row._name; }
				
				if (_healthmin!=null) { _healthmin.Value = row._healthmin; }
				
				if (_healthmax!=null) { _healthmax.Value = row._healthmax; }
				
				if (_levelsmax!=null) { _levelsmax.Value = row._levelsmax; }
				
				if (_unlocklevel!=null) { _unlocklevel.Value = row._unlocklevel; }
				
				if (_upgradecoin!=null) { _upgradecoin.Value = row._upgradecoin; }
				
				if (_unlockprice!=null) { _unlockprice.Value = row._unlockprice; }
				
			}
			Finish();
		}
	}
}
