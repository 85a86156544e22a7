// Stand-in for the Unity engine's scene graph (UnityEngine): objects, components, transforms and messages.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		internal bool destroyed;

		/// <summary>False for null and for a destroyed object, as in Unity.</summary>
		public static implicit operator bool(Object o)
		{
			return (object)o != null && !o.destroyed;
		}

		/// <summary>
		/// Destroys a GameObject and its whole subtree at once, and does nothing for any other
		/// object, such as a component. Unity defers destruction until after the current Update
		/// loop and destroys components too.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o is GameObject g)
			{
				Engine.Destroy(g);
			}
		}

		public static T[] FindObjectsOfType<T>()
		{
			return Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		internal readonly List<Component> components = new List<Component>();

		private bool active = true;

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			this.components.Add(new Transform { attachedObject = this });
			Engine.objects.Add(this);
		}

		public GameObject gameObject => this;

		public Transform transform => (Transform)this.components[0];

		public bool activeSelf => this.active;

		public bool activeInHierarchy => this.active && !this.destroyed && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			this.Activate(value, false);
		}

		public void SetActiveRecursively(bool value)
		{
			this.Activate(value, true);
		}

		/// <summary>Wakes, enables or disables the components whose object changes activity in the hierarchy.</summary>
		private void Activate(bool value, bool recursive)
		{
			List<GameObject> all = this.transform.Subtree().Select(t => t.gameObject).ToList();
			List<GameObject> before = all.Where(g => g.activeInHierarchy).ToList();
			foreach (GameObject g in recursive ? all : new List<GameObject> { this })
			{
				g.active = value;
			}
			if (Engine.building)
			{
				return;
			}
			foreach (GameObject g in all.Where(g => before.Contains(g) != g.activeInHierarchy))
			{
				foreach (Component c in g.components.ToList())
				{
					if (!g.activeInHierarchy)
					{
						Engine.routines.RemoveAll(r => r.owner == c);
						if (c.awake)
						{
							Engine.Call(c, "OnDisable");
						}
					}
					else if (!c.awake)
					{
						Engine.Wake(c);
					}
					else
					{
						Engine.Call(c, "OnEnable");
					}
				}
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { attachedObject = this };
			this.components.Add(c);
			if (!Engine.building && this.activeInHierarchy)
			{
				Engine.Wake(c);
			}
			return c;
		}

		public T GetComponent<T>()
		{
			return this.components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			Engine.Send(new[] { this }, methodName, value, options);
		}

		/// <summary>Delivers to this object, then to each of its parents.</summary>
		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			List<GameObject> chain = new List<GameObject>();
			for (Transform t = this.transform; t != null; t = t.parent)
			{
				chain.Add(t.gameObject);
			}
			Engine.Send(chain, methodName, value, options);
		}

		public void SendMessageUpwards(string methodName, SendMessageOptions options)
		{
			this.SendMessageUpwards(methodName, null, options);
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		internal GameObject attachedObject;

		internal bool awake;

		internal bool started;

		public GameObject gameObject => this.attachedObject;

		public Transform transform => this.attachedObject.transform;

		public override string name => this.attachedObject.name;

		public T GetComponent<T>()
		{
			return this.attachedObject.GetComponent<T>();
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			this.attachedObject.SendMessage(methodName, value, options);
		}
	}

	/// <summary>Position without rotation or scale: a child's position is its parent's plus its own.</summary>
	public class Transform : Component
	{
		private Transform parentTransform;

		private readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;

		public Vector3 localScale = Vector3.one;

		/// <summary>
		/// This is a fixed field unless assigned, not derived from rotation as Unity's forward is.
		/// </summary>
		public Vector3 forward = new Vector3(0f, 0f, 1f);

		/// <summary>
		/// Setting the parent keeps localPosition, so the world position shifts with the new
		/// parent. Unity's parent setter keeps the world position instead.
		/// </summary>
		public Transform parent
		{
			get => this.parentTransform;
			set
			{
				this.parentTransform?.children.Remove(this);
				this.parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position
		{
			get => this.parent == null ? this.localPosition : this.parent.position + this.localPosition;
			set => this.localPosition = this.parent == null ? value : value - this.parent.position;
		}

		public int childCount => this.children.Count;

		public Transform GetChild(int index)
		{
			return this.children[index];
		}

		/// <summary>A child by name, or a path of names such as "a/b".</summary>
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				t = t?.children.FirstOrDefault(c => c.name == part);
			}
			return t;
		}

		public Transform FindChild(string path)
		{
			return this.Find(path);
		}

		internal IEnumerable<Transform> Subtree()
		{
			return new[] { this }.Concat(this.children.ToList().SelectMany(c => c.Subtree()));
		}
	}

	public class MonoBehaviour : Component
	{
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Pending { owner = this, method = methodName, due = Engine.now + time });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
		}

		/// <summary>Runs the routine at once up to its first yield.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(new Engine.Routine { owner = this, body = routine });
		}
	}
}
