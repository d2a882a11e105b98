// Small replacement for the LeanTween library: only the value tween that CubePick calls.
using System;
using UnityEngine;

public class LeanTween : MonoBehaviour
{
	public static LTDescr value(float from, float to, float time)
	{
		var go = new GameObject("LeanTween"); DontDestroyOnLoad(go);
		var tween = go.AddComponent<LTDescr>(); (tween.from, tween.to, tween.time) = (from, to, time); return tween;
	}
}

public class LTDescr : MonoBehaviour
{
	internal float from, to, time, passed; Action<float> onUpdate; Action onComplete;
	public LTDescr setOnUpdate(Action<float> onUpdate) { this.onUpdate = onUpdate; return this; }
	public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }
	void Update()
	{
		// LeanTween skips unset callbacks; here a null onUpdate or onComplete throws.
		passed = Math.Min(passed + Time.deltaTime, time); onUpdate(from + (to - from) * passed / time);
		if (passed == time) { Destroy(gameObject); onComplete(); }
	}
}
