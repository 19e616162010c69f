// Stand-in for DevExpress.Skins (DevExpress is not to be had here): the skin list holds the one
// plain skin the stand-in has; a skin gives colours back unchanged (there are no skin colours).
using System.Collections.Generic;
using System.Drawing;
using DevExpress.LookAndFeel;

namespace DevExpress.Skins
{
	public class Skin
	{
		public Color TranslateColor(Color color) { return color; }
	}

	public class SkinContainer
	{
		internal SkinContainer(string name) { SkinName = name; }
		public string SkinName { get; private set; }
	}

	public class SkinManager
	{
		internal const string DefaultSkinName = "Default";
		static readonly SkinManager manager = new SkinManager();
		readonly List<SkinContainer> skins = new List<SkinContainer> { new SkinContainer(DefaultSkinName) };
		public static SkinManager Default { get { return manager; } }
		public List<SkinContainer> Skins { get { return skins; } }
	}

	public static class CommonSkins
	{
		public static Skin GetSkin(UserLookAndFeel lookAndFeel) { return new Skin(); }
	}
}
