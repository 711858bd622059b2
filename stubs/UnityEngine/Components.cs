// Stand-in for Unity's UnityEngine (see shared/standin.md): the built-in components and assets that
// the project's scripts use, each keeping its state and doing no physics, rendering or sound.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>
	/// Velocities and gravity flag; the stand-in integrates no physics.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool useGravity = true;

		public void AddRelativeTorque(Vector3 torque)
		{
			angularVelocity = angularVelocity + transform.rotation * torque;
		}
	}

	/// <summary>
	/// A box of the given size around its transform's position; an inactive collider is not hit.
	/// </summary>
	public class Collider : Component
	{
		public bool active = true;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	/// <summary>
	/// An orthographic camera.
	/// </summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Host.scene)
					if (go.activeSelf && go.tag == "MainCamera" && go.GetComponent<Camera>() != null)
						return go.GetComponent<Camera>();
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Quaternion rotation = transform.rotation;
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 origin = transform.position + rotation * new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, 0);
			return new Ray(origin, rotation * Vector3.forward);
		}
	}

	/// <summary>
	/// Remembers the clip last played and each clip's state.
	/// </summary>
	public class Animation : Behaviour
	{
		string playing;
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public void Play(string animation)
		{
			playing = animation;
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
					states[name] = new AnimationState();
				return states[name];
			}
		}
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public enum AvatarIKGoal
	{
		LeftFoot = 0,
		RightFoot = 1,
		LeftHand = 2,
		RightHand = 3
	}

	/// <summary>
	/// Keeps the layer weights, look-at point and IK goals that scripts set.
	/// </summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<int, float> layerWeights = new Dictionary<int, float>();
		readonly Vector3[] ikPositions = new Vector3[4];
		readonly Quaternion[] ikRotations = new Quaternion[4];
		readonly float[] ikPositionWeights = new float[4];
		readonly float[] ikRotationWeights = new float[4];
		Vector3 lookAtPosition;

		public void SetLayerWeight(int layerIndex, float weight) { layerWeights[layerIndex] = weight; }
		public float GetLayerWeight(int layerIndex) { float weight; return layerWeights.TryGetValue(layerIndex, out weight) ? weight : 0; }
		public void SetLookAtPosition(Vector3 lookAtPosition) { this.lookAtPosition = lookAtPosition; }
		public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) { ikPositions[(int)goal] = goalPosition; }
		public Vector3 GetIKPosition(AvatarIKGoal goal) { return ikPositions[(int)goal]; }
		public void SetIKRotation(AvatarIKGoal goal, Quaternion goalRotation) { ikRotations[(int)goal] = goalRotation; }
		public Quaternion GetIKRotation(AvatarIKGoal goal) { return ikRotations[(int)goal]; }
		public void SetIKPositionWeight(AvatarIKGoal goal, float value) { ikPositionWeights[(int)goal] = value; }
		public float GetIKPositionWeight(AvatarIKGoal goal) { return ikPositionWeights[(int)goal]; }
		public void SetIKRotationWeight(AvatarIKGoal goal, float value) { ikRotationWeights[(int)goal] = value; }
		public float GetIKRotationWeight(AvatarIKGoal goal) { return ikRotationWeights[(int)goal]; }
	}

	/// <summary>
	/// A clip and whether it plays; no sound is made.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	/// <summary>
	/// Loads from the Resources folder beside the built assembly: a .png gives a Texture2D named
	/// after the file, a .prefab a GameObject that is outside the scene until instantiated.
	/// </summary>
	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			string folder = Path.Combine(Path.GetDirectoryName(typeof(Resources).Assembly.Location), "Resources", Path.GetDirectoryName(path));
			string name = Path.GetFileName(path);
			Object found = null;
			if (File.Exists(Path.Combine(folder, name + ".png")))
				found = new Texture2D { name = name };
			else if (File.Exists(Path.Combine(folder, name + ".prefab")))
				found = new GameObject(name, false);
			return systemTypeInstance.IsInstanceOfType(found) ? found : null;
		}
	}
}
