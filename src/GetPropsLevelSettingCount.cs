/*
 * A PlayMaker state action that gets the PropsLevelSetting component from the game object in
 * databaseObj and writes the count of its Rows list into the integer variable rowCount. It then
 * finishes immediately.
 */
using UnityEngine;
using GoogleFu;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("GoogleFu")]
	[Tooltip("Gets the specified entry in the PropsLevelSetting Database By Index.")]
    public class GetPropsLevelSettingCount : FsmStateAction
    {
        [RequiredField]
        [Tooltip("The object that contains the PropsLevelSetting database.")]
        [UIHint(UIHint.Variable)]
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
            // The count is stored only when both variables are assigned; otherwise the action
            // skips the lookup and still calls Finish.
            if (this.databaseObj != null && this.rowCount != null)
            {
                PropsLevelSetting database = this.databaseObj.Value.GetComponent<PropsLevelSetting>();
                this.rowCount.Value = database.Rows.Count;
            }
            Finish();
        }
    }
}
