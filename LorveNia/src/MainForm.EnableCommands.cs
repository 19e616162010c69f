/*
 * Turns on one or two of the main form's fields, chosen by a MenuCommands.ExitMode value.
 * EnableBarItem is a single switch that maps each handled value to its field and sets that field's
 * Enabled property to true. Nothing here ever sets Enabled to false, so a field stays enabled
 * after the call until other code changes it. The calls share no state apart from those Enabled
 * flags, so they can be made in any order and repeated. Enabling several items takes one call per
 * value.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;

public partial class MainForm : Form
{
    /// <summary>
    /// Takes one ExitMode value and returns nothing; its only effect is on the Enabled property of
    /// the matched field. Nothing is checked before the switch, so calling it for a field that is
    /// already enabled just assigns true again. Example: EnableBarItem(MenuCommands.ExitMode.Item0)
    /// sets barItem01.Enabled to true and returns.
    /// </summary>
    public void EnableBarItem(MenuCommands.ExitMode e)
    {
        // The switch has no default branch. A value with no case, such as Item3, Item5 or Item7,
        // passes through without any effect and without an exception. The same holds for any
        // integer cast to ExitMode that matches no listed case. To make a new value do something,
        // add a case for it here, because the enum itself does not decide which field is touched.
        switch (e)
        {
            // Item0, Item1 and Item2 map to barItem01, barItem02 and barItem03 in step. That
            // alignment does not continue further down: the enum's numbers and the fields' numbers
            // are unrelated, so each mapping must be read from its own case.
            case MenuCommands.ExitMode.Item0:
                barItem01.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item1:
                barItem02.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item2:
                barItem03.Enabled = true;
                break;
            // Item4 goes to CommandButton01, Item6 to CommandButton06 and Item8 to
            // CommandButton18. Neither the enum number nor the field number can be used to predict
            // the other.
            case MenuCommands.ExitMode.Item4:
                CommandButton01.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item6:
                CommandButton06.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item8:
                CommandButton18.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item9:
                CommandButton07.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item10:
                CommandButton13.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item11:
                CommandButton12.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item12:
                CommandButton15.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item13:
                barItem04.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item15:
                ToolbarButton22.Enabled = true;
                break;
            // SettingsItem, and further down DefaultItem and CloseItem, are handled exactly like
            // the numbered fields: one value, one field, Enabled set to true and nothing else.
            case MenuCommands.ExitMode.Item21:
                SettingsItem.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item22:
                barItem05.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item39:
                SuperTipButton17.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item41:
                SuperTipButton18.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item42:
                SuperTipButton19.Enabled = true;
                break;
            // Item51 has no case between Item50 and Item52, so passing it does nothing. Its
            // neighbours Item49, Item50, Item52 and Item53 enable ToolbarButton01,
            // ToolbarButton02, ToolbarButton05 and ToolbarButton06.
            case MenuCommands.ExitMode.Item49:
                ToolbarButton01.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item50:
                ToolbarButton02.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item52:
                ToolbarButton05.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item53:
                ToolbarButton06.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item55:
                ToolbarButton102.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item58:
                ToolbarButton26.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item59:
                ToolbarButton27.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item60:
                ToolbarButton28.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item61:
                ToolbarButton29.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item62:
                ToolbarButton30.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item63:
                ToolbarButton31.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item68:
                SuperTipButton23.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item70:
                SuperTipButton21.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item71:
                SuperTipButton22.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item74:
                CommandButton14.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item75:
                DefaultItem.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item76:
                barItem06.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item77:
                barItem07.Enabled = true;
                break;
            // C# names are case-sensitive, so toolbarButton02 here and ToolbarButton02 under
            // Item50 are two different fields. Changing the case of a name in a case would enable
            // a different member, or fail to compile if no such field exists. The same pairing
            // occurs for toolbarButton01 and ToolbarButton01, toolbarButton07 and ToolbarButton07,
            // and others.
            case MenuCommands.ExitMode.Item79:
                toolbarButton02.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item80:
                toolbarButton07.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item81:
                toolbarButton10.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item82:
                toolbarButton11.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item83:
                toolbarButton01.Enabled = true;
                break;
            // ToolbarButton1 is a separate field from ToolbarButton01, just as ToolbarButton3 is
            // separate from ToolbarButton03. A leading zero makes a distinct identifier, so the
            // two must not be swapped when editing a case.
            case MenuCommands.ExitMode.Item84:
                ToolbarButton1.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item85:
                ToolbarButton15.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item86:
                ToolbarButton10.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item87:
                ToolbarButton12.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item88:
                ToolbarButton7.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item89:
                barItem08.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item90:
                CloseItem.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item94:
                CommandButton23.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item99:
                ToolbarButton202.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item101:
                CommandButton17.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item102:
                barItem09.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item103:
                barItem10.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item104:
                toolbarButton04.Enabled = true;
                break;
            // Item105 is one of only two cases that enable two fields at once. One call sets both
            // toolbarButton22 and ToolbarButton03 to enabled, in that order, before the break.
            // Dropping either line would leave that field's state unchanged whenever this value is
            // passed.
            case MenuCommands.ExitMode.Item105:
                toolbarButton22.Enabled = true;
                ToolbarButton03.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item106:
                ToolbarButton3.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item107:
                barItem11.Enabled = true;
                break;
            // Item108 is the other two-field case: a single call turns on both ToolbarButton19 and
            // ToolbarButton07. Every other case in this switch sets exactly one field.
            case MenuCommands.ExitMode.Item108:
                ToolbarButton19.Enabled = true;
                ToolbarButton07.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item109:
                CommandButton24.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item110:
                CommandButton09.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item112:
                ToolbarButton23.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item113:
                ToolbarButton32.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item114:
                ToolbarButton33.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item115:
                ToolbarButton2.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item116:
                barItem12.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item117:
                barItem13.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item118:
                barItem14.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item123:
                barItem15.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item124:
                barItem16.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item125:
                barItem17.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item126:
                ToolbarButton112.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item127:
                ToolbarButton122.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item129:
                ToolbarButton09.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item130:
                ToolbarButton16.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item131:
                ToolbarButton17.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item132:
                ToolbarButton18.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item133:
                toolbarButton13.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item134:
                toolbarButton14.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item135:
                toolbarButton15.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item136:
                ToolbarButton14.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item137:
                ToolbarButton152.Enabled = true;
                break;
            // Item138 has no case, so only Item137 and Item139 here change anything, enabling
            // ToolbarButton152 and ToolbarButton162. The same applies to Item142, which falls
            // between Item141 and Item143.
            case MenuCommands.ExitMode.Item139:
                ToolbarButton162.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item140:
                ToolbarButton172.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item141:
                ToolbarButton182.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item143:
                ToolbarButton192.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item144:
                ToolbarButton212.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item145:
                CommandButton19.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item146:
                ToolbarButton8.Enabled = true;
                break;
            // No value between Item146 and Item167 has a case. Item167 to Item170 then map to
            // CommandButton02 to CommandButton05 in order. Item171 is again unhandled, and Item172
            // enables CommandButton20.
            case MenuCommands.ExitMode.Item167:
                CommandButton02.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item168:
                CommandButton03.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item169:
                CommandButton04.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item170:
                CommandButton05.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item172:
                CommandButton20.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item178:
                ToolbarButton9.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item179:
                ToolbarButton20.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item180:
                toolbarButton21.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item181:
                barItem18.Enabled = true;
                break;
            // After Item181 the next handled value is Item202. A value numbered between Item182
            // and Item201 therefore matches no case and leaves every field unchanged.
            case MenuCommands.ExitMode.Item202:
                CommandButton10.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item203:
                CommandButton11.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item204:
                barItem19.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item205:
                barItem20.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item206:
                barItem21.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item207:
                barItem22.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item208:
                barItem23.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item209:
                ToolbarButton21.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item211:
                toolbarButton09.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item212:
                toolbarButton08.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item213:
                ToolbarButton11.Enabled = true;
                break;
            // Item228 is the only handled value between Item213 and Item261. Every other value in
            // that range leaves the form unchanged.
            case MenuCommands.ExitMode.Item228:
                toolbarButton05.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item261:
                ToolbarButton24.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item262:
                ToolbarButton25.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item264:
                CommandButton21.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item265:
                ToolbarButton132.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item268:
                ToolbarButton13.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item275:
                ToolbarButton08.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item276:
                ToolbarButton04.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item277:
                CommandButton16.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item278:
                toolbarButton12.Enabled = true;
                break;
            // thirdViewButton (Item279), fourthViewButton (Item285) and secondViewButton (Item290)
            // are each set by their own value. Enabling one does not touch the others, so a caller
            // that wants several of them enabled must call once per value.
            case MenuCommands.ExitMode.Item279:
                thirdViewButton.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item282:
                barItem24.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item283:
                barItem25.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item284:
                barItem26.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item285:
                fourthViewButton.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item286:
                toolbarButton16.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item287:
                toolbarButton17.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item288:
                barItem27.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item289:
                barItem28.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item290:
                secondViewButton.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item303:
                barItem29.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item304:
                toolbarButton20.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item305:
                barItem30.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item309:
                barItem31.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item310:
                SuperTipButton25.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item321:
                barItem32.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item322:
                barItem33.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item323:
                barItem34.Enabled = true;
                break;
            // Item324 enables toolbarButton24 and Item325 enables toolbarButton23. Likewise,
            // Item326 and Item327 map to ToolbarButton232 and ToolbarButton222. Consecutive values
            // do not always map to ascending field numbers, so each case must be checked
            // individually rather than inferred from its neighbours.
            case MenuCommands.ExitMode.Item324:
                toolbarButton24.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item325:
                toolbarButton23.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item326:
                ToolbarButton232.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item327:
                ToolbarButton222.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item332:
                toolbarButton25.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item333:
                ToolbarButton242.Enabled = true;
                break;
            // Item338 is followed directly by Item359 and then Item364. Values between them have
            // no case and fall through the switch without effect.
            case MenuCommands.ExitMode.Item338:
                barItem35.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item359:
                ToolbarButton34.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item364:
                CommandButton22.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item365:
                ToolbarButton35.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item372:
                toolbarButton26.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item373:
                toolbarButton27.Enabled = true;
                break;
            // Item379 and Item380, which enable barItem36 and barItem37, are the last cases. A
            // value beyond Item380 reaches the end of the switch with no effect, and the method
            // returns without touching any field.
            case MenuCommands.ExitMode.Item379:
                barItem36.Enabled = true;
                break;
            case MenuCommands.ExitMode.Item380:
                barItem37.Enabled = true;
                break;
        }
    }
}
