// Stand-in for Unity's uGUI (not Unity itself): the values of Text, Image and Slider. Nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = "";
	}

	public class Image : Behaviour
	{
		float fill = 1;
		public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
	}

	// The value is kept within the range whenever it or the range changes; the range starts at 0..1.
	public class Slider : Behaviour
	{
		float min, max = 1, current;
		public float minValue { get => min; set { min = value; this.value = current; } }
		public float maxValue { get => max; set { max = value; this.value = current; } }
		public float value { get => current; set => current = Mathf.Clamp(value, min, max); }
	}
}
