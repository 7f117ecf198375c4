// A replacement of the NGUI members that the game's scripts call, not NGUI itself.
// A click is the message OnClick sent to the button's GameObject, as NGUI does.
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
	public static float soundVolume = 1f;
}

public class UIButtonMessage : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
	}

	public GameObject target;
	public string functionName;
	public Trigger trigger = Trigger.OnClick;

	void OnClick()
	{
		if (trigger == Trigger.OnClick)
			target.SendMessage(functionName);
	}
}

public class UIEventTrigger : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	void OnClick()
	{
		foreach (EventDelegate del in onClick.ToArray())
			del.Execute();
	}
}

public class EventDelegate
{
	MonoBehaviour m_Target;
	string m_MethodName;

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		m_Target = target;
		m_MethodName = methodName;
	}

	public void Execute()
	{
		Object.CallMethod(m_Target, m_MethodName, null);
	}

	/* Two delegates are equal when they call the same method on the same target. */
	public override bool Equals(object obj)
	{
		EventDelegate other = obj as EventDelegate;
		return other != null && other.m_Target == m_Target && other.m_MethodName == m_MethodName;
	}

	public override int GetHashCode()
	{
		return m_MethodName.GetHashCode();
	}
}
