using System.Windows.Forms;

public partial class MainForm : Form
{
    private void ApplyLocalizedCaptions()
    {
        string caption = "";
        PageGroup01.Text = LookupString(StringTable.Lookup(1677499));
        PageGroup02.Text = LookupString(StringTable.Lookup(1677441));
        BarButton001.Caption = LookupString(StringTable.Lookup(1677447));
        BarButton002.Caption = LookupString(StringTable.Lookup(1677453));
        BarButton003.Caption = LookupString(StringTable.Lookup(1677459));
        BarButton004.Caption = LookupString(StringTable.Lookup(1677465));
        PageGroup01.Text = LookupString(StringTable.Lookup(1677471));
        BarButton005.Caption = LookupString(StringTable.Lookup(1677541));
        BarButton006.Caption = LookupString(StringTable.Lookup(1677547));
        BarButton007.Caption = LookupString(StringTable.Lookup(947462));
        BarButton008.Caption = LookupString(StringTable.Lookup(1677553));
        caption = LookupString(StringTable.Lookup(1677559));
        if (!string.IsNullOrEmpty(caption))
        {
            BarButton009.Caption = caption;
        }
        BarButton010.Caption = LookupString(StringTable.Lookup(1677565));
        SettingsItem.Caption = LookupString(StringTable.Lookup(1677507));
        BarButton011.Caption = LookupString(StringTable.Lookup(801411));
        PageGroup03.Text = LookupString(StringTable.Lookup(1677513));
        BarButton012.Caption = LookupString(StringTable.Lookup(1677519));
        BarButton013.Caption = LookupString(StringTable.Lookup(1677525));
        BarButton014.Caption = LookupString(StringTable.Lookup(1677531));
        BarButton015.Caption = LookupString(StringTable.Lookup(1677601));
        BarButton016.Caption = LookupString(StringTable.Lookup(1677607));
        BarButton017.Caption = BarButton014.Caption + StringTable.Lookup(680504);
        BarButton018.Caption = BarButton015.Caption + StringTable.Lookup(680504);
        BarButton019.Caption = BarButton016.Caption + StringTable.Lookup(680504);
        BarButton020.Caption = LookupString(StringTable.Lookup(1677613));
        RibbonGroup01.Text = LookupString(StringTable.Lookup(1677619));
        BarButton021.Caption = LookupString(StringTable.Lookup(1677625));
        BarButton022.Caption = LookupString(StringTable.Lookup(1677631));
        BarButton023.Caption = LookupString(StringTable.Lookup(1677573));
        BarButton024.Caption = LookupString(StringTable.Lookup(1677579));
        BarButton025.Caption = LookupString(StringTable.Lookup(1677585));
        BarButton026.Caption = LookupString(StringTable.Lookup(1677591));
        BarButton027.Caption = LookupString(StringTable.Lookup(1677597));
        BarButton028.Caption = LookupString(StringTable.Lookup(1677667));
        BarButton029.Caption = LookupString(StringTable.Lookup(1677673));
        BarButton030.Caption = LookupString(StringTable.Lookup(1677679));
        BarButton031.Caption = LookupString(StringTable.Lookup(1677685));
        BarButton032.Caption = LookupString(StringTable.Lookup(1677691));
        PageGroup04.Text = LookupString(StringTable.Lookup(1677633));
        BarButton033.Caption = LookupString(StringTable.Lookup(1312691));
        BarButton034.Caption = LookupString(StringTable.Lookup(1312685));
        BarButton035.Caption = LookupString(StringTable.Lookup(1677639));
        BarButton036.Caption = LookupString(StringTable.Lookup(1677645));
        BarButton037.Caption = LookupString(StringTable.Lookup(1677651));
        BarButton038.Caption = LookupString(StringTable.Lookup(1677657));
        BarButton039.Caption = LookupString(StringTable.Lookup(1677663));
        caption = LookupString(StringTable.Lookup(1677733));
        if (!string.IsNullOrEmpty(caption))
        {
            BarButton040.Caption = caption;
        }
        PageGroup05.Text = LookupString(StringTable.Lookup(1677739));
        BarButton041.Caption = LookupString(StringTable.Lookup(1677745));
        BarButton042.Caption = LookupString(StringTable.Lookup(783644));
        BarButton043.Caption = LookupString(StringTable.Lookup(752920));
        BarButton044.Caption = LookupString(StringTable.Lookup(1677751));
        BarButton045.Caption = LookupString(StringTable.Lookup(1677757));
        BarButton046.Caption = LookupString(StringTable.Lookup(1677699));
        BarButton047.Caption = BarButton044.Caption + StringTable.Lookup(680504);
        BarButton048.Caption = BarButton045.Caption + StringTable.Lookup(680504);
        BarButton049.Caption = BarButton046.Caption + StringTable.Lookup(680504);
        BarButton050.Caption = LookupString(StringTable.Lookup(1677705));
        BarButton051.Caption = LookupString(StringTable.Lookup(1677711));
        RibbonGroup05.Text = LookupString(StringTable.Lookup(1677619));
        BarButton052.Caption = LookupString(StringTable.Lookup(1677625));
        BarButton053.Caption = LookupString(StringTable.Lookup(1677631));
        thirdViewButton.Caption = LookupString(StringTable.Lookup(1677717));
        BarButton054.Caption = LookupString(StringTable.Lookup(1677723));
        BarButton055.Caption = LookupString(StringTable.Lookup(1677793));
        BarButton056.Caption = LookupString(StringTable.Lookup(1677799));
        BarButton057.Caption = LookupString(StringTable.Lookup(1677805));
        BarButton058.Caption = LookupString(StringTable.Lookup(1677811));
        BarButton059.Caption = LookupString(StringTable.Lookup(1677817));
        BarButton060.Caption = LookupString(StringTable.Lookup(1677823));
        RibbonGroup08.Text = LookupString(StringTable.Lookup(1677765));
        BarButton061.Caption = LookupString(StringTable.Lookup(1677771));
        BarButton062.Caption = LookupString(StringTable.Lookup(1677777));
        BarButton063.Caption = LookupString(StringTable.Lookup(1677783));
        BarButton064.Caption = LookupString(StringTable.Lookup(1677789));
        BarButton065.Caption = LookupString(StringTable.Lookup(1676835));
        fourthViewButton.Caption = LookupString(StringTable.Lookup(1676841));
        BarButton066.Caption = LookupString(StringTable.Lookup(1676847));
        secondViewButton.Caption = LookupString(StringTable.Lookup(1676853));
        caption = LookupString(StringTable.Lookup(1676859));
        if (!string.IsNullOrEmpty(caption))
        {
            BarButton067.Caption = caption;
        }
        PageGroup06.Text = LookupString(StringTable.Lookup(1676801));
        DefaultItem.Caption = LookupString(StringTable.Lookup(1676807));
        BarButton068.Caption = LookupString(StringTable.Lookup(1676813));
        BarButton069.Caption = LookupString(StringTable.Lookup(979872));
        RibbonGroup11.Text = LookupString(StringTable.Lookup(1677619));
        BarButton070.Caption = LookupString(StringTable.Lookup(1676819));
        BarButton071.Caption = LookupString(StringTable.Lookup(1676825));
        BarButton072.Caption = LookupString(StringTable.Lookup(1676831));
        BarButton073.Caption = LookupString(StringTable.Lookup(1676901));
        BarButton074.Caption = LookupString(StringTable.Lookup(1676907));
        BarButton075.Caption = LookupString(StringTable.Lookup(1676913));
        BarButton076.Caption = LookupString(StringTable.Lookup(1677625));
        BarButton077.Caption = LookupString(StringTable.Lookup(1677631));
        PageGroup07.Text = LookupString(StringTable.Lookup(1676919));
        BarButton078.Caption = LookupString(StringTable.Lookup(1370915));
        BarButton079.Caption = LookupString(StringTable.Lookup(1370921));
        BarButton080.Caption = LookupString(StringTable.Lookup(1370927));
        BarButton081.Caption = LookupString(StringTable.Lookup(1370933));
        BarButton082.Caption = LookupString(StringTable.Lookup(1676925));
        BarButton083.Caption = LookupString(StringTable.Lookup(1676867));
        caption = LookupString(StringTable.Lookup(1676873));
        if (!string.IsNullOrEmpty(caption))
        {
            BarButton084.Caption = caption;
        }
        caption = LookupString(StringTable.Lookup(1676879));
        if (!string.IsNullOrEmpty(caption))
        {
            BarButton085.Caption = caption;
        }
        caption = LookupString(StringTable.Lookup(1676885));
        if (!string.IsNullOrEmpty(caption))
        {
            BarButton086.Caption = caption;
        }
        BarButton087.Caption = LookupString(StringTable.Lookup(1676891));
        BarButton088.Caption = LookupString(StringTable.Lookup(1676961));
        BarButton089.Caption = LookupString(StringTable.Lookup(1676967));
        BarButton090.Caption = LookupString(StringTable.Lookup(1676973));
        PageGroup08.Text = LookupString(StringTable.Lookup(1676979));
        BarButton091.Caption = LookupString(StringTable.Lookup(1676985));
        BarButton092.Caption = LookupString(StringTable.Lookup(1676991));
        BarButton093.Caption = LookupString(StringTable.Lookup(1677619));
        PageGroup09.Text = LookupString(StringTable.Lookup(1676933));
        BarButton094.Caption = LookupString(StringTable.Lookup(1676939));
        BarButton095.Caption = LookupString(StringTable.Lookup(1676945));
        BarButton096.Caption = LookupString(StringTable.Lookup(1677619));
        PageGroup10.Text = LookupString(StringTable.Lookup(1676951));
        PageGroup11.Text = LookupString(StringTable.Lookup(1676957));
        BarButton097.Caption = LookupString(StringTable.Lookup(1677027));
        BarButton098.Caption = LookupString(StringTable.Lookup(1677033));
        PageGroup12.Text = LookupString(StringTable.Lookup(1677039));
        BarButton099.Caption = LookupString(StringTable.Lookup(1677045));
        BarButton100.Caption = LookupString(StringTable.Lookup(1677051));
        BarButton101.Caption = LookupString(StringTable.Lookup(1676993));
        PageGroup13.Text = LookupString(StringTable.Lookup(1677619));
        BarButton102.Caption = LookupString(StringTable.Lookup(1677625));
        BarButton103.Caption = LookupString(StringTable.Lookup(1677631));
        BarButton104.Caption = LookupString(StringTable.Lookup(1676999));
        BarButton105.Caption = LookupString(StringTable.Lookup(1677005));
        BarButton106.Caption = LookupString(StringTable.Lookup(1677011));
        BarButton107.Caption = LookupString(StringTable.Lookup(1677017));
        BarButton108.Caption = LookupString(StringTable.Lookup(1677023));
        BarButton109.Caption = LookupString(StringTable.Lookup(1677093));
        BarButton110.Caption = LookupString(StringTable.Lookup(1677099));
        BarButton111.Caption = LookupString(StringTable.Lookup(1677105));
        BarButton112.Caption = LookupString(StringTable.Lookup(1677111));
        BarButton113.Caption = LookupString(StringTable.Lookup(1677117));
        BarButton114.Caption = LookupString(StringTable.Lookup(1677059));
        BarButton115.Caption = BarButton020.Caption;
        BarButton116.Caption = BarButton050.Caption;
        caption = LookupString(StringTable.Lookup(1677065));
        if (!string.IsNullOrEmpty(caption))
        {
            BarButton117.Caption = caption;
        }
        CommandButton23.Caption = LookupString(StringTable.Lookup(1677071));
        PageGroup14.Text = LookupString(StringTable.Lookup(1677077));
        BarButton118.Caption = LookupString(StringTable.Lookup(1677083));
        BarButton119.Caption = LookupString(StringTable.Lookup(1677153));
        BarButton120.Caption = LookupString(StringTable.Lookup(1677159));
        BarButton121.Caption = LookupString(StringTable.Lookup(1677165));
        CommandButton01.Caption = LookupString(StringTable.Lookup(1677171));
        PageGroup15.Text = LookupString(StringTable.Lookup(1677177));
        CommandButton02.Caption = LookupString(StringTable.Lookup(1677183));
        CommandButton03.Caption = LookupString(StringTable.Lookup(1677125));
        CommandButton04.Caption = LookupString(StringTable.Lookup(1677131));
        CommandButton05.Caption = LookupString(StringTable.Lookup(1677137));
        CommandButton06.Caption = LookupString(StringTable.Lookup(1677143));
        CommandButton18.Caption = LookupString(StringTable.Lookup(1677149));
        CommandButton07.Caption = LookupString(StringTable.Lookup(1677219));
        CommandButton13.Caption = LookupString(StringTable.Lookup(1677225));
        CommandButton12.Caption = LookupString(StringTable.Lookup(1677231));
        CommandButton15.Caption = LookupString(StringTable.Lookup(1677237));
        BarButton122.Caption = LookupString(StringTable.Lookup(1677243));
        CommandButton17.Caption = LookupString(StringTable.Lookup(1677185));
        CommandButton24.Caption = LookupString(StringTable.Lookup(1677191));
        CloseItem.Caption = LookupString(StringTable.Lookup(1677197));
        CommandButton09.Caption = LookupString(StringTable.Lookup(1677203));
        CommandButton14.Caption = LookupString(StringTable.Lookup(1677209));
        CommandButton19.Caption = LookupString(StringTable.Lookup(1677215));
        CommandButton20.Caption = LookupString(StringTable.Lookup(1677285));
        CommandButton10.Caption = LookupString(StringTable.Lookup(1677291));
        CommandButton11.Caption = LookupString(StringTable.Lookup(1677297));
        CommandButton21.Caption = LookupString(StringTable.Lookup(1677303));
        CommandButton16.Caption = LookupString(StringTable.Lookup(1677309));
        caption = LookupString(StringTable.Lookup(1677251));
        if (!string.IsNullOrEmpty(caption))
        {
            CommandButton22.Caption = caption;
        }
        PageGroup16.Text = LookupString(StringTable.Lookup(1677257));
        BarButton123.Caption = LookupString(StringTable.Lookup(1677263));
        PageGroup17.Text = LookupString(StringTable.Lookup(1677269));
        BarButton124.Caption = LookupString(StringTable.Lookup(1677275));
        PageGroup18.Text = LookupString(StringTable.Lookup(1676321));
        BarButton125.Caption = LookupString(StringTable.Lookup(1676327));
        BarButton126.Caption = LookupString(StringTable.Lookup(1676333));
        BarButton127.Caption = LookupString(StringTable.Lookup(1676339));
        BarButton128.Caption = LookupString(StringTable.Lookup(1676345));
        BarButton129.Caption = LookupString(StringTable.Lookup(1676351));
        BarButton130.Caption = LookupString(StringTable.Lookup(1676293));
        caption = LookupString(StringTable.Lookup(1676299));
        if (!string.IsNullOrEmpty(caption))
        {
            BarButton131.Caption = caption;
        }
        PageGroup19.Text = LookupString(StringTable.Lookup(1676305));
        BarButton132.Caption = LookupString(StringTable.Lookup(1676311));
        BarButton133.Caption = LookupString(StringTable.Lookup(1676317));
        BarButton134.Caption = LookupString(StringTable.Lookup(1676387));
        PageGroup20.Text = LookupString(StringTable.Lookup(1676393));
        BarButton135.Caption = LookupString(StringTable.Lookup(1676399));
        BarButton136.Caption = LookupString(StringTable.Lookup(1676405));
        BarButton137.Caption = LookupString(StringTable.Lookup(1676411));
        PageGroup21.Text = LookupString(StringTable.Lookup(1676353));
        PageGroup22.Text = LookupString(StringTable.Lookup(1676359));
        PageGroup23.Text = LookupString(StringTable.Lookup(1676365));
        PageGroup24.Text = LookupString(StringTable.Lookup(1676371));
        BarButton138.Caption = LookupString(StringTable.Lookup(1676377));
        RibbonGroup03.Text = LookupString(StringTable.Lookup(1676383));
        PageGroup25.Text = LookupString(StringTable.Lookup(1676453));
        PageGroup26.Text = LookupString(StringTable.Lookup(1676459));
        PageGroup27.Text = PageGroup23.Text;
        BarButton139.Caption = BarButton138.Caption;
        PageGroup28.Text = LookupString(StringTable.Lookup(1676465));
        RibbonGroup07.Text = RibbonGroup03.Text;
        RibbonGroup12.Text = RibbonGroup03.Text;
        PageGroup29.Text = LookupString(StringTable.Lookup(1676471));
        PageGroup30.Text = LookupString(StringTable.Lookup(1676477));
        PageGroup31.Text = LookupString(StringTable.Lookup(1676419));
        PageGroup32.Text = LookupString(StringTable.Lookup(1676425));
        PageGroup33.Text = RibbonGroup03.Text;
        PageGroup34.Text = RibbonGroup03.Text;
        PageGroup35.Text = LookupString(StringTable.Lookup(1676431));
        BarButton140.Caption = LookupString(StringTable.Lookup(1676437));
        BarButton141.Caption = LookupString(StringTable.Lookup(1676443));
    }
}
