using System.Windows.Forms;

public partial class MainForm : Form
{
    private void ApplyLocalizedCaptions()
    {
        string caption = "";
        PageGroup01.Text = LookupString(StringTable.Lookup(1677499));
        PageGroup02.Text = LookupString(StringTable.Lookup(1677441));
        MenuItem001.Caption = LookupString(StringTable.Lookup(1677447));
        MenuItem002.Caption = LookupString(StringTable.Lookup(1677453));
        MenuItem003.Caption = LookupString(StringTable.Lookup(1677459));
        MenuItem004.Caption = LookupString(StringTable.Lookup(1677465));
        PageGroup01.Text = LookupString(StringTable.Lookup(1677471));
        MenuItem005.Caption = LookupString(StringTable.Lookup(1677541));
        MenuItem006.Caption = LookupString(StringTable.Lookup(1677547));
        MenuItem007.Caption = LookupString(StringTable.Lookup(947462));
        MenuItem008.Caption = LookupString(StringTable.Lookup(1677553));
        caption = LookupString(StringTable.Lookup(1677559));
        if (!string.IsNullOrEmpty(caption))
        {
            MenuItem009.Caption = caption;
        }
        MenuItem010.Caption = LookupString(StringTable.Lookup(1677565));
        SettingsItem.Caption = LookupString(StringTable.Lookup(1677507));
        MenuItem011.Caption = LookupString(StringTable.Lookup(801411));
        PageGroup03.Text = LookupString(StringTable.Lookup(1677513));
        MenuItem012.Caption = LookupString(StringTable.Lookup(1677519));
        MenuItem013.Caption = LookupString(StringTable.Lookup(1677525));
        MenuItem014.Caption = LookupString(StringTable.Lookup(1677531));
        MenuItem015.Caption = LookupString(StringTable.Lookup(1677601));
        MenuItem016.Caption = LookupString(StringTable.Lookup(1677607));
        MenuItem017.Caption = MenuItem014.Caption + StringTable.Lookup(680504);
        MenuItem018.Caption = MenuItem015.Caption + StringTable.Lookup(680504);
        MenuItem019.Caption = MenuItem016.Caption + StringTable.Lookup(680504);
        MenuItem020.Caption = LookupString(StringTable.Lookup(1677613));
        RibbonGroup01.Text = LookupString(StringTable.Lookup(1677619));
        MenuItem021.Caption = LookupString(StringTable.Lookup(1677625));
        MenuItem022.Caption = LookupString(StringTable.Lookup(1677631));
        MenuItem023.Caption = LookupString(StringTable.Lookup(1677573));
        MenuItem024.Caption = LookupString(StringTable.Lookup(1677579));
        MenuItem025.Caption = LookupString(StringTable.Lookup(1677585));
        MenuItem026.Caption = LookupString(StringTable.Lookup(1677591));
        MenuItem027.Caption = LookupString(StringTable.Lookup(1677597));
        MenuItem028.Caption = LookupString(StringTable.Lookup(1677667));
        MenuItem029.Caption = LookupString(StringTable.Lookup(1677673));
        MenuItem030.Caption = LookupString(StringTable.Lookup(1677679));
        MenuItem031.Caption = LookupString(StringTable.Lookup(1677685));
        MenuItem032.Caption = LookupString(StringTable.Lookup(1677691));
        PageGroup04.Text = LookupString(StringTable.Lookup(1677633));
        MenuItem033.Caption = LookupString(StringTable.Lookup(1312691));
        MenuItem034.Caption = LookupString(StringTable.Lookup(1312685));
        MenuItem035.Caption = LookupString(StringTable.Lookup(1677639));
        MenuItem036.Caption = LookupString(StringTable.Lookup(1677645));
        MenuItem037.Caption = LookupString(StringTable.Lookup(1677651));
        MenuItem038.Caption = LookupString(StringTable.Lookup(1677657));
        MenuItem039.Caption = LookupString(StringTable.Lookup(1677663));
        caption = LookupString(StringTable.Lookup(1677733));
        if (!string.IsNullOrEmpty(caption))
        {
            MenuItem040.Caption = caption;
        }
        PageGroup05.Text = LookupString(StringTable.Lookup(1677739));
        MenuItem041.Caption = LookupString(StringTable.Lookup(1677745));
        MenuItem042.Caption = LookupString(StringTable.Lookup(783644));
        MenuItem043.Caption = LookupString(StringTable.Lookup(752920));
        MenuItem044.Caption = LookupString(StringTable.Lookup(1677751));
        MenuItem045.Caption = LookupString(StringTable.Lookup(1677757));
        MenuItem046.Caption = LookupString(StringTable.Lookup(1677699));
        MenuItem047.Caption = MenuItem044.Caption + StringTable.Lookup(680504);
        MenuItem048.Caption = MenuItem045.Caption + StringTable.Lookup(680504);
        MenuItem049.Caption = MenuItem046.Caption + StringTable.Lookup(680504);
        MenuItem050.Caption = LookupString(StringTable.Lookup(1677705));
        MenuItem051.Caption = LookupString(StringTable.Lookup(1677711));
        RibbonGroup05.Text = LookupString(StringTable.Lookup(1677619));
        MenuItem052.Caption = LookupString(StringTable.Lookup(1677625));
        MenuItem053.Caption = LookupString(StringTable.Lookup(1677631));
        thirdViewButton.Caption = LookupString(StringTable.Lookup(1677717));
        MenuItem054.Caption = LookupString(StringTable.Lookup(1677723));
        MenuItem055.Caption = LookupString(StringTable.Lookup(1677793));
        MenuItem056.Caption = LookupString(StringTable.Lookup(1677799));
        MenuItem057.Caption = LookupString(StringTable.Lookup(1677805));
        MenuItem058.Caption = LookupString(StringTable.Lookup(1677811));
        MenuItem059.Caption = LookupString(StringTable.Lookup(1677817));
        MenuItem060.Caption = LookupString(StringTable.Lookup(1677823));
        RibbonGroup08.Text = LookupString(StringTable.Lookup(1677765));
        MenuItem061.Caption = LookupString(StringTable.Lookup(1677771));
        MenuItem062.Caption = LookupString(StringTable.Lookup(1677777));
        MenuItem063.Caption = LookupString(StringTable.Lookup(1677783));
        MenuItem064.Caption = LookupString(StringTable.Lookup(1677789));
        MenuItem065.Caption = LookupString(StringTable.Lookup(1676835));
        fourthViewButton.Caption = LookupString(StringTable.Lookup(1676841));
        MenuItem066.Caption = LookupString(StringTable.Lookup(1676847));
        secondViewButton.Caption = LookupString(StringTable.Lookup(1676853));
        caption = LookupString(StringTable.Lookup(1676859));
        if (!string.IsNullOrEmpty(caption))
        {
            MenuItem067.Caption = caption;
        }
        PageGroup06.Text = LookupString(StringTable.Lookup(1676801));
        DefaultItem.Caption = LookupString(StringTable.Lookup(1676807));
        MenuItem068.Caption = LookupString(StringTable.Lookup(1676813));
        MenuItem069.Caption = LookupString(StringTable.Lookup(979872));
        RibbonGroup11.Text = LookupString(StringTable.Lookup(1677619));
        MenuItem070.Caption = LookupString(StringTable.Lookup(1676819));
        MenuItem071.Caption = LookupString(StringTable.Lookup(1676825));
        MenuItem072.Caption = LookupString(StringTable.Lookup(1676831));
        MenuItem073.Caption = LookupString(StringTable.Lookup(1676901));
        MenuItem074.Caption = LookupString(StringTable.Lookup(1676907));
        MenuItem075.Caption = LookupString(StringTable.Lookup(1676913));
        MenuItem076.Caption = LookupString(StringTable.Lookup(1677625));
        MenuItem077.Caption = LookupString(StringTable.Lookup(1677631));
        PageGroup07.Text = LookupString(StringTable.Lookup(1676919));
        MenuItem078.Caption = LookupString(StringTable.Lookup(1370915));
        MenuItem079.Caption = LookupString(StringTable.Lookup(1370921));
        MenuItem080.Caption = LookupString(StringTable.Lookup(1370927));
        MenuItem081.Caption = LookupString(StringTable.Lookup(1370933));
        MenuItem082.Caption = LookupString(StringTable.Lookup(1676925));
        MenuItem083.Caption = LookupString(StringTable.Lookup(1676867));
        caption = LookupString(StringTable.Lookup(1676873));
        if (!string.IsNullOrEmpty(caption))
        {
            MenuItem084.Caption = caption;
        }
        caption = LookupString(StringTable.Lookup(1676879));
        if (!string.IsNullOrEmpty(caption))
        {
            MenuItem085.Caption = caption;
        }
        caption = LookupString(StringTable.Lookup(1676885));
        if (!string.IsNullOrEmpty(caption))
        {
            MenuItem086.Caption = caption;
        }
        MenuItem087.Caption = LookupString(StringTable.Lookup(1676891));
        MenuItem088.Caption = LookupString(StringTable.Lookup(1676961));
        MenuItem089.Caption = LookupString(StringTable.Lookup(1676967));
        MenuItem090.Caption = LookupString(StringTable.Lookup(1676973));
        PageGroup08.Text = LookupString(StringTable.Lookup(1676979));
        MenuItem091.Caption = LookupString(StringTable.Lookup(1676985));
        MenuItem092.Caption = LookupString(StringTable.Lookup(1676991));
        MenuItem093.Caption = LookupString(StringTable.Lookup(1677619));
        PageGroup09.Text = LookupString(StringTable.Lookup(1676933));
        MenuItem094.Caption = LookupString(StringTable.Lookup(1676939));
        MenuItem095.Caption = LookupString(StringTable.Lookup(1676945));
        MenuItem096.Caption = LookupString(StringTable.Lookup(1677619));
        PageGroup10.Text = LookupString(StringTable.Lookup(1676951));
        PageGroup11.Text = LookupString(StringTable.Lookup(1676957));
        MenuItem097.Caption = LookupString(StringTable.Lookup(1677027));
        MenuItem098.Caption = LookupString(StringTable.Lookup(1677033));
        PageGroup12.Text = LookupString(StringTable.Lookup(1677039));
        MenuItem099.Caption = LookupString(StringTable.Lookup(1677045));
        MenuItem100.Caption = LookupString(StringTable.Lookup(1677051));
        MenuItem101.Caption = LookupString(StringTable.Lookup(1676993));
        PageGroup13.Text = LookupString(StringTable.Lookup(1677619));
        MenuItem102.Caption = LookupString(StringTable.Lookup(1677625));
        MenuItem103.Caption = LookupString(StringTable.Lookup(1677631));
        MenuItem104.Caption = LookupString(StringTable.Lookup(1676999));
        MenuItem105.Caption = LookupString(StringTable.Lookup(1677005));
        MenuItem106.Caption = LookupString(StringTable.Lookup(1677011));
        MenuItem107.Caption = LookupString(StringTable.Lookup(1677017));
        MenuItem108.Caption = LookupString(StringTable.Lookup(1677023));
        MenuItem109.Caption = LookupString(StringTable.Lookup(1677093));
        MenuItem110.Caption = LookupString(StringTable.Lookup(1677099));
        MenuItem111.Caption = LookupString(StringTable.Lookup(1677105));
        MenuItem112.Caption = LookupString(StringTable.Lookup(1677111));
        MenuItem113.Caption = LookupString(StringTable.Lookup(1677117));
        MenuItem114.Caption = LookupString(StringTable.Lookup(1677059));
        MenuItem115.Caption = MenuItem020.Caption;
        MenuItem116.Caption = MenuItem050.Caption;
        caption = LookupString(StringTable.Lookup(1677065));
        if (!string.IsNullOrEmpty(caption))
        {
            MenuItem117.Caption = caption;
        }
        CommandButton23.Caption = LookupString(StringTable.Lookup(1677071));
        PageGroup14.Text = LookupString(StringTable.Lookup(1677077));
        MenuItem118.Caption = LookupString(StringTable.Lookup(1677083));
        MenuItem119.Caption = LookupString(StringTable.Lookup(1677153));
        MenuItem120.Caption = LookupString(StringTable.Lookup(1677159));
        MenuItem121.Caption = LookupString(StringTable.Lookup(1677165));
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
        MenuItem122.Caption = LookupString(StringTable.Lookup(1677243));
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
        MenuItem123.Caption = LookupString(StringTable.Lookup(1677263));
        PageGroup17.Text = LookupString(StringTable.Lookup(1677269));
        MenuItem124.Caption = LookupString(StringTable.Lookup(1677275));
        PageGroup18.Text = LookupString(StringTable.Lookup(1676321));
        MenuItem125.Caption = LookupString(StringTable.Lookup(1676327));
        MenuItem126.Caption = LookupString(StringTable.Lookup(1676333));
        MenuItem127.Caption = LookupString(StringTable.Lookup(1676339));
        MenuItem128.Caption = LookupString(StringTable.Lookup(1676345));
        MenuItem129.Caption = LookupString(StringTable.Lookup(1676351));
        MenuItem130.Caption = LookupString(StringTable.Lookup(1676293));
        caption = LookupString(StringTable.Lookup(1676299));
        if (!string.IsNullOrEmpty(caption))
        {
            MenuItem131.Caption = caption;
        }
        PageGroup19.Text = LookupString(StringTable.Lookup(1676305));
        MenuItem132.Caption = LookupString(StringTable.Lookup(1676311));
        MenuItem133.Caption = LookupString(StringTable.Lookup(1676317));
        MenuItem134.Caption = LookupString(StringTable.Lookup(1676387));
        PageGroup20.Text = LookupString(StringTable.Lookup(1676393));
        MenuItem135.Caption = LookupString(StringTable.Lookup(1676399));
        MenuItem136.Caption = LookupString(StringTable.Lookup(1676405));
        MenuItem137.Caption = LookupString(StringTable.Lookup(1676411));
        PageGroup21.Text = LookupString(StringTable.Lookup(1676353));
        PageGroup22.Text = LookupString(StringTable.Lookup(1676359));
        PageGroup23.Text = LookupString(StringTable.Lookup(1676365));
        PageGroup24.Text = LookupString(StringTable.Lookup(1676371));
        MenuItem138.Caption = LookupString(StringTable.Lookup(1676377));
        RibbonGroup03.Text = LookupString(StringTable.Lookup(1676383));
        PageGroup25.Text = LookupString(StringTable.Lookup(1676453));
        PageGroup26.Text = LookupString(StringTable.Lookup(1676459));
        PageGroup27.Text = PageGroup23.Text;
        MenuItem139.Caption = MenuItem138.Caption;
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
        MenuItem140.Caption = LookupString(StringTable.Lookup(1676437));
        MenuItem141.Caption = LookupString(StringTable.Lookup(1676443));
    }
}
