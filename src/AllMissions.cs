/*
 * Builds a fixed table of forty missions, each with three tasks tied to achievements, and tracks
 * which mission the player is on. Awake fills the table once per process, guarded by the static
 * wasLoaded flag. It then reads the last rewarded index from PlayerPrefs and selects the mission
 * after it. LoadNextMission advances and saves that index, and SetCurrentMission turns it into
 * currentMission and NoMoreMissions. The menu scripts read currentMission, NoMoreMissions and
 * Static.lastRewardedMission, and SingleMission.GetRewarded drives each advance through Static.
 */
using UnityEngine;

/// <summary>
/// The saved progress is only an index into this table, so reordering or inserting entries changes
/// which mission an existing save resumes on. Keep the entries in place and append new ones, and
/// grow the array size to match.
/// </summary>
public class AllMissions : MonoBehaviour {
		//Save references to single missions and campaigns
		private static SingleMission[] allMissions = new SingleMission[40];

		/// <summary>
		/// Static, so only the first AllMissions to wake builds the table. Nothing here resets it,
		/// so any later instance, for example one created by reloading the scene, skips the whole
		/// of Awake and keeps the table, Static and index from the first one.
		/// </summary>
		public static bool wasLoaded = false;
		/// <summary>
		/// Static, so any script can reach the active mission without a reference. It is set in
		/// Awake and replaced on every SetCurrentMission call.
		/// </summary>
		public static SingleMission currentMission {get; set;}
		/// <summary>
		/// Index of the last mission whose reward was claimed, or -1 when none has been.
		/// SetCurrentMission picks the entry after it, capped at the last entry. It is an instance
		/// property, so other scripts read it through Static, and ShowMission shows it plus one as
		/// the level number.
		/// </summary>
		public int lastRewardedMission{get; set;}
		/// <summary>
		/// Becomes true once lastRewardedMission is 39 or more, meaning the final entry has already
		/// been rewarded. ShowMission then shows its no-more-missions panel instead of the reward
		/// button.
		/// </summary>
		public static bool NoMoreMissions{get; set;}
		/// <summary>
		/// Stands in for a singleton accessor. It is assigned only on the first Awake, so later
		/// instances never replace it, and SingleMission.GetRewarded calls LoadNextMission on
		/// whatever it holds.
		/// </summary>
		public static AllMissions Static;

