/*
 * Tests the soldier's hand IK, the marine spawner, the boat and shark patrols, sniper death
 * reporting, two simple movers and the touch-control reader. Each test adds components to
 * GameObjects in a loaded scene, runs frames with Host.Frame and checks transforms, animator IK
 * values, timers and counters. Point builds waypoint transforms on the y = 0 plane for the patrol
 * tests. The nested Spawner receives the sniper's death messages.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The movers and characters of 002_GoogleMobileAds.
/// </summary>
public class CharacterTests
{
	[Fact]
	public void LookSetsTheRightHandIKToRightObj()
	{
		Scene.Load("1");
		new GameObject("Player");
		Transform hand = new GameObject("rightObj").transform;
		hand.position = new Vector3(1, 2, 3);
		GameObject soldier = new GameObject("soldier");
		Animator animator = soldier.AddComponent<Animator>();
		soldier.AddComponent<look>().rightObj = hand;
		Host.Frame();
		// After one frame the right-hand IK goal sits at rightObj's position, with position and
		// rotation weights of 1.
		Assert.Equal(hand.position, animator.GetIKPosition(AvatarIKGoal.RightHand));
		Assert.Equal(1, animator.GetIKPositionWeight(AvatarIKGoal.RightHand));
		Assert.Equal(1, animator.GetIKRotationWeight(AvatarIKGoal.RightHand));
	}

	[Fact]
	public void SpawnCreatesAMarineAtItsPosition()
	{
		Scene.Load("1");
		Transform spawner = new GameObject("spawner").transform;
		spawner.position = new Vector3(4, 0, -2);
		spawner.gameObject.AddComponent<spawn>();
		Host.Frame();
		// Marine(Clone) appears at the spawner's position, (4, 0, -2).
		Assert.Equal(spawner.position, GameObject.Find("Marine(Clone)").transform.position);
	}

	static Transform Point(float x, float z)
	{
		Transform point = new GameObject("point").transform;
		point.position = new Vector3(x, 0, z);
		return point;
	}

	[Fact]
	public void BoatPatrolsItsWaypointsAndWrapsBackToTheFirst()
	{
		Scene.Load("5");
		boatMovement boat = Scene.Add<boatMovement>("boat");
		boat.start = Point(10, 0);
		boat.start1 = Point(0, 10);
		// Waypoints 2 to 5 share one transform at (-10, 0, 0).
		boat.start2 = boat.start3 = boat.start4 = boat.start5 = Point(-10, 0);
		Host.Frame();
		// After the first frame the boat is put back at the origin with pointIndex 0 and timer 5,
		// so the patrol starts from a known state.
		boat.transform.position = Vector3.zero;
		boat.pointIndex = 0;
		boat.timer = 5;
		Host.Frame(1);
		// One Host.Frame(1) moves it 2 units from the origin toward start at (10, 0, 0).
		Assert.Equal(new Vector3(2, 0, 0), boat.transform.position);
		Host.Frame(4.5f);
		Assert.Equal(1, boat.pointIndex);
		// It reached start, then in the same frame moved 9 units on toward start1.
		Assert.Equal(Vector3.MoveTowards(boat.start.position, boat.start1.position, 9), boat.transform.position);
		// pointIndex 6 is past the last waypoint; with the timer almost out, the next frame wraps
		// it to 0.
		boat.pointIndex = 6;
		boat.timer = 0.01f;
		Host.Frame();
		Assert.Equal(0, boat.pointIndex);
	}

	[Fact]
	public void SharkSwimsToRandomWaypointsUntilItDies()
	{
		Scene.Load("5");
		SharkDie life = Scene.Add<SharkDie>("shark");
		sharkMove shark = life.gameObject.AddComponent<sharkMove>();
		shark.start = shark.start1 = shark.start2 = shark.start3 = shark.start4 = Point(0, 20);
		shark.start5 = shark.start6 = shark.start7 = shark.start8 = shark.end = shark.start;
		Host.Frame();
		// The first frame draws the timer from [2.9, 5].
		Assert.InRange(shark.timer, 2.9f, 5);
		Host.Frame(1);
		// Every waypoint is (0, 0, 20), so the shark moves along z only, to 2.04 after
		// Host.Frame(1).
		Assert.Equal(2.04f, shark.transform.position.z, 3);
		Host.Frame(5);
		// After Host.Frame(5) the timer reads exactly 3.
		Assert.Equal(3, shark.timer);
		shark.transform.position = Vector3.zero;
		// Once DIE marks the shark dead, a further frame leaves it at the origin.
		life.gameObject.SendMessage("DIE", null);
		Host.Frame(1);
		Assert.True(life.dead);
		Assert.Equal(Vector3.zero, shark.transform.position);
	}

	/// <summary>
	/// Counts the UpdateKilled messages that a sniper spawner gets.
	/// </summary>
	class Spawner : MonoBehaviour
	{
		public int killed;

		void UpdateKilled()
		{
			killed++;
		}
	}

	[Fact]
	public void SpawnedSniperSlowsItsShootingAndReportsItsDeathToBothSpawners()
	{
		Scene.Load("3");
		Spawner one = Scene.Add<Spawner>("SpawnSniper");
		Spawner two = Scene.Add<Spawner>("SpawnSniper2");
		GameObject sniper = new GameObject("Sniper");
		sniper.AddComponent<Animation>();
		sniper.AddComponent<lookat>();
		// In the Instantiate clone, the shooting animation runs at speed 0.25. Die on the original
		// reports nothing; Die on the clone sends UpdateKilled to both SpawnSniper and
		// SpawnSniper2.
		GameObject clone = (GameObject)Object.Instantiate(sniper, Vector3.zero, Quaternion.identity);
		Host.Frame();
		Assert.Equal(0.25f, clone.animation["shooting"].speed);
		sniper.SendMessage("Die", null);
		Assert.Equal(0, one.killed);
		clone.SendMessage("Die", null);
		Assert.Equal(new[] { 1, 1 }, new[] { one.killed, two.killed });
	}

	[Fact]
	public void MoveBackwardMovesBackAtHalfItsSpeed()
	{
		Scene.Load("5");
		moveBackward mover = Scene.Add<moveBackward>("mover");
		mover.movementSpeed = 4;
		Host.Frame(9);
		// Speed 4 over Host.Frame(9) moves 4 / 2 * 9 = 18 backward, to z = -18.
		Assert.Equal(new Vector3(0, 0, -18), mover.transform.position);
	}

	[Fact]
	public void RotateTurnsTenDegreesASecondAboutUp()
	{
		Scene.Load("5");
		rotate turner = Scene.Add<rotate>("turner");
		Host.Frame(9);
		// Nine at 10 degrees each make 90 degrees about up, turning forward (0, 0, 1) into (1, 0,
		// 0).
		Vector3 facing = turner.transform.rotation * Vector3.forward;
		Assert.Equal(1, facing.x, 4);
		Assert.Equal(0, facing.z, 4);
	}

	[Fact]
	public void TestDamageReadsTheStickAndFiveZonesOfItsController()
	{
		Scene.Load("1");
		testdamage reader = Scene.Add<testdamage>("player");
		// The first frame runs with no ctrl set.
		Host.Frame();
		TouchController controller = Scene.Add<TouchController>("controls");
		controller.sticks = new[] { new TouchStick { pressed = true } };
		controller.zones = new TouchZone[4];
		for (int i = 0; i < controller.zones.Length; i++)
			controller.zones[i] = new TouchZone { uniPressed = true, justUniPressed = true, justTapped = true, justDoubleTapped = true };
		reader.ctrl = controller;
		// With only four zones the frame throws IndexOutOfRangeException, so a fifth zone is read;
		// adding a default fifth zone lets the frame finish.
		Assert.Throws<System.IndexOutOfRangeException>(() => Host.Frame());
		controller.zones = new[] { controller.zones[0], controller.zones[1], controller.zones[2], controller.zones[3], new TouchZone() };
		Host.Frame();
	}
}
