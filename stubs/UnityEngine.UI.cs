// Stand-in for Unity's UI package (UnityEngine.UI): an Image's fill amount and a Text's string. Draws nothing.
using System;

namespace UnityEngine.UI {
	public class Image : Behaviour {
		float fill = 1;

		/// <summary>Clamped to 0..1.</summary>
		public float fillAmount {
			get => fill;
			set => fill = Math.Clamp (value, 0f, 1f);
		}
	}

	public class Text : Behaviour {
		public string text = "";
	}
}
