/*
 * PlayMaker action that fetches one ZombieParameters row by its name and copies its columns into
 * any FSM variables that are bound. OnEnter requires the object and a non-empty name, gets the
 * component, and asks it for the row. It then fills each non-null output and calls Finish, so the
 * lookup completes on entry.
 */
using GoogleFu;
using HutongGames.PlayMaker;
using UnityEngine;


namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("GoogleFu")]

	[Tooltip("Gets the specified entry in the ZombieParameters Database.")]
	public class GetZombieParametersDataByID : FsmStateAction
	{
		[UIHint(UIHint.Variable)]
		[RequiredField]
		[Tooltip("The object that contains the ZombieParameters database.")]
		public FsmGameObject databaseObj;

		[UIHint(UIHint.Variable)]
		[RequiredField]
		[Tooltip("Row name of the entry you wish to retrieve.")]
		public FsmString rowName;


		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _name in a string variable.")]
		public FsmString _name;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _speed in a float variable.")]
		public FsmFloat _speed;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _attack in a int variable.")]
		public FsmInt _attack;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _health in a float variable.")]
		public FsmFloat _health;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _chancetodrop in a int variable.")]
		public FsmInt _chancetodrop;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _comment in a string variable.")]
		public FsmString _comment;

		public override void Reset()
		{
			databaseObj = null;
			rowName = null;
			
			_name = null;
			_speed = null;
			_attack = null;
			_health = null;
			_chancetodrop = null;
			_comment = null;
		}

		public override void OnEnter()
		{
			if (databaseObj != null && rowName != null && rowName.Value != string.Empty)
			{
				var databaseZombieParameters = databaseObj.Value.GetComponent<ZombieParameters>();
				
				// The same row object feeds all six copies below, so they all come from one
				// lookup.
				var row = databaseZombieParameters.GetRow(rowName.Value);
				
				// Unbound outputs are null and are skipped, which leaves their columns unread.
				if (_name!=null) { _name.Value = row._name; }
				
				if (_speed!=null) { _speed.Value = row._speed; }
				
				if (_attack!=null) { _attack.Value = row._attack; }
				
				if (_health!=null) { _health.Value = row._health; }
				
				if (_chancetodrop!=null) { _chancetodrop.Value = row._chancetodrop; }
				
				if (_comment!=null) { _comment.Value = row._comment; }
				
			}
			// Runs whether or not a row was read, so the state never stays waiting on this action.
			Finish();
		}
	}
}
