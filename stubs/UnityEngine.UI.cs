// Stand-in for Unity's UI slider.
namespace UnityEngine.UI;

public class Slider { public float value; }
