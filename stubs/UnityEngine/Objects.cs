// Stand-in for the Unity engine (not Unity itself): objects, components, behaviours and transforms.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; } = "";
		internal bool destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;
		public override bool Equals(object o) => o is Object other && this == other;
		public override int GetHashCode() => base.GetHashCode();

		// Done at the end of the frame, or once t seconds of game time have passed.
		public static void Destroy(Object obj, float t = 0) => Engine.destroys.Add((obj, Time.time + t));
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag { get; set; } = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject => this;

		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			transform = Attach(types.Any(t => t == typeof(RectTransform) || t.Namespace == "UnityEngine.UI") ? new RectTransform() : new Transform());
			Engine.objects.Add(this);
			foreach (Type t in types.Where(t => t != typeof(RectTransform))) AddComponent(t);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) { active = value; }

		T Attach<T>(T c) where T : Component { c.gameObject = this; components.Add(c); return c; }

		public Component AddComponent(Type type)
		{
			Component c = Attach((Component)Activator.CreateInstance(type));
			foreach (FieldInfo f in type.GetFields().Where(f => f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null))
				f.SetValue(c, new GUIStyle());
			return c;
		}
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

		// Calls the method on every MonoBehaviour here that has it; one without parameters gets no argument.
		public void SendMessage(string methodName, object value = null)
		{
			// A message that no behaviour handles passes silently here; Unity's default options
			// log an error for it.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo m = b.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null) m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		/// <summary>
		/// A tag that is not defined gives null in this stub, while Unity throws for it.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public new string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public Component[] GetComponentsInChildren(Type type) =>
			transform.Self().Where(t => t.gameObject.activeInHierarchy).SelectMany(t => t.gameObject.components).Where(c => type.IsInstanceOfType(c) && !c.destroyed).ToArray();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal void Call(string method)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			m?.Invoke(this, null);
		}

		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);
		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Engine.invokes.Add(new Engine.Pending { target = this, method = methodName, due = Time.time + time, repeat = repeatRate });
	}

	public class Transform : Component
	{
		Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent
		{
			get => parentT;
			// Only the link changes, so localPosition and localRotation keep their values and the
			// world position moves with the new parent; Unity's parent setter keeps the world
			// position instead.
			set { parentT?.children.Remove(this); parentT = value; value?.children.Add(this); }
		}

		public Vector3 position
		{
			// Parent scale is ignored: a child at local (1, 0, 0) under a parent scaled by 2 stays
			// one unit away, where Unity would place it two units away.
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
		public Vector3 forward => rotation * Vector3.forward;

		public void Translate(Vector3 translation) => position += rotation * translation;
		public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);
		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);

		internal IEnumerable<Transform> Self() => new[] { this }.Concat(children.SelectMany(c => c.Self()));
	}

	public class RectTransform : Transform { }
}