	 	/// <summary>
	 	/// Awake runs before Start on objects in the loaded scene. So the table and currentMission
	 	/// exist by the time ShowMission.Start calls Refresh and reads them.
	 	/// </summary>
	 	void Awake () {
			//writing this, because i don't want to use singleton
			if(!wasLoaded){
				// Assigned before the table is built, so Static is usable even though the rest of
				// this block still has to finish.
				Static = this;

				// Each entry below passes three task objects to SingleMission in display order.
				// Every task wraps an achievement looked up by id in AchievementManager, and some
				// also take a MissionActionType that chooses which action they count.
				// SingleRunAchievement<T> gets a task type as its type argument and, for some
				// entries, the same MissionActionType as the plain task. The second number given
				// to ScoreXPoints and ScoreXPointsWithoutCoins is passed through unchanged.
				Debug.Log("Jestem w konstuktorze wszystkich misji!");

				//Building all achievements
				//1	
				allMissions[0] = new SingleMission(
					new CollectXCoins(AchievementManager.GetAchievement("collect_20_coins")), 
					new JumpXTimes(AchievementManager.GetAchievement("jump_15_times")), 
					new ScoreXPoints(AchievementManager.GetAchievement("score_300_points"),4000));
				//2
				allMissions[1] = new SingleMission(
					new CollectXCoins(AchievementManager.GetAchievement("collect_50_coins")), 
					new PickUpXPowerUps(AchievementManager.GetAchievement("pick_up_2_powers_up")), 
					new ScoreXPoints(AchievementManager.GetAchievement("score_500_points"),8000));
				//3
				allMissions[2] = new SingleMission(
					new PickUpXOfSomething(AchievementManager.GetAchievement("pick_up_magnet"), MissionActionType.MAGNET_COLLECTED),
					new UseSomethingXTimes(AchievementManager.GetAchievement("use_headstart"),MissionActionType.HEAD_START_USED), 
					new ScoreXPoints(AchievementManager.GetAchievement("score_1000_points"),20000));
				//4
				allMissions[3] = new SingleMission(
					new UseSomethingXTimes(AchievementManager.GetAchievement("use_multiplier"), MissionActionType.MULTIPLIER_USED), 
					new RollDownXTimes(AchievementManager.GetAchievement("roll_down_20_times")), 
					new CollectXCoins(AchievementManager.GetAchievement("collect_75_coins")));
				//5 
				allMissions[4] = new SingleMission( 
					new UnlockXNewCharacters(AchievementManager.GetAchievement("unlock_new_character")), 
					new BuyXItems(AchievementManager.GetAchievement("buy_sth_in_store")),
					new ScoreXPoints(AchievementManager.GetAchievement("score_2000_points"),40000));
				//6
				allMissions[5] = new SingleMission(
					new CompleteXDailyChallenges(AchievementManager.GetAchievement("complete_daily_challenge")),
					new CollectXCoins(AchievementManager.GetAchievement("collect_100_coins")),
					new GetCaughtXTimes(AchievementManager.GetAchievement("get_caught")));
				//7
				allMissions[6] = new SingleMission(
					new UnlockXNewCharacters(AchievementManager.GetAchievement("unlock_3_new_characters")),
					new JumpXTimes(AchievementManager.GetAchievement("jump_50_times")),
					new ThrowXShurrikens(AchievementManager.GetAchievement("throw_50_shurrikens")));
				//8
				allMissions[7] = new SingleMission(
					new RollDownXTimes(AchievementManager.GetAchievement("roll_down_50_times")),
					new ThrowXShurrikens(AchievementManager.GetAchievement("throw_100_shurrikens")), 
					new ScoreXPoints(AchievementManager.GetAchievement("score_3000_points"),100000));
				//9
				allMissions[8] = new SingleMission(
					new PickUpXPowerUps(AchievementManager.GetAchievement("pick_up_10_power_ups")), 
					new ScoreXPointsWithoutCoins(AchievementManager.GetAchievement("score_1000_with_no_coin"), 4000), 
					new CompleteXDailyChallenges(AchievementManager.GetAchievement("complete_2_daily_challenges")));
				//10
				allMissions[9] = new SingleMission(
					new PickUpXOfSomething(AchievementManager.GetAchievement("pick_up_5_batteries"), MissionActionType.BATTERY_COLLECTED),
					new PickUpXOfSomething(AchievementManager.GetAchievement("pick_up_5_arrows"), MissionActionType.ARROW_COLLECTED),
					new DestroyXObstacles(AchievementManager.GetAchievement("destroy_10_obstacles")));
				//11
				allMissions[10] = new SingleMission(
					new ScoreXPoints(AchievementManager.GetAchievement("score_4000_points"), 200000),
					new CollectXCoins(AchievementManager.GetAchievement("collect_150_coins")),
					new PickUpXOfSomething(AchievementManager.GetAchievement("pick_up_5_magnets"), MissionActionType.MAGNET_COLLECTED));
				//12
				allMissions[11] = new SingleMission(
					new CompleteXDailyChallenges(AchievementManager.GetAchievement("complete_3_daily_challenges")), 
					new PickUpXPowerUps(AchievementManager.GetAchievement("pick_up_30_power_ups")), 
					new ScoreXPoints(AchievementManager.GetAchievement("score_5000_points"), 320000));
				//13
				allMissions[12] = new SingleMission(
					new UseSomethingXTimes(AchievementManager.GetAchievement("use_3_headstarts"), MissionActionType.HEAD_START_USED), 
					new UseSomethingXTimes(AchievementManager.GetAchievement("use_3_multipliers"),MissionActionType.MULTIPLIER_USED), 
					new UnlockXNewCharacters(AchievementManager.GetAchievement("unlock_5_new_characters")));
				//14
				allMissions[13] = new SingleMission(
					new CollectXCoins(AchievementManager.GetAchievement("collect_200_coins")), 
					new ScoreXPointsWithoutCoins(AchievementManager.GetAchievement("score_2000_with_no_coin"),8000), 
					new PickUpXOfSomething(AchievementManager.GetAchievement("pick_up_5_lightings"), MissionActionType.LIGHTING_COLLECTED));
				//15
				allMissions[14] = new SingleMission(
					new PickUpXOfSomething(AchievementManager.GetAchievement("pick_up_10_arrows"), MissionActionType.ARROW_COLLECTED), 
					new UseSomethingXTimes(AchievementManager.GetAchievement("use_5_headstarts"),MissionActionType.HEAD_START_USED), 
					new ScoreXPoints(AchievementManager.GetAchievement("score_7500_points"),600000));
				//16
				allMissions[15] = new SingleMission(
					new SingleRunAchievement<CollectXCoins>(AchievementManager.GetAchievement("collect_50_coins_in_one_run")), 
					new DestroySomethingXTimes(AchievementManager.GetAchievement("destroy_15_barrels"),MissionActionType.BARREL_DESTROYED), 
					new SingleRunAchievement<JumpXTimes>(AchievementManager.GetAchievement("jump_200_times_in_one_run")));
				//17
				allMissions[16] = new SingleMission(
					new SingleRunAchievement<PickUpXOfSomething>(AchievementManager.GetAchievement("collect_3_batteries_in_one_run"), MissionActionType.BATTERY_COLLECTED), 
					new ScoreXPoints(AchievementManager.GetAchievement("score_8500_points"), 800000), 
					new SingleRunAchievement<RollDownXTimes>(AchievementManager.GetAchievement("roll_50_times_in_one_run")));
				//18
				allMissions[17] = new SingleMission(
					new SingleRunAchievement<ThrowXShurrikens>(AchievementManager.GetAchievement("throw_50_shurrikens_in_one_run")), 
					new SingleRunAchievement<PickUpXOfSomething>(AchievementManager.GetAchievement("collect_3_magnets_in_one_run"), MissionActionType.MAGNET_COLLECTED), 
					new ScoreXPointsWithoutCoins(AchievementManager.GetAchievement("score_4000_points_with_no_coins"), 20000)); 
				//19
				allMissions[18] = new SingleMission(
					new CompleteXDailyChallenges(AchievementManager.GetAchievement("complete_5_daily_challenges")), 
					new BuyXOfSomething(AchievementManager.GetAchievement("buy_1_magnet"), MissionActionType.MAGNET_BOUGHT), 
					new UnlockXNewCharacters(AchievementManager.GetAchievement("unlock_new_character_1")));
				//20
				allMissions[19] = new SingleMission(
					new ScoreXPoints(AchievementManager.GetAchievement("score_10000_points"), 1000000), 
					new SingleRunAchievement<CollectXCoins>(AchievementManager.GetAchievement("collect_100_coins_in_one_run")), 
					new PickUpXOfSomething(AchievementManager.GetAchievement("pick_up_5_multipliers"), MissionActionType.MULTIPLIER_COLLECTED));
				//21
				allMissions[20] = new SingleMission(
					new ScoreXPointsWithoutCoins(AchievementManager.GetAchievement("score_6000_points_with_no_coins"), 40000), 
					new SingleRunAchievement<CollectXCoins>(AchievementManager.GetAchievement("collect_200_coins_in_one_run")), 
					new PickUpXOfSomething(AchievementManager.GetAchievement("pick_up_3_donuts"), MissionActionType.DONUT_COLLECTED));
				//22
				allMissions[21] = new SingleMission(
				new PickUpXOfSomething(AchievementManager.GetAchievement("pick_up_3_shakes"),MissionActionType.COFFEE_COLLECTED), 
				new SingleRunAchievement<FlyXTimes>(AchievementManager.GetAchievement("fly_5_times_in_one_run")), 
				new ScoreXPoints(AchievementManager.GetAchievement("score_12500_points"),1200000));
				//23
				allMissions[22] = new SingleMission(
					new BuyXItems(AchievementManager.GetAchievement("buy_3_new_items")), 
					new BuyXOfSomething(AchievementManager.GetAchievement("buy_flying_shoes"), MissionActionType.JUMPING_SHOES_BOUGHT), 
					new CollectXCoins(AchievementManager.GetAchievement("collect_300_coins")));
				//24
				allMissions[23] = new SingleMission(
					new ScoreXPoints(AchievementManager.GetAchievement("score_15000_points"), 1400000), 
					new UnlockXNewCharacters(AchievementManager.GetAchievement("unlock_new_character_2")),
					new PickUpXOfSomething(AchievementManager.GetAchievement("pick_up_ten_batteries"), MissionActionType.BATTERY_COLLECTED));
				//25
				allMissions[24] = new SingleMission(
					new CompleteXDailyChallenges(AchievementManager.GetAchievement("complete_4_daily_challenges")), 
					new SingleRunAchievement<PickUpXOfSomething>(AchievementManager.GetAchievement("collect_3_ribs_in_one_run"), MissionActionType.RIB_COLLECTED), 
					new ScoreXPointsWithoutCoins(AchievementManager.GetAchievement("score_5000_points_with_no_coins"), 100000));
				//26
				allMissions[25] = new SingleMission(
					new SingleRunAchievement<PickUpXOfSomething>(AchievementManager.GetAchievement("pick_up_3_donuts_in_one_run"), MissionActionType.DONUT_COLLECTED), 
					new SingleRunAchievement<CollectXCoins>(AchievementManager.GetAchievement("collect_150_coins_in_one_run")), 
					new ScoreXPoints(AchievementManager.GetAchievement("score_17500_points"), 1600000));
				//27
				allMissions[26] = new SingleMission(
				 new CollectXCoins(AchievementManager.GetAchievement("collect_400_coins")), 
					new SingleRunAchievement<RollDownXTimes>(AchievementManager.GetAchievement("roll_100_times_in_one_run")), 
					new DestroySomethingXTimes(AchievementManager.GetAchievement("destroy_15_pots"), MissionActionType.POT_DESTROYED));
				//28
				allMissions[27] = new SingleMission(
					new SingleRunAchievement<CollectXCoins>(AchievementManager.GetAchievement("collect_200_coins_in_one_run_1")),
					new SingleRunAchievement<ThrowXShurrikens>(AchievementManager.GetAchievement("throw_150_shurrikens_in_one_run")), 
					new ScoreXPointsWithoutCoins(AchievementManager.GetAchievement("score_6500_points_with_no_coins"), 200000));
				//29
				allMissions[28] = new SingleMission(
					new PickUpXOfSomething(AchievementManager.GetAchievement("pick_up_1_burger"), MissionActionType.BURGER_COLLECTED), 
					new SingleRunAchievement<FlyXTimes>(AchievementManager.GetAchievement("fly_10_times_in_one_run")), 
					new ScoreXPoints(AchievementManager.GetAchievement("score_18500_points"), 1800000));
				//30
				allMissions[29] = new SingleMission(
					new PickUpXOfSomething(AchievementManager.GetAchievement("pick_up_1_huge_swig"), MissionActionType.HUGE_SWIG_COLLECTED), 
					new FlyXTimes(AchievementManager.GetAchievement("fly_20_times")), 
					new CollectXCoins(AchievementManager.GetAchievement("collect_500_coins")));
				//31 
				allMissions[30] = new SingleMission(
					new SingleRunAchievement<PickUpXPowerUps>(AchievementManager.GetAchievement("pick_up_5_power_ups_in_one_run")), 
					new BuyXOfSomething(AchievementManager.GetAchievement("buy_1_multiplier"), MissionActionType.MULTIPLIER_BOUGHT), 
					new SingleRunAchievement<CollectXCoins>(AchievementManager.GetAchievement("collect_250_coins_in_one_run")));
				//32
				allMissions[31] = new SingleMission(
					new SingleRunAchievement<DestroyXObstacles>(AchievementManager.GetAchievement("destroy_100_obstacles_in_one_run")), 
					new ScoreXPoints(AchievementManager.GetAchievement("score_20000_points"), 2000000), 
					new PickUpXOfSomething(AchievementManager.GetAchievement("pick_up_3_burgers"), MissionActionType.BURGER_COLLECTED));
				//33
				allMissions[32] = new SingleMission(
					new PickUpXOfSomething(AchievementManager.GetAchievement("pick_up_3_coffees"), MissionActionType.COFFEE_COLLECTED), 
					new PickUpXOfSomething(AchievementManager.GetAchievement("pick_up_3_huge_swigs"), MissionActionType.HUGE_SWIG_COLLECTED), 
					new PickUpXOfSomething(AchievementManager.GetAchievement("pick_up_5_donuts"), MissionActionType.DONUT_COLLECTED));
				//34
				allMissions[33] = new SingleMission(
					new SingleRunAchievement<CollectXCoins>(AchievementManager.GetAchievement("collect_300_coins_in_one_run")), 
					new GetCaughtXTimes(AchievementManager.GetAchievement("get_caught_5_times")), 
					new ScoreXPointsWithoutCoins(AchievementManager.GetAchievement("score_7500_with_no_coins"), 320000));
				//35
				allMissions[34] = new SingleMission(
					new CollectXCoins(AchievementManager.GetAchievement("collect_600_coins")), 
					new JumpXTimes(AchievementManager.GetAchievement("jump_150_times")), 
					new BuyXItems(AchievementManager.GetAchievement("buy_5_new_items")));
				//36
				allMissions[35] = new SingleMission(
					new KillXBosses(AchievementManager.GetAchievement("kill_1_boss")), 
					new ScoreXPoints(AchievementManager.GetAchievement("score_2500000_points"), 2500000), 
					new FlyXTimes(AchievementManager.GetAchievement("fly_30_times")));
				//37
				allMissions[36] = new SingleMission(
					new StumbleXTimes(AchievementManager.GetAchievement("stumble_20_times")),
					new DestroySomethingXTimes(AchievementManager.GetAchievement("destroy_50_barrels"), MissionActionType.BARREL_DESTROYED),
					new RollDownXTimes(AchievementManager.GetAchievement("roll_down_200_times")));
				//38
				allMissions[37] = new SingleMission(
					new CollectXCoins(AchievementManager.GetAchievement("collect_1000_coins")), 
					new KillXBosses(AchievementManager.GetAchievement("kill_3_bosses")), 
					new SingleRunAchievement<CollectXCoins>(AchievementManager.GetAchievement("collect_750_coins_in_one_run")));
				//39
				allMissions[38] = new SingleMission(
					new SingleRunAchievement<StumbleXTimes>(AchievementManager.GetAchievement("stumble_50_times_in_one_run")),
					new JumpXTimes(AchievementManager.GetAchievement("jump_300_times")), 
					new BuyXItems(AchievementManager.GetAchievement("buy_10_new_items")));
				//40
				allMissions[39] = new SingleMission(
					new SingleRunAchievement<KillXBosses>(AchievementManager.GetAchievement("kill_5_bosses_in_one_run")), 
					new ScoreXPointsWithoutCoins(AchievementManager.GetAchievement("score_600000_points_no_coins"), 600000), 
					new StumbleXTimes(AchievementManager.GetAchievement("stumble_200_times")));
						// This default is overwritten by SetCurrentMission two lines down; it only
						// matters if that call is removed.
						currentMission = allMissions[0];

						// -1 is the fallback when the key has never been saved. It means no
						// mission has been rewarded yet, and SetCurrentMission maps it to index 0,
						// the first entry.
						lastRewardedMission = PlayerPrefs.GetInt("Last Rewarded Mission", -1);
						// Must run after the saved index is read, since it derives the current
						// mission and NoMoreMissions from lastRewardedMission.
						SetCurrentMission();

				// Set only after the table and current mission are ready. If anything above
				// throws, the flag stays false and the next AllMissions to wake runs the build
				// again.
				wasLoaded= true;
			}
		}
		/// <summary>
		/// Called by SingleMission.GetRewarded when the player claims a finished mission. It
		/// advances by exactly one and saves before choosing the new mission, so a restart resumes
		/// on the following mission.
		/// </summary>
		public void LoadNextMission(){
			// The pre-increment makes the new value the one stored and saved; for example, -1
			// becomes 0 and 0 is written. There is no upper bound here, so a call at 39 saves 40,
			// and SetCurrentMission still keeps the last entry current.
			PlayerPrefs.SetInt("Last Rewarded Mission", ++lastRewardedMission);
			SetCurrentMission();
		}

		/// <summary>
		/// Maps lastRewardedMission to currentMission with a clamp at the end of the 40-entry
		/// table. For example, -1 gives index 0, 5 gives index 6, and 38 gives index 39 with
		/// NoMoreMissions false. Any value of 39 or more gives index 39 with NoMoreMissions true.
		/// </summary>
		public void SetCurrentMission(){

		Debug.Log("MISYJNE BLEDY" + lastRewardedMission);
			// Below Length - 1 (39) a next entry still exists, so lastRewardedMission + 1 stays in
			// range. A saved value below -1 would make that index negative and throw.
			if(lastRewardedMission < allMissions.Length - 1){
				currentMission = allMissions[lastRewardedMission + 1];
				// Cleared on this branch so the static flag always matches the index just chosen,
				// rather than keeping a value from an earlier call.
				NoMoreMissions = false;
			}
			else{
				// Past the end, the last entry stays current so that screens reading
				// currentMission still have a mission to show. NoMoreMissions tells them it has
				// already been rewarded.
				currentMission = allMissions[allMissions.Length - 1];
				NoMoreMissions = true;
			}
		}


}
