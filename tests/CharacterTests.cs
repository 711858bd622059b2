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
		Assert.Equal(spawner.position, GameObject.Find("Marine(Clone)").transform.position);
	}
}
