/*
 * Builds one scene object holding six tables and points nine data actions at it through one shared
 * FsmGameObject. It runs them by entering a single state, so every output is filled by the time
 * SetState returns and can be printed straight after. The count actions give each table's row
 * count. The by-index actions read a row by its position, and the by-ID actions look a row up by
 * its rowNames entry. A second state then holds only GotoPreviousState, which brings the machine
 * back to the first state.
 */
using System;
using GoogleFu;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;

// Does PlayMaker's part: a scene object carrying the six GoogleFu tables, one state holding the nine
// data actions, then a second state that goes back to the first.
public static class Program
{
	public static void Main()
	{
		// All six tables sit on this one object, and GetComponent returns the first component of a
		// type, so each table type is added only once.
		var tables = new GameObject();
		var props = tables.AddComponent<PropsAttributes>();
		// PropsAttributes and PropsParameters rows carry no fields and no names, so these two and
		// three empty rows serve only to give counts of 2 and 3.
		props.Rows.Add(new PropsAttributesRow());
		props.Rows.Add(new PropsAttributesRow());
		var parameters = tables.AddComponent<PropsParameters>();
		parameters.Rows.Add(new PropsParametersRow());
		parameters.Rows.Add(new PropsParametersRow());
		parameters.Rows.Add(new PropsParametersRow());
		var setting = tables.AddComponent<PropsLevelSetting>();
		// Names must be added in the same order as the rows, because name i labels row i: LEVEL_1
		// is row 0 and LEVEL_2 is row 1.
		setting.rowNames.AddRange(new[] { "LEVEL_1", "LEVEL_2" });
		setting.Rows.Add(new PropsLevelSettingRow { _NUMOFRTPROPS = "2", _TYPEOFRTPROPS = "mine", _PROPSBAGCAPACITY = "4" });
		setting.Rows.Add(new PropsLevelSettingRow { _NUMOFRTPROPS = "3", _TYPEOFRTPROPS = "trap", _PROPSBAGCAPACITY = "6" });
		var levels = tables.AddComponent<SceneLevelParameters>();
		levels.rowNames.AddRange(new[] { "SCENE_1", "SCENE_2" });
		levels.Rows.Add(new SceneLevelParametersRow { _name = "Farm", _waves = 3, _unitsperwave = 5, _totalzombies = 15, _timebetweenwaves = 10f, _timebetweeneachzombie = 1.5f, _zombies = "walker", _playerspawnpoint = 1, _zombiesspawnpoints = "2,3", _reward = 100, _scenes = "farm" });
		levels.Rows.Add(new SceneLevelParametersRow { _name = "Town", _waves = 4, _unitsperwave = 6, _totalzombies = 24, _timebetweenwaves = 8f, _timebetweeneachzombie = 1f, _zombies = "walker,runner", _playerspawnpoint = 2, _zombiesspawnpoints = "1,4", _reward = 200, _scenes = "town" });
		var shields = tables.AddComponent<ShieldParameters>();
		// Lookups by ID match these upper-case names through rowNames.IndexOf, not the rows' _name
		// values, so "IRON" finds row 1 while "Iron" would find nothing.
		shields.rowNames.AddRange(new[] { "WOOD", "IRON" });
		shields.Rows.Add(new ShieldParametersRow { _name = "Wood", _healthmin = 50f, _healthmax = 150f, _levelsmax = 5, _unlocklevel = 1, _upgradecoin = 20, _unlockprice = 0 });
		shields.Rows.Add(new ShieldParametersRow { _name = "Iron", _healthmin = 120f, _healthmax = 400f, _levelsmax = 8, _unlocklevel = 4, _upgradecoin = 45, _unlockprice = 300 });
		var zombies = tables.AddComponent<ZombieParameters>();
		zombies.rowNames.AddRange(new[] { "WALKER", "RUNNER" });
		zombies.Rows.Add(new ZombieParametersRow { _name = "Walker", _speed = 1f, _attack = 5, _health = 100f, _chancetodrop = 10, _comment = "slow" });
		zombies.Rows.Add(new ZombieParametersRow { _name = "Runner", _speed = 2.5f, _attack = 8, _health = 60f, _chancetodrop = 20, _comment = "fast" });

		// One FsmGameObject is handed to all nine actions, so each finds its table on the same
		// scene object.
		var database = new FsmGameObject { Value = tables };
		var propsCount = new GetPropsAttributesCount { databaseObj = database, rowCount = new FsmInt() };
		var parametersCount = new GetPropsParametersCount { databaseObj = database, rowCount = new FsmInt() };
		var settingCount = new GetPropsLevelSettingCount { databaseObj = database, rowCount = new FsmInt() };
		var levelsCount = new GetSceneLevelParametersCount { databaseObj = database, rowCount = new FsmInt() };
		var shieldsCount = new GetShieldParametersCount { databaseObj = database, rowCount = new FsmInt() };
		// Index 2 lies past the end of two rows and wraps to row 0.
		var settingRow = new GetPropsLevelSettingDataByIndex { databaseObj = database, rowIndex = new FsmInt { Value = 2 }, rowName = new FsmString(), _NUMOFRTPROPS = new FsmString(), _TYPEOFRTPROPS = new FsmString(), _PROPSBAGCAPACITY = new FsmString() };
		// Index 1 is the second row, SCENE_2 "Town"; only the outputs printed below are assigned,
		// and the rest stay null.
		var levelRow = new GetSceneLevelParametersDataByIndex { databaseObj = database, rowIndex = new FsmInt { Value = 1 }, rowName = new FsmString(), _name = new FsmString(), _waves = new FsmInt(), _totalzombies = new FsmInt(), _timebetweenwaves = new FsmFloat(), _zombies = new FsmString(), _reward = new FsmInt() };
		// The empty FsmString outputs start as string.Empty and are overwritten with the row's
		// values, here Iron, 400 and 300.
		var shieldRow = new GetShieldParametersDataByID { databaseObj = database, rowName = new FsmString { Value = "IRON" }, _name = new FsmString(), _healthmax = new FsmFloat(), _unlockprice = new FsmInt() };
		// RUNNER is found at index 1 of rowNames, giving Runner, speed 2.5, attack 8 and the
		// comment fast.
		var zombieRow = new GetZombieParametersDataByID { databaseObj = database, rowName = new FsmString { Value = "RUNNER" }, _name = new FsmString(), _speed = new FsmFloat(), _attack = new FsmInt(), _comment = new FsmString() };

		var fsm = new Fsm();
		// SetState runs these in array order and stops early only if one of them moves the machine
		// to another state.
		var readTables = new FsmState { Name = "Read Tables", Actions = new FsmStateAction[] { propsCount, parametersCount, settingCount, levelsCount, shieldsCount, settingRow, levelRow, shieldRow, zombieRow } };
		fsm.SetState(readTables);
		// The five counted tables print 2, 3, 2, 2 and 2 rows; ZombieParameters has no count
		// action here.
		Console.WriteLine("PropsAttributes rows: " + propsCount.rowCount.Value);
		Console.WriteLine("PropsParameters rows: " + parametersCount.rowCount.Value);
		Console.WriteLine("PropsLevelSetting rows: " + settingCount.rowCount.Value);
		Console.WriteLine("SceneLevelParameters rows: " + levelsCount.rowCount.Value);
		Console.WriteLine("ShieldParameters rows: " + shieldsCount.rowCount.Value);
		// Prints LEVEL_1 2 mine 4; rowName came in empty, so it was given the name of the row
		// read.
		Console.WriteLine("PropsLevelSetting index 2: " + settingRow.rowName.Value + " " + settingRow._NUMOFRTPROPS.Value + " " + settingRow._TYPEOFRTPROPS.Value + " " + settingRow._PROPSBAGCAPACITY.Value);
		// Prints SCENE_2 Town waves 4 zombies 24 every 8s walker,runner reward 200.
		Console.WriteLine("SceneLevelParameters index 1: " + levelRow.rowName.Value + " " + levelRow._name.Value + " waves " + levelRow._waves.Value + " zombies " + levelRow._totalzombies.Value + " every " + levelRow._timebetweenwaves.Value + "s " + levelRow._zombies.Value + " reward " + levelRow._reward.Value);
		Console.WriteLine("ShieldParameters IRON: " + shieldRow._name.Value + " health " + shieldRow._healthmax.Value + " price " + shieldRow._unlockprice.Value);
		Console.WriteLine("ZombieParameters RUNNER: " + zombieRow._name.Value + " speed " + zombieRow._speed.Value + " attack " + zombieRow._attack.Value + " " + zombieRow._comment.Value);

		// SetState first records Read Tables as PreviousActiveState and then runs
		// GotoPreviousState, which returns the machine to that recorded state.
		fsm.SetState(new FsmState { Name = "Go Back", Actions = new FsmStateAction[] { new GotoPreviousState() } });
		// Prints Read Tables, the state the machine went back to.
		Console.WriteLine("Active state: " + fsm.ActiveState.Name);
	}
}
