// Stand-in for the dfGUI user interface library: labels, sprites, buttons and progress bars.
using UnityEngine;

public class dfLabel : dfControl
{
	public string Text { get; set; } = "";
}

public class dfSprite : dfControl
{
	public string SpriteName { get; set; }
}

public class dfTextureSprite : dfControl
{
	public Texture Texture { get; set; }
}

public class dfButton : dfControl
{
	public string Text { get; set; } = "";
}

public class dfProgressBar : dfControl
{
	public float MinValue { get; set; }

	public float MaxValue { get; set; } = 1f;

	public float Value { get; set; }
}
