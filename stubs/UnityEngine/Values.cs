// Stand-in for the Unity engine: its value types, Mathf, attributes and the plain components
// (collider, sound, particles) that the scripts use. A sound or particle effect that starts is
// written as a line on standard output.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3(float x, float y) : this(x, y, 0) { }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public static float Max(float a, float b)
		{
			return a > b ? a : b;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		// The upper bound is left out.
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type requiredComponent;

		public RequireComponent(Type requiredComponent)
		{
			this.requiredComponent = requiredComponent;
		}
	}

	public class BoxCollider : Component
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// AudioSource and ParticleSystem alike play until they are stopped.
	public abstract class Playable : Component
	{
		readonly string kind;

		protected Playable(string kind)
		{
			this.kind = kind;
		}

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Console.WriteLine(kind + ": " + name);
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class AudioSource : Playable
	{
		public AudioSource() : base("sound") { }
	}

	public class ParticleSystem : Playable
	{
		public ParticleSystem() : base("particles") { }
	}
}
