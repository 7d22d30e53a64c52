/*
 * A PlayMaker state action that reads one row from the PropsLevelSetting component on the
 * databaseObj game object. OnEnter wraps rowIndex into the range of existing rows. It then copies
 * that row's name and three values into whichever output variables are assigned, and finishes in
 * the same call.
 */
using UnityEngine;
using GoogleFu;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the PropsLevelSetting Database By Index.")]
    public class GetPropsLevelSettingDataByIndex : FsmStateAction
    {
        [RequiredField]
        [UIHint(UIHint.Variable)]
        [Tooltip("The object that contains the PropsLevelSetting database.")]
        public FsmGameObject databaseObj;

        [UIHint(UIHint.Variable)]
        [Tooltip("Row index of the entry you wish to retrieve.")]
        [RequiredField]
        public FsmInt rowIndex;

		[UIHint(UIHint.Variable)]
		[Tooltip("Row ID of the entry.")]
		public FsmString rowName;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _NUMOFRTPROPS in a string variable.")]
		public FsmString _NUMOFRTPROPS;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _TYPEOFRTPROPS in a string variable.")]
		public FsmString _TYPEOFRTPROPS;

		[UIHint(UIHint.Variable)]
		[Tooltip("Store the _PROPSBAGCAPACITY in a string variable.")]
		public FsmString _PROPSBAGCAPACITY;

        public override void Reset()
        {
            this.databaseObj = null;
            this.rowIndex = null;
            this._NUMOFRTPROPS = null;
            this._TYPEOFRTPROPS = null;
            this._PROPSBAGCAPACITY = null;
        }

        public override void OnEnter()
        {
            if (this.databaseObj != null && this.rowIndex != null)
            {
                PropsLevelSetting database = this.databaseObj.Value.GetComponent<PropsLevelSetting>();

                int index = this.rowIndex.Value;

                int totalCount = database.Rows.Count;

                // A negative index counts back from the end by repeatedly adding the row count:
                // with 5 rows, -2 becomes 3 and -7 becomes 3.
                while (index < 0)
                {
                    index += totalCount;
                }

                // An index past the last row wraps to the start by repeatedly subtracting the row
                // count: with 5 rows, 7 becomes 2.
                while (index > totalCount - 1)
                {
                    index -= totalCount;
                }

                var row = database.Rows[index];

                // The name is written only when rowName is assigned and currently empty, so a
                // variable that already holds text keeps it. Reset does not clear rowName.
                if (this.rowName != null && this.rowName.Value == string.Empty) this.rowName.Value = database.rowNames[index];
                // Each row value is copied only into outputs that were assigned; unassigned ones
                // are skipped.
                if (this._NUMOFRTPROPS != null) this._NUMOFRTPROPS.Value = row._NUMOFRTPROPS;
                if (this._TYPEOFRTPROPS != null) this._TYPEOFRTPROPS.Value = row._TYPEOFRTPROPS;
                if (this._PROPSBAGCAPACITY != null) this._PROPSBAGCAPACITY.Value = row._PROPSBAGCAPACITY;
            }
            Finish();
        }
    }
}
