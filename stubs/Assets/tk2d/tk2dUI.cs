// Stand-in for 2D Toolkit (tk2d) UI: buttons, toggles, progress bars and scroll areas; taps come from the host.
using System;
using UnityEngine;

public class tk2dUIItem : MonoBehaviour
{
	public event Action OnClick;
	public event Action<tk2dUIItem> OnClickUIItem;
	public event Action<tk2dUIItem> OnDownUIItem;

	GameObject target;

	// The game sets the target itself; a plain field would be given a blank object by the engine.
	public GameObject sendMessageTarget { get { return target; } set { target = value; } }
	public string SendMessageOnClickMethodName = "";

	// Host: what a finger's tap on this button does. A hidden or switched-off button, or one whose collider is off, takes no tap.
	public void SimulateClick()
	{
		Collider hit = (Collider)gameObject.GetComponent(typeof(Collider));
		if (!gameObject.activeInHierarchy || !enabled || (hit != null && !hit.enabled))
			return;
		if (OnDownUIItem != null)
			OnDownUIItem(this);
		if (OnClick != null)
			OnClick();
		if (OnClickUIItem != null)
			OnClickUIItem(this);
		if (sendMessageTarget != null && !string.IsNullOrEmpty(SendMessageOnClickMethodName))
			sendMessageTarget.SendMessage(SendMessageOnClickMethodName, SendMessageOptions.DontRequireReceiver);
	}
}

public class tk2dUIManager : MonoBehaviour
{
	static tk2dUIManager instance;

	public static tk2dUIManager Instance
	{
		get
		{
			if (instance == null)
				instance = new GameObject("tk2dUIManager").AddComponent<tk2dUIManager>();
			return instance;
		}
	}

	void Awake()
	{
		instance = this;
	}

	// One UI camera sees every control.
	public Camera GetUICameraForControl(GameObject go)
	{
		Camera cam = GetComponent<Camera>();
		return cam != null ? cam : gameObject.AddComponent<Camera>();
	}
}

public class tk2dUIProgressBar : MonoBehaviour
{
	float value;

	// The game's own switch on its bars; nothing here draws it.
	public bool Pos;

	public float Value
	{
		get { return value; }
		set { this.value = Math.Max(0f, Math.Min(1f, value)); }
	}
}

public class tk2dUIScrollableArea : MonoBehaviour
{
	float scrollPercent;

	public float ContentLength { get; set; }

	public void SetScrollPercentWithoutEvent(float newScrollPercent)
	{
		scrollPercent = Math.Max(0f, Math.Min(1f, newScrollPercent));
	}
}

public class tk2dUIBaseItemControl : MonoBehaviour { }

public class tk2dUISoundItem : tk2dUIBaseItemControl { }

public class tk2dUITweenItem : tk2dUIBaseItemControl { }

// A tap on its tk2dUIItem turns it over, or selects it in its group.
public class tk2dUIToggleButton : tk2dUIBaseItemControl
{
	internal tk2dUIToggleButtonGroup group;
	tk2dUIItem item;

	public bool IsOn { get; set; }

	void OnEnable()
	{
		item = GetComponent<tk2dUIItem>();
		if (item != null)
			item.OnClick += Tap;
	}

	void OnDisable()
	{
		if (item != null)
			item.OnClick -= Tap;
	}

	void Tap()
	{
		if (group != null)
			group.Select(this);
		else
			IsOn = !IsOn;
	}
}

// Exactly one of its buttons is on: the selected one. The scene gives the buttons (toggleBtns).
public class tk2dUIToggleButtonGroup : MonoBehaviour
{
	[SerializeField]
	tk2dUIToggleButton[] toggleBtns;
	int selectedIndex;

	public tk2dUIToggleButton[] ToggleBtns
	{
		get
		{
			if (toggleBtns == null)
				toggleBtns = new tk2dUIToggleButton[0];
			foreach (tk2dUIToggleButton b in toggleBtns)
				if (b != null)
					b.group = this;
			return toggleBtns;
		}
	}

	public int SelectedIndex
	{
		get { return selectedIndex; }
		set
		{
			selectedIndex = value;
			tk2dUIToggleButton[] btns = ToggleBtns;
			for (int i = 0; i < btns.Length; i++)
				if (btns[i] != null)
					btns[i].IsOn = i == value;
		}
	}

	void Start()
	{
		SelectedIndex = selectedIndex;
	}

	internal void Select(tk2dUIToggleButton b)
	{
		int i = Array.IndexOf(ToggleBtns, b);
		if (i >= 0)
			SelectedIndex = i;
	}
}
