// Stand-in for AxShockwaveFlashObjects (the Flash player ActiveX wrapper; not to be had here):
// a plain Windows Forms control that keeps the movie it is told to load. It shows nothing and
// plays nothing (no Flash player, no ActiveX host).
using System.ComponentModel;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
	public class AxShockwaveFlash : Control, ISupportInitialize
	{
		/// <summary>The saved ActiveX state from the designer; kept, never applied.</summary>
		public AxHost.State OcxState { get; set; }
		/// <summary>The last movie given to LoadMovie.</summary>
		public string Movie { get; set; }

		public void LoadMovie(int layer, string url) { Movie = url; }
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}
}
