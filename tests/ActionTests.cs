/*
 * Checks each table action by entering it, alone or with another, in a fresh one-state machine and
 * reading its outputs once SetState returns. All tests share one scene object. Its tables hold
 * different numbers of rows, and every value carries its row number, so a wrong table or a wrong
 * row shows in the result. Beyond plain reads, the tests fix the edge rules: indexes wrap both
 * ways and a non-empty rowName is kept. An empty ID leaves outputs alone, while an unknown ID
 * gives default values. Unassigned fields skip the read, and GotoPreviousState returns to the
 * prior state.
 */
using GoogleFu;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;
using Xunit;

public class ActionTests
{
	// A scene object carrying the six tables, each with its own row count: PropsAttributes 1,
	// PropsParameters 2, PropsLevelSetting 3, SceneLevelParameters 4, ShieldParameters and
	// ZombieParameters 5.
	private static readonly FsmGameObject Database = new FsmGameObject { Value = Tables() };

	/// <summary>
	/// Builds rows whose fields carry their own index i: row 3 of the shields is named S3, with
	/// _name shield3, _healthmax 3.5 and _unlockprice 3.
	/// </summary>
	private static GameObject Tables()
	{
		var tables = new GameObject();
		var props = tables.AddComponent<PropsAttributes>();
		var parameters = tables.AddComponent<PropsParameters>();
		var setting = tables.AddComponent<PropsLevelSetting>();
		var levels = tables.AddComponent<SceneLevelParameters>();
		var shields = tables.AddComponent<ShieldParameters>();
		var zombies = tables.AddComponent<ZombieParameters>();
		// Five passes fill the largest tables, and the i guards below stop each smaller table at
		// its own count of 1, 2, 3 or 4 rows.
		for (int i = 0; i < 5; i++)
		{
			if (i < 1) props.Rows.Add(new PropsAttributesRow());
			if (i < 2) parameters.Rows.Add(new PropsParametersRow());
			if (i < 3)
			{
				setting.rowNames.Add("P" + i);
				setting.Rows.Add(new PropsLevelSettingRow { _NUMOFRTPROPS = "n" + i, _TYPEOFRTPROPS = "t" + i, _PROPSBAGCAPACITY = "c" + i });
			}
			if (i < 4)
			{
				levels.rowNames.Add("L" + i);
				levels.Rows.Add(new SceneLevelParametersRow { _name = "level" + i, _waves = i, _timebetweenwaves = i + 0.5f, _scenes = "s" + i });
			}
			shields.rowNames.Add("S" + i);
			shields.Rows.Add(new ShieldParametersRow { _name = "shield" + i, _healthmax = i + 0.5f, _unlockprice = i });
			zombies.rowNames.Add("Z" + i);
			zombies.Rows.Add(new ZombieParametersRow { _name = "zombie" + i, _speed = i + 0.5f, _attack = i });
		}
		return tables;
	}

	// Enters a state holding the actions, as PlayMaker does.
	private static Fsm Enter(params FsmStateAction[] actions)
	{
		// A new Fsm per call keeps tests apart; its first SetState leaves PreviousActiveState
		// null.
		var fsm = new Fsm();
		fsm.SetState(new FsmState { Name = "Start", Actions = actions });
		return fsm;
	}

	[Fact]
	public void GetPropsAttributesCountSetsRowCount()
	{
		var action = new GetPropsAttributesCount { databaseObj = Database, rowCount = new FsmInt() };
		Enter(action);
		// The expected count is the row count given to that table in Tables, here 1.
		Assert.Equal(1, action.rowCount.Value);
	}

	[Fact]
	public void GetPropsParametersCountSetsRowCount()
	{
		var action = new GetPropsParametersCount { databaseObj = Database, rowCount = new FsmInt() };
		Enter(action);
		Assert.Equal(2, action.rowCount.Value);
	}

	[Fact]
	public void GetPropsLevelSettingCountSetsRowCount()
	{
		var action = new GetPropsLevelSettingCount { databaseObj = Database, rowCount = new FsmInt() };
		Enter(action);
		Assert.Equal(3, action.rowCount.Value);
	}

	[Fact]
	public void GetSceneLevelParametersCountSetsRowCount()
	{
		var action = new GetSceneLevelParametersCount { databaseObj = Database, rowCount = new FsmInt() };
		Enter(action);
		Assert.Equal(4, action.rowCount.Value);
	}

	[Fact]
	public void GetShieldParametersCountSetsRowCount()
	{
		var action = new GetShieldParametersCount { databaseObj = Database, rowCount = new FsmInt() };
		Enter(action);
		Assert.Equal(5, action.rowCount.Value);
	}

	[Fact]
	public void GetPropsLevelSettingDataByIndexReadsTheRow()
	{
		var action = new GetPropsLevelSettingDataByIndex { databaseObj = Database, rowIndex = new FsmInt { Value = 1 }, rowName = new FsmString(), _NUMOFRTPROPS = new FsmString(), _TYPEOFRTPROPS = new FsmString(), _PROPSBAGCAPACITY = new FsmString() };
		Enter(action);
		// Index 1 reads the second row, and the empty rowName is filled with that row's name, P1.
		Assert.Equal(new[] { "P1", "n1", "t1", "c1" }, new[] { action.rowName.Value, action._NUMOFRTPROPS.Value, action._TYPEOFRTPROPS.Value, action._PROPSBAGCAPACITY.Value });
	}

