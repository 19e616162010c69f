using System.Windows.Forms;

/// <summary>The panel that the other version's screens lay a section of fields on.</summary>
public class SectionPanel : Panel
{
}
