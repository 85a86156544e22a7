/*
 * Checks the weapon view models and game sounds by comparing timed traces of printed lines with
 * expected sequences. StartWith begins a map1 round with a chosen gun, hides the Gangster so its
 * noise stays out, waits 1.1 s and drops the start's output. Timeline sends one message, then
 * reads the printed lines frame by frame, tagging each played clip or animation state with its
 * time. Plays reduces a "[sound]" or "[anim]" line to its last word, which is the clip or state
 * name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GunTests
{
	/// <summary>A round with the given gun drawn and no enemy to make noise.</summary>
	private static void StartWith(int gun)
	{
		Run.Start("map1", ydcount: 2, gun: gun);
		Host.Find("Gangster").SetActive(false);
		Host.Wait(1.1f);
		// The result is dropped so that the round start's sounds and animations stay out of later
		// checks.
		Run.Printed();
	}

	/// <summary>The sounds and animations that follow a message, each with its time in seconds.</summary>
	private static string Timeline(string name, string method, float seconds)
	{
		List<string> events = new List<string>();
		Host.Send(name, method);
		// Times count frames at 30 a second, formatted to one decimal. The lines read after the
		// 15th wait are tagged @0.5, and a 2.5 s window reads 76 times.
		for (int frame = 0; frame <= seconds * 30f; frame++)
		{
			events.AddRange(GunTests.Plays(Run.Printed()).Select(play => play + "@" + (frame / 30.0).ToString("0.0")));
			Host.Wait(Host.Step);
		}
		return string.Join(" ", events);
	}

	/// <summary>The clips and animation states played, without the index of a clip from an array.</summary>
	private static IEnumerable<string> Plays(string printed)
	{
		// The regex strips a trailing array index, so "[sound] footStepClips[2]" gives
		// footStepClips and "[anim] v_bomb throw" gives throw.
		return printed.Split('\n').Where(l => l.StartsWith("[sound] ") || l.StartsWith("[anim] ")).Select(l => Regex.Replace(l.Split(' ').Last(), "\\[[0-9]\\]$", string.Empty));
	}

	[Fact]
	public void TheViewModelAnimatesAndLetsTheGunFireOnceNothingPlays()
	{
		Run.Start("map1");
		GamePlayR.arm.bShoot = false;
		Assert.Equal(0.22f, GameR.weaponManager.GetCurSelectWeapon().shootingInterval, 4);
		Host.Wait(0.9f);
		Assert.False(GamePlayR.arm.bShoot);
		Host.Wait(0.2f);
		Assert.True(GamePlayR.arm.bShoot);
		Run.Printed();
		// Two shootFast in a row print one "shootfast" line in lower case, while two shoot1 print
		// two lines.
		foreach (string method in new[] { "shootFast", "shootFast", "shoot1", "shoot1", "idle" })
		{
			Host.Send("v_trg42", method);
		}
		Assert.Equal("[anim] v_trg42 shootfast,[anim] v_trg42 shoot1,[anim] v_trg42 shoot1,[anim] v_trg42 idle", string.Join(",", Run.Printed().Split('\n').Where(l => l.StartsWith("[anim]"))));
		Host.Send("v_trg42", "shootFast");
		Host.Wait(3f);
		// Three seconds later shootfast still counts as playing. The Animation stub gives that
		// only for a looping state or one whose clip outlasts the wait.
		Assert.True(Host.Find("v_trg42").GetComponent<Animation>().IsPlaying("shootfast"));
	}

	[Theory]
	[InlineData(0, 0.067f)]
	[InlineData(1, 0.66f)]
	[InlineData(2, 0.11f)]
	public void TheShootingIntervalFollowsTheViewModelsName(int gun, float interval)
	{
		// Gun 0 (the view model v_m249 in the sound-off check) fires every 0.067 s, gun 1
		// (v_spas12ex2_2) every 0.66 s and gun 2 every 0.11 s.
		Run.Start("map1", ydcount: 2, gun: gun);
		Assert.Equal(interval, GameR.weaponManager.GetCurSelectWeapon().shootingInterval, 4);
	}

	[Theory]
	[InlineData(1, "v_spas12ex2_2", "reload", "reload@0.0 clipin@0.1 clipin@0.6 boltpull@1.5")]
	[InlineData(8, "v_bomb", "shoot1", "pullpin@0.0 throw@0.6 deploy@1.1")]
	[InlineData(7, "v_trg42", "reload", "reload@0.0")]
	public void AnimationChainsRunOnTime(int gun, string name, string method, string expected)
	{
		GunTests.StartWith(gun);
		// Firing is blocked first, so the check after the chain shows that the chain's end allowed
		// it again.
		GamePlayR.arm.bShoot = false;
		Assert.Equal(expected, GunTests.Timeline(name, method, 2.5f));
		Assert.True(GamePlayR.arm.bShoot);
	}

	[Theory]
	[InlineData(0, "ClipSound", "clipout@0.0 clipin@1.0 clipin2@2.2 clipin3@3.7")]
	[InlineData(3, "ClipSound", "clipout@0.0 clipin@0.8 clipin2@2.3")]
	[InlineData(2, "ClipSound", "clipout@0.0 clipin@1.5")]
	[InlineData(1, "ShootSound", "Shoot@0.0 boltpull@0.5")]
	[InlineData(7, "ShootSound", "Shoot@0.0 boltpull@0.6")]
	[InlineData(7, "ClipSound", "clipout@0.0 clipin@1.4 boltpull@2.2")]
	[InlineData(0, "BoltpullSound", "boltpull@0.0")]
	public void GunSoundChainsRunOnTime(int gun, string method, string expected)
	{
		GunTests.StartWith(gun);
		// A 4 s window covers the longest chain, gun 0's clipin3 at 3.7 s. The message goes to the
		// view model named in gameRes.weapons.
		Assert.Equal(expected, GunTests.Timeline(GamePlayR.gameRes.weapons[gun].name, method, 4f));
	}

	[Fact]
	public void SoundOffStopsAChainAndSilencesTheGameSounds()
	{
		GunTests.StartWith(0);
		Host.Send("v_m249", "ClipSound");
		Host.Wait(0.5f);
		GameR.bSound = false;
		Host.Send("Games", "ButtonClick");
		// Blood 10 lies in the heartbeat range, so no heart_beatSound shows the switch silences
		// that as well. Gun 0's clipin, due at 1.0 s, never plays.
		PlayerRManager.player.blood = 10f;
		Host.Wait(4f);
		Assert.Equal(new[] { "clipout" }, GunTests.Plays(Run.Printed()));
	}

	[Fact]
	public void GameSoundsShareTheirSourcesAndGuardedOnesWaitForThem()
	{
		GunTests.StartWith(0);
		foreach (string method in new[] { "ButtonClick", "DryFire", "PlayRicochet", "PlayHit", "PlayHit", "PlayWarning", "PlayGDie", "PlayGDie", "PlayZExplosion", "PlayGo", "PlayWin" })
		{
			Host.Send("Games", method);
		}
		Host.Wait(0.6f);
		foreach (string method in new[] { "DryFire", "PlayGo", "PlayContinue", "PlayWarning" })
		{
			Host.Send("Games", method);
		}
		Host.Wait(0.6f);
		Host.Send("Games", "PlayRicochet");
		// In the first burst only button, hit, die, zExplosion and win play; the repeated PlayHit
		// and PlayGDie, and the DryFire, PlayRicochet, PlayWarning and PlayGo calls, print
		// nothing. After 0.6 s, DryFire, PlayGo and PlayContinue (cBtn) play and PlayWarning still
		// does not. PlayRicochet plays after a further 0.6 s.
		Assert.Equal("button hit die zExplosion win dryFire go cBtn ricochets", string.Join(" ", GunTests.Plays(Run.Printed())));
	}

	[Fact]
	public void FootstepsStepThroughTheFourClipsAndBack()
	{
		GunTests.StartWith(0);
		Host.Send("Games", "footStep");
		for (int i = 0; i < 7; i++)
		{
			Host.Send("Games", "footStep");
			Host.Wait(0.6f);
		}
		// Eight footStep messages give seven lines, the first two arriving with no wait between
		// them. Substring(8) drops the "[sound] " prefix.
		Assert.Equal(new[] { "footStepClips[0]", "footStepClips[1]", "footStepClips[2]", "footStepClips[3]", "footStepClips[2]", "footStepClips[1]", "footStepClips[0]" }, Run.Printed().Split('\n').Where(l => l.StartsWith("[sound]")).Select(l => l.Substring(8)));
	}

	[Theory]
	[InlineData(50f, true)]
	[InlineData(0f, true)]
	[InlineData(51f, false)]
	[InlineData(-1f, false)]
	public void TheHeartbeatRepeatsWhileBloodIsFromZeroToFifty(float blood, bool beats)
	{
		GunTests.StartWith(0);
		PlayerRManager.player.blood = blood;
		Host.Wait(1.2f);
		// Both ends, 0 and 50, give three beat lines in 1.2 s, and 51 and -1 give none.
		Assert.Equal(beats ? 3 : 0, Run.Count(Run.Printed(), "[sound] heart_beatSound"));
	}
}