	[Fact]
	public void GetSceneLevelParametersDataByIndexReadsTheRow()
	{
		var action = new GetSceneLevelParametersDataByIndex { databaseObj = Database, rowIndex = new FsmInt { Value = 2 }, rowName = new FsmString(), _name = new FsmString(), _waves = new FsmInt(), _timebetweenwaves = new FsmFloat(), _scenes = new FsmString() };
		Enter(action);
		Assert.Equal(new[] { "L2", "level2", "s2" }, new[] { action.rowName.Value, action._name.Value, action._scenes.Value });
		Assert.Equal(2, action._waves.Value);
		// Row 2 was built with _timebetweenwaves of 2 + 0.5f.
		Assert.Equal(2.5f, action._timebetweenwaves.Value);
	}

	[Fact]
	public void GetShieldParametersDataByIDReadsTheNamedRow()
	{
		// S3 sits at index 3 of rowNames, so GetRow returns Rows[3].
		var action = new GetShieldParametersDataByID { databaseObj = Database, rowName = new FsmString { Value = "S3" }, _name = new FsmString(), _healthmax = new FsmFloat(), _unlockprice = new FsmInt() };
		Enter(action);
		Assert.Equal("shield3", action._name.Value);
		Assert.Equal(3.5f, action._healthmax.Value);
		Assert.Equal(3, action._unlockprice.Value);
	}

	[Fact]
	public void GetZombieParametersDataByIDReadsTheNamedRow()
	{
		var action = new GetZombieParametersDataByID { databaseObj = Database, rowName = new FsmString { Value = "Z4" }, _name = new FsmString(), _speed = new FsmFloat(), _attack = new FsmInt() };
		Enter(action);
		Assert.Equal("zombie4", action._name.Value);
		Assert.Equal(4.5f, action._speed.Value);
		Assert.Equal(4, action._attack.Value);
	}

	[Fact]
	public void GotoPreviousStateReturnsToTheStateItCameFrom()
	{
		// Enter with no actions leaves the machine in Start; entering Next then records Start as
		// the previous state for GotoPreviousState to return to.
		var fsm = Enter();
		fsm.SetState(new FsmState { Name = "Next", Actions = new FsmStateAction[] { new GotoPreviousState() } });
		Assert.Equal("Start", fsm.ActiveState.Name);
	}

	[Fact]
	public void IndexWrapsAroundTheTableBothWays()
	{
		var before = new GetPropsLevelSettingDataByIndex { databaseObj = Database, rowIndex = new FsmInt { Value = -1 }, rowName = new FsmString() };
		var after = new GetPropsLevelSettingDataByIndex { databaseObj = Database, rowIndex = new FsmInt { Value = 4 }, rowName = new FsmString() };
		// Neither action changes state, so SetState runs both, in order.
		Enter(before, after);
		// With 3 rows, -1 wraps to the last row, P2, and 4 wraps to 4 - 3 = 1, P1.
		Assert.Equal("P2", before.rowName.Value);
		Assert.Equal("P1", after.rowName.Value);
	}

	[Fact]
	public void RowNameAlreadySetIsKept()
	{
		var action = new GetSceneLevelParametersDataByIndex { databaseObj = Database, rowIndex = new FsmInt { Value = 0 }, rowName = new FsmString { Value = "Mine" }, _name = new FsmString() };
		Enter(action);
		// A non-empty rowName stays as given, while the row at index 0 is still read into _name.
		Assert.Equal("Mine", action.rowName.Value);
		Assert.Equal("level0", action._name.Value);
	}

	[Fact]
	public void DataByIDKeepsOutputsForAnEmptyNameAndDefaultsAnUnknownOne()
	{
		// An empty name leaves the outputs as they were; an unknown one gives a row of default values.
		var empty = new GetZombieParametersDataByID { databaseObj = Database, rowName = new FsmString(), _name = new FsmString { Value = "kept" }, _attack = new FsmInt { Value = 7 } };
		// The name none is not in rowNames, so IndexOf gives -1 and GetRow returns a new
		// ShieldParametersRow.
		var unknown = new GetShieldParametersDataByID { databaseObj = Database, rowName = new FsmString { Value = "none" }, _name = new FsmString { Value = "old" }, _unlockprice = new FsmInt { Value = 7 } };
		Enter(empty, unknown);
		Assert.Equal("kept", empty._name.Value);
		Assert.Equal(7, empty._attack.Value);
		// A new row's string fields are null and its ints are 0, so the old values are replaced by
		// these defaults.
		Assert.Null(unknown._name.Value);
		Assert.Equal(0, unknown._unlockprice.Value);
		Assert.True(empty.Finished && unknown.Finished);
	}

	[Fact]
	public void UnassignedFieldsSkipTheReadAndStillFinish()
	{
		// No rowCount is assigned, so there is nowhere to write the count.
		var noCount = new GetShieldParametersCount { databaseObj = Database };
		// No databaseObj is assigned, so no table can be found and _name keeps its value.
		var noDatabase = new GetSceneLevelParametersDataByIndex { rowIndex = new FsmInt(), _name = new FsmString { Value = "kept" } };
		Enter(noCount, noDatabase);
		Assert.Equal("kept", noDatabase._name.Value);
		Assert.True(noCount.Finished && noDatabase.Finished);
	}

	[Fact]
	public void GotoPreviousStateInTheFirstStateStaysAndFinishes()
	{
		var action = new GotoPreviousState();
		// In the first state PreviousActiveState is null; the machine stays in Start and the
		// action still finishes.
		var fsm = Enter(action);
		Assert.Equal("Start", fsm.ActiveState.Name);
		Assert.True(action.Finished);
	}
}
