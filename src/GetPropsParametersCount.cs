/*
 * A PlayMaker state action that looks up the PropsParameters component on the databaseObj game
 * object and stores how many entries its Rows list contains into rowCount. It finishes during
 * OnEnter.
 */
using UnityEngine;
using GoogleFu;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the PropsParameters Database By Index.")]
    public class GetPropsParametersCount : FsmStateAction
    {
        [RequiredField]
        [UIHint(UIHint.Variable)]
        [Tooltip("The object that contains the PropsParameters database.")]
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
            // Both variables must be assigned for the count to be written; Finish is called in
            // either case.
            if (this.databaseObj != null && this.rowCount != null)
            {
                PropsParameters database = this.databaseObj.Value.GetComponent<PropsParameters>();
                this.rowCount.Value = database.Rows.Count;
            }
            Finish();
        }
    }
}
