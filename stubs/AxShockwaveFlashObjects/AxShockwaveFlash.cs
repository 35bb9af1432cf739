// STAND-IN for AxInterop.ShockwaveFlashObjects, the interop assembly of the Flash ActiveX control,
// which cannot be had here. It holds only what the program calls: the AxShockwaveFlash control
// (LoadMovie, SetVariable, Play, OcxState, ISupportInitialize) and the FSCommand event's arguments.
// No movie plays: the control keeps the variables it is given and paints them as "name = value" lines.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
	/// <summary>
	/// The arguments of an FSCommand call from a movie.
	/// </summary>
	public class _IShockwaveFlashEvents_FSCommandEvent
	{
		public string command;
		public string args;
	}

	public class AxShockwaveFlash : Control, ISupportInitialize
	{
		private readonly List<KeyValuePair<string, string>> variables = new List<KeyValuePair<string, string>>();
		private string movie = "";
		private bool playing;

		/// <summary>
		/// The control's saved state from the form's resources; may be absent (null).
		/// </summary>
		public AxHost.State OcxState { get; set; }

		public AxShockwaveFlash()
		{
			BackColor = Color.White;
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>
		/// Loads a movie into a layer; the movie's name is kept and shown, and the variables set
		/// for an earlier movie are dropped.
		/// </summary>
		public void LoadMovie(int layer, string url)
		{
			movie = url;
			playing = false;
			variables.Clear();
			Invalidate();
		}

		public void Play()
		{
			playing = true;
			Invalidate();
		}

		/// <summary>
		/// Sets a movie variable; setting one again replaces its value in place.
		/// </summary>
		public void SetVariable(string name, string value)
		{
			int i = variables.FindIndex(v => v.Key == name);
			if (i >= 0)
				variables[i] = new KeyValuePair<string, string>(name, value);
			else
				variables.Add(new KeyValuePair<string, string>(name, value));
			Invalidate();
		}

		/// <summary>
		/// The lines the control paints: the movie, then one "name = value" line a variable.
		/// </summary>
		private string[] GetLines()
		{
			List<string> lines = new List<string>();
			lines.Add(movie + (playing ? "" : " (stopped)"));
			foreach (KeyValuePair<string, string> v in variables)
				lines.Add(v.Key + " = " + v.Value);
			return lines.ToArray();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			float y = 2;
			foreach (string line in GetLines())
			{
				e.Graphics.DrawString(line, Font, Brushes.Black, 2, y);
				y += Font.GetHeight(e.Graphics);
			}
		}
	}
}
