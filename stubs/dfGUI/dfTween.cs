// Stand-in for the dfGUI user interface library: a tween that plays for Length seconds when sent "Play".
using UnityEngine;

public class dfTween : MonoBehaviour
{
	public float Length = 0.2f;
	public dfTweenState State;
	private float startTime;

	public void Play()
	{
		State = dfTweenState.Playing;
		startTime = Time.time;
	}

	void Update()
	{
		if (State == dfTweenState.Playing && Time.time - startTime >= Length - 0.0001f)
		{
			State = dfTweenState.Stopped;
		}
	}
}
