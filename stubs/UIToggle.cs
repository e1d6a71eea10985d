// Stand-in for NGUI's UIToggle: the toggle whose change is being handled, and its value.
public class UIToggle
{
	public static UIToggle current;
	public bool value;
}
