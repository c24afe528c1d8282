// Stand-in for the Unity engine's GameObject and MonoBehaviour: only the members that the scripts call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class MonoBehaviour {
		public GameObject gameObject { get; internal set; }
	}

	public class GameObject {
		List<MonoBehaviour> components = new List<MonoBehaviour>();

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// Calls the named method on each component that has it, as the engine calls Start.
		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour component in components.ToArray()) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				// Unlike Unity, a missing receiver logs no error.
				if (method != null)
					method.Invoke(component, null);
			}
		}
	}
}
