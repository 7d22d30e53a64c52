/*
 * A PlayMaker state action that finds the PropsAttributes component on the game object held in
 * databaseObj and stores the number of entries in its Rows list into rowCount. It completes within
 * the same OnEnter call.
 */
using UnityEngine;
using GoogleFu;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the PropsAttributes Database By Index.")]
    public class GetPropsAttributesCount : FsmStateAction
    {
        [UIHint(UIHint.Variable)]
        [Tooltip("The object that contains the PropsAttributes database.")]
        [RequiredField]
        public FsmGameObject databaseObj;

        [UIHint(UIHint.Variable)]
		[Tooltip("Row Count of the database.")]
		public FsmInt rowCount;

        public override void Reset()
        {
            this.databaseObj = null;
            this.rowCount = null;
        }

        public override void OnEnter()
        {
            // If either variable was left unassigned, for example after Reset clears both, nothing
            // is written, but Finish still runs below.
            if (this.databaseObj != null && this.rowCount != null)
            {
                PropsAttributes database = this.databaseObj.Value.GetComponent<PropsAttributes>();
                this.rowCount.Value = database.Rows.Count;
            }
            Finish();
        }
    }
}
