// Stand-in for the Unity engine, which hosts the game: only the members that the actions, the
// tests and the example call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Component
	{
	}

	public class MonoBehaviour : Component
	{
	}

	public class GameObject
	{
		private readonly List<Component> components = new List<Component>();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}
	}
}
