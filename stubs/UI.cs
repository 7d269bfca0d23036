// Stand-in for the Unity engine (not Unity itself): the UI components and events that the game's
// scripts use, with only the members they call.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text { get; set; } = string.Empty;
	}

	public class Button : MonoBehaviour
	{
		public bool interactable { get; set; } = true;
		public UnityEvent onClick { get; } = new UnityEvent();
	}

	public class InputField : MonoBehaviour
	{
		private string value = string.Empty;

		public Text textComponent { get; set; }
		public UnityEvent<string> onSubmit { get; } = new UnityEvent<string>();

		/// <summary>Also shows the text in the text component.</summary>
		public string text
		{
			get { return value; }
			set
			{
				this.value = value;
				if (textComponent != null)
					textComponent.text = value;
			}
		}
	}

	public class Scrollbar : MonoBehaviour
	{
		private float position;

		public UnityEvent<float> onValueChanged { get; } = new UnityEvent<float>();

		/// <summary>Setting a new value raises onValueChanged.</summary>
		public float value
		{
			get { return position; }
			set
			{
				if (position == value)
					return;
				position = value;
				onValueChanged.Invoke(value);
			}
		}
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public abstract class UnityEventBase<TCall> where TCall : Delegate
	{
		protected readonly List<TCall> calls = new List<TCall>();

		public void AddListener(TCall call)
		{
			calls.Add(call);
		}

		public void RemoveAllListeners()
		{
			calls.Clear();
		}
	}

	/// <summary>Invoke calls the listeners that were there when it began.</summary>
	public class UnityEvent : UnityEventBase<UnityAction>
	{
		public void Invoke()
		{
			foreach (var call in calls.ToArray())
				call();
		}
	}

	public class UnityEvent<T0> : UnityEventBase<UnityAction<T0>>
	{
		public void Invoke(T0 arg0)
		{
			foreach (var call in calls.ToArray())
				call(arg0);
		}
	}
}
