/*
 * A PlayMaker state action that gets the SceneLevelParameters component from the game object in
 * databaseObj and writes the size of its Rows list into the integer variable rowCount. It finishes
 * in the same OnEnter call.
 */
using UnityEngine;
using GoogleFu;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the SceneLevelParameters Database By Index.")]
    public class GetSceneLevelParametersCount : FsmStateAction
    {
        [UIHint(UIHint.Variable)]
        [Tooltip("The object that contains the SceneLevelParameters database.")]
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
            // When databaseObj or rowCount is unassigned, for instance after Reset, no count is
            // stored, but the action still reaches Finish.
            if (this.databaseObj != null && this.rowCount != null)
            {
                SceneLevelParameters database = this.databaseObj.Value.GetComponent<SceneLevelParameters>();
                this.rowCount.Value = database.Rows.Count;
            }
            Finish();
        }
    }
}
