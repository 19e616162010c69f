/*
 * Fills the main form's ribbon with display text: each page, group and bar item gets the string
 * that GetWord returns for a key read through EncodedStrings.Get. ApplyMenuCaptions is the only
 * method here and runs straight through, so the order of the assignments is the order in which the
 * captions are written. Nine of the lookups are guarded so that an empty result leaves the
 * existing caption in place. Some captions are built from others set earlier in the same call,
 * either by copying them or by appending a fixed EncodedStrings value, so those lines depend on
 * the earlier assignments having already run.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.Data.SqlClient;

namespace LorveNia
{
    public partial class FrmMain: Form
    {
        /// <summary>
        /// Takes no input and returns nothing; its only effect is on the Text of ribbon pages and
        /// groups and the Caption of bar items held in this form's fields. Every field it touches
        /// is dereferenced, so all of them must exist before the call, or a NullReferenceException
        /// stops the method. An exception from any lookup also stops it partway, leaving every
        /// later control with the text it had before.
        /// </summary>
        private void ApplyMenuCaptions()
        {
            // Holds a lookup result only for the guarded assignments, where the value must be
            // tested before it is used; it is overwritten by each guarded lookup and carries
            // nothing from one to the next.
            string text;

            // rip_ContactAlert.Text is set again a few lines below with a different key, and that
            // later value is the one left when the method returns, so changing only this key has
            // no visible effect.
            rip_ContactAlert.Text = GetWord(EncodedStrings.Get(491833));
            ripSystem.Text = GetWord(EncodedStrings.Get(491827));

            // Bar items take their text through Caption, while ribbon pages and groups take it
            // through Text; the same lookup pattern serves both.
            bbiBackup.Caption = GetWord(EncodedStrings.Get(491829));
            bbiRestore.Caption = GetWord(EncodedStrings.Get(491823));
            bbiExit.Caption = GetWord(EncodedStrings.Get(491809));
            bbiChangePassword.Caption = GetWord(EncodedStrings.Get(491995));
            bbiIndividualChangePassword.Caption = GetWord(EncodedStrings.Get(491997));
            // This second assignment to rip_ContactAlert.Text replaces the value written at the
            // start of the method.
            rip_ContactAlert.Text = GetWord(EncodedStrings.Get(491991));
            bbiActivationRenew.Caption = GetWord(EncodedStrings.Get(491977));
            bbiUserCounter.Caption = GetWord(EncodedStrings.Get(491971));
            bbiReadOnlySetting.Caption = GetWord(EncodedStrings.Get(71193));
            bbiItem1.Caption = GetWord(EncodedStrings.Get(491973));

            // Guarded form: the caption changes only when GetWord gives a non-null, non-empty
            // string. For example, if the lookup yields an empty string, bbiWConfigurator keeps
            // its previous caption, whereas an unguarded line such as the one for bbiBackup would
            // set its caption to empty.
            text = GetWord(EncodedStrings.Get(492031));
            if (!String.IsNullOrEmpty((text)))
            {
                bbiWConfigurator.Caption = text;
            }

            bbiFindCriteria.Caption = GetWord(EncodedStrings.Get(492017));
            bbiVoucherSetup.Caption = GetWord(EncodedStrings.Get(492011));
            bbiExchangeRateSetup.Caption = GetWord(EncodedStrings.Get(492013));
            rip_AccountSetup.Text = GetWord(EncodedStrings.Get(492007));
            bbiAccountClassSetup.Caption = GetWord(EncodedStrings.Get(491929));
            bbiSubsidiarySetup.Caption = GetWord(EncodedStrings.Get(491923));
            bbiItem2.Caption = GetWord(EncodedStrings.Get(491925));
            bbiItem3.Caption = GetWord(EncodedStrings.Get(491919));
            bbiItem4.Caption = GetWord(EncodedStrings.Get(491905));

            // Each of these three captions is the caption just set on bbiItem2, bbiItem3 or
            // bbiItem4 with a suffix appended. The suffix goes straight from EncodedStrings.Get
            // and is not passed through GetWord, so it is the same in every language GetWord may
            // return. These lines must stay after the three lookups they read; moved above them,
            // they would extend whatever caption those items held before.
            bbiItem5.Caption = bbiItem2.Caption + EncodedStrings.Get(31179);
            bbiItem6.Caption = bbiItem3.Caption + EncodedStrings.Get(31179);
            bbiItem7.Caption = bbiItem4.Caption + EncodedStrings.Get(31179);
            bbiItem8.Caption = GetWord(EncodedStrings.Get(491963));
            // Key 491965 is used again for ripGroup4, ripGroup7, bbiItem85, bbiItem88 and
            // ripGroup14, so all of these controls show identical text.
            ripGroup1.Text = GetWord(EncodedStrings.Get(491965));
            // The key pair used here for bbiItem9 and bbiItem10 is repeated for bbiItem40/41,
            // bbiItem68/69 and bbiItem94/95, so each of those pairs matches this one.
            bbiItem9.Caption = GetWord(EncodedStrings.Get(491959));
            bbiItem10.Caption = GetWord(EncodedStrings.Get(491945));
            bbiItem11.Caption = GetWord(EncodedStrings.Get(491939));
            bbiItem12.Caption = GetWord(EncodedStrings.Get(491941));
            bbiItem13.Caption = GetWord(EncodedStrings.Get(491615));
            bbiItem14.Caption = GetWord(EncodedStrings.Get(491601));
            bbiItem15.Caption = GetWord(EncodedStrings.Get(491595));
            bbiItem16.Caption = GetWord(EncodedStrings.Get(491597));
            bbiItem17.Caption = GetWord(EncodedStrings.Get(491591));
            bbiItem18.Caption = GetWord(EncodedStrings.Get(491641));
            bbiItem19.Caption = GetWord(EncodedStrings.Get(491635));
            bbiItem20.Caption = GetWord(EncodedStrings.Get(491637));
            ripGroup2.Text = GetWord(EncodedStrings.Get(491631));
            bbiItem21.Caption = GetWord(EncodedStrings.Get(491617));
            bbiItem22.Caption = GetWord(EncodedStrings.Get(491547));
            bbiItem23.Caption = GetWord(EncodedStrings.Get(491549));
            bbiItem24.Caption = GetWord(EncodedStrings.Get(491543));
            bbiItem25.Caption = GetWord(EncodedStrings.Get(491529));
            bbiItem26.Caption = GetWord(EncodedStrings.Get(491523));
            bbiItem27.Caption = GetWord(EncodedStrings.Get(491525));

            // Guarded like the earlier case: an empty lookup leaves bbiItem28 with its current
            // caption.
            text = GetWord(EncodedStrings.Get(491583));
            if (!String.IsNullOrEmpty((text)))
            {
                bbiItem28.Caption = text;
            }

            ripGroup3.Text = GetWord(EncodedStrings.Get(491569));
            bbiItem29.Caption = GetWord(EncodedStrings.Get(491563));
            bbiItem30.Caption = GetWord(EncodedStrings.Get(491565));
            bbiItem31.Caption = GetWord(EncodedStrings.Get(491559));
            bbiItem32.Caption = GetWord(EncodedStrings.Get(491737));
            bbiItem33.Caption = GetWord(EncodedStrings.Get(491731));
            bbiItem34.Caption = GetWord(EncodedStrings.Get(491733));
            // Same derivation as for bbiItem5 to bbiItem7, here based on bbiItem32 to bbiItem34,
            // which must already be set a few lines above.
            bbiItem35.Caption = bbiItem32.Caption + EncodedStrings.Get(31179);
            bbiItem36.Caption = bbiItem33.Caption + EncodedStrings.Get(31179);
            bbiItem37.Caption = bbiItem34.Caption + EncodedStrings.Get(31179);
            bbiItem38.Caption = GetWord(EncodedStrings.Get(491727));
            bbiItem39.Caption = GetWord(EncodedStrings.Get(491713));
            // Shares its key with ripGroup1, so both groups carry the same heading.
            ripGroup4.Text = GetWord(EncodedStrings.Get(491965));
            bbiItem40.Caption = GetWord(EncodedStrings.Get(491959));
            bbiItem41.Caption = GetWord(EncodedStrings.Get(491945));
            bbiItem42.Caption = GetWord(EncodedStrings.Get(491771));
            bbiItem43.Caption = GetWord(EncodedStrings.Get(491773));
            bbiItem44.Caption = GetWord(EncodedStrings.Get(491767));
            bbiItem45.Caption = GetWord(EncodedStrings.Get(491753));
            bbiItem46.Caption = GetWord(EncodedStrings.Get(491747));
            bbiItem47.Caption = GetWord(EncodedStrings.Get(491749));
            bbiItem48.Caption = GetWord(EncodedStrings.Get(491679));
            bbiItem49.Caption = GetWord(EncodedStrings.Get(491665));
            ripGroup5.Text = GetWord(EncodedStrings.Get(491659));
            bbiItem50.Caption = GetWord(EncodedStrings.Get(491661));
            bbiItem51.Caption = GetWord(EncodedStrings.Get(491655));
            bbiItem52.Caption = GetWord(EncodedStrings.Get(491705));
            bbiItem53.Caption = GetWord(EncodedStrings.Get(491699));
            bbiItem54.Caption = GetWord(EncodedStrings.Get(491701));
            bbiItem55.Caption = GetWord(EncodedStrings.Get(491695));
            bbiItem56.Caption = GetWord(EncodedStrings.Get(491681));
            bbiItem57.Caption = GetWord(EncodedStrings.Get(492379));

            // Guarded: bbiItem58 keeps its caption when the lookup result is null or empty.
            text = GetWord(EncodedStrings.Get(492381));
            if (!String.IsNullOrEmpty((text)))
            {
                bbiItem58.Caption = text;
            }

            ripGroup6.Text = GetWord(EncodedStrings.Get(492375));
            bbiItem59.Caption = GetWord(EncodedStrings.Get(492361));
            bbiItem60.Caption = GetWord(EncodedStrings.Get(492355));
            bbiItem61.Caption = GetWord(EncodedStrings.Get(492357));
            // Another group that reuses the shared key 491965; replacing it with a distinct key is
            // the way to give this group its own text.
            ripGroup7.Text = GetWord(EncodedStrings.Get(491965));
            bbiItem62.Caption = GetWord(EncodedStrings.Get(492415));
            bbiItem63.Caption = GetWord(EncodedStrings.Get(492401));
            bbiItem64.Caption = GetWord(EncodedStrings.Get(492395));
            bbiItem65.Caption = GetWord(EncodedStrings.Get(492397));
            bbiItem66.Caption = GetWord(EncodedStrings.Get(492391));
            bbiItem67.Caption = GetWord(EncodedStrings.Get(492313));
            bbiItem68.Caption = GetWord(EncodedStrings.Get(491959));
            bbiItem69.Caption = GetWord(EncodedStrings.Get(491945));
            ripGroup8.Text = GetWord(EncodedStrings.Get(492307));
            bbiItem70.Caption = GetWord(EncodedStrings.Get(492309));
            bbiItem71.Caption = GetWord(EncodedStrings.Get(492303));
            bbiItem72.Caption = GetWord(EncodedStrings.Get(492289));
            bbiItem73.Caption = GetWord(EncodedStrings.Get(492347));
            bbiItem74.Caption = GetWord(EncodedStrings.Get(492349));
            bbiItem75.Caption = GetWord(EncodedStrings.Get(492343));

            // Three separate guards in a row: each of bbiItem76, bbiItem77 and bbiItem78 is tested
            // on its own, so an empty result for one does not stop the other two from being set.
            text = GetWord(EncodedStrings.Get(492329));
            if (!String.IsNullOrEmpty((text)))
            {
                bbiItem76.Caption = text;
            }

            text = GetWord(EncodedStrings.Get(492323));
            if (!String.IsNullOrEmpty((text)))
            {
                bbiItem77.Caption = text;
            }

            text = GetWord(EncodedStrings.Get(492325));
            if (!String.IsNullOrEmpty((text)))
            {
                bbiItem78.Caption = text;
            }

            bbiItem79.Caption = GetWord(EncodedStrings.Get(492511));
            bbiItem80.Caption = GetWord(EncodedStrings.Get(492497));
            bbiItem81.Caption = GetWord(EncodedStrings.Get(492491));
            bbiItem82.Caption = GetWord(EncodedStrings.Get(492493));
            ripGroup9.Text = GetWord(EncodedStrings.Get(492487));
            bbiItem83.Caption = GetWord(EncodedStrings.Get(492537));
            bbiItem84.Caption = GetWord(EncodedStrings.Get(492531));
            // A bar item that reuses the shared group key, so its caption matches the text of
            // ripGroup1 and the other groups that use it.
            bbiItem85.Caption = GetWord(EncodedStrings.Get(491965));
            ripGroup10.Text = GetWord(EncodedStrings.Get(492533));
            bbiItem86.Caption = GetWord(EncodedStrings.Get(492527));
            bbiItem87.Caption = GetWord(EncodedStrings.Get(492513));
            bbiItem88.Caption = GetWord(EncodedStrings.Get(491965));
            ripGroup11.Text = GetWord(EncodedStrings.Get(492443));
            ripGroup12.Text = GetWord(EncodedStrings.Get(492445));
            bbiItem89.Caption = GetWord(EncodedStrings.Get(492439));
            bbiItem90.Caption = GetWord(EncodedStrings.Get(492425));
            ripGroup13.Text = GetWord(EncodedStrings.Get(492419));
            bbiItem91.Caption = GetWord(EncodedStrings.Get(492421));
            bbiItem92.Caption = GetWord(EncodedStrings.Get(492479));
            bbiItem93.Caption = GetWord(EncodedStrings.Get(492465));
            ripGroup14.Text = GetWord(EncodedStrings.Get(491965));
            bbiItem94.Caption = GetWord(EncodedStrings.Get(491959));
            bbiItem95.Caption = GetWord(EncodedStrings.Get(491945));
            bbiItem96.Caption = GetWord(EncodedStrings.Get(492459));
            bbiItem97.Caption = GetWord(EncodedStrings.Get(492461));
            bbiItem98.Caption = GetWord(EncodedStrings.Get(492455));
            bbiItem99.Caption = GetWord(EncodedStrings.Get(492121));
            bbiItem100.Caption = GetWord(EncodedStrings.Get(492115));
            bbiItem101.Caption = GetWord(EncodedStrings.Get(492117));
            bbiItem102.Caption = GetWord(EncodedStrings.Get(492111));
            bbiItem103.Caption = GetWord(EncodedStrings.Get(492097));
            bbiItem104.Caption = GetWord(EncodedStrings.Get(492155));
            bbiItem105.Caption = GetWord(EncodedStrings.Get(492157));
            bbiItem106.Caption = GetWord(EncodedStrings.Get(492151));
            // Copies rather than looks up: bbiItem107 takes the caption already written to
            // bbiItem8 and bbiItem108 takes that of bbiItem38. Because these copy the current
            // value, they depend on those earlier assignments; a change to either source key also
            // changes these two.
            bbiItem107.Caption = bbiItem8.Caption;
            bbiItem108.Caption = bbiItem38.Caption;

            // Guarded: bbiItem109 is only updated when the lookup yields text.
            text = GetWord(EncodedStrings.Get(492137));
            if (!String.IsNullOrEmpty((text)))
            {
                bbiItem109.Caption = text;
            }

            bbiItem110.Caption = GetWord(EncodedStrings.Get(492131));
            ripGroup15.Text = GetWord(EncodedStrings.Get(492133));
            bbiItem111.Caption = GetWord(EncodedStrings.Get(492063));
            bbiItem112.Caption = GetWord(EncodedStrings.Get(492049));
            bbiItem113.Caption = GetWord(EncodedStrings.Get(492043));
            bbiItem114.Caption = GetWord(EncodedStrings.Get(492045));
            bbiItem115.Caption = GetWord(EncodedStrings.Get(492039));
            ripGroup16.Text = GetWord(EncodedStrings.Get(492089));
            bbiItem116.Caption = GetWord(EncodedStrings.Get(492083));
            bbiItem117.Caption = GetWord(EncodedStrings.Get(492085));
            bbiItem118.Caption = GetWord(EncodedStrings.Get(492079));
            bbiItem119.Caption = GetWord(EncodedStrings.Get(492065));
            bbiItem120.Caption = GetWord(EncodedStrings.Get(492251));
            bbiItem121.Caption = GetWord(EncodedStrings.Get(492253));
            bbiItem122.Caption = GetWord(EncodedStrings.Get(492247));
            bbiItem123.Caption = GetWord(EncodedStrings.Get(492233));
            bbiItem124.Caption = GetWord(EncodedStrings.Get(492227));
            bbiItem125.Caption = GetWord(EncodedStrings.Get(492229));
            bbiItem126.Caption = GetWord(EncodedStrings.Get(492287));
            bbiItem127.Caption = GetWord(EncodedStrings.Get(492273));
            bbiItem128.Caption = GetWord(EncodedStrings.Get(492267));
            bbiItem129.Caption = GetWord(EncodedStrings.Get(492269));
            bbiItem130.Caption = GetWord(EncodedStrings.Get(492263));
            bbiItem131.Caption = GetWord(EncodedStrings.Get(492185));
            bbiItem132.Caption = GetWord(EncodedStrings.Get(492179));
            bbiItem133.Caption = GetWord(EncodedStrings.Get(492181));
            bbiItem134.Caption = GetWord(EncodedStrings.Get(492175));
            bbiItem135.Caption = GetWord(EncodedStrings.Get(492161));
            bbiItem136.Caption = GetWord(EncodedStrings.Get(492219));
            bbiItem137.Caption = GetWord(EncodedStrings.Get(492221));

            // Guarded: an empty result keeps the caption that bbiItem138 already has.
            text = GetWord(EncodedStrings.Get(492215));
            if (!String.IsNullOrEmpty((text)))
            {
                bbiItem138.Caption = text;
            }

            ripGroup17.Text = GetWord(EncodedStrings.Get(492201));
            bbiItem139.Caption = GetWord(EncodedStrings.Get(492195));
            ripGroup18.Text = GetWord(EncodedStrings.Get(492197));
            bbiItem140.Caption = GetWord(EncodedStrings.Get(494943));
            ripGroup19.Text = GetWord(EncodedStrings.Get(494929));
            bbiItem141.Caption = GetWord(EncodedStrings.Get(494923));
            bbiItem142.Caption = GetWord(EncodedStrings.Get(494925));
            bbiItem143.Caption = GetWord(EncodedStrings.Get(494919));
            bbiItem144.Caption = GetWord(EncodedStrings.Get(494969));
            bbiItem145.Caption = GetWord(EncodedStrings.Get(494963));
            bbiItem146.Caption = GetWord(EncodedStrings.Get(494965));

            // Guarded: bbiItem147 changes only for a non-empty lookup result.
            text = GetWord(EncodedStrings.Get(494959));
            if (!String.IsNullOrEmpty((text)))
            {
                bbiItem147.Caption = text;
            }

            ripGroup20.Text = GetWord(EncodedStrings.Get(494945));
            bbiItem148.Caption = GetWord(EncodedStrings.Get(494875));
            bbiItem149.Caption = GetWord(EncodedStrings.Get(494877));
            bbiItem150.Caption = GetWord(EncodedStrings.Get(494871));
            ripGroup21.Text = GetWord(EncodedStrings.Get(494857));
            bbiItem151.Caption = GetWord(EncodedStrings.Get(494851));
            bbiItem152.Caption = GetWord(EncodedStrings.Get(494853));
            bbiItem153.Caption = GetWord(EncodedStrings.Get(494911));
            ripGroup22.Text = GetWord(EncodedStrings.Get(494897));
            ripGroup23.Text = GetWord(EncodedStrings.Get(494891));
            ripGroup24.Text = GetWord(EncodedStrings.Get(494893));
            ripGroup25.Text = GetWord(EncodedStrings.Get(494887));
            bbiItem154.Caption = GetWord(EncodedStrings.Get(495065));
            ripGroup26.Text = GetWord(EncodedStrings.Get(495059));
            ripGroup27.Text = GetWord(EncodedStrings.Get(495061));
            ripGroup28.Text = GetWord(EncodedStrings.Get(495055));
            // ripGroup29 mirrors ripGroup24 and bbiItem155 mirrors bbiItem154, both set above;
            // each copy is taken once, so a later change to the source is not reflected.
            ripGroup29.Text = ripGroup24.Text;
            bbiItem155.Caption = bbiItem154.Caption;
            ripGroup30.Text = GetWord(EncodedStrings.Get(495041));
            // ripGroup31, ripGroup32, ripGroup37 and ripGroup38 all copy ripGroup26, so the key
            // used for ripGroup26 decides the text of all five groups.
            ripGroup31.Text = ripGroup26.Text;
            ripGroup32.Text = ripGroup26.Text;
            ripGroup33.Text = GetWord(EncodedStrings.Get(495099));
            ripGroup34.Text = GetWord(EncodedStrings.Get(495101));
            ripGroup35.Text = GetWord(EncodedStrings.Get(495095));
            ripGroup36.Text = GetWord(EncodedStrings.Get(495081));
            ripGroup37.Text = ripGroup26.Text;
            ripGroup38.Text = ripGroup26.Text;

            // The last lookups; nothing after them reads these captions, so they can be reordered
            // among themselves without affecting any other control.
            ripGroup39.Text = GetWord(EncodedStrings.Get(495075));
            bbiItem156.Caption = GetWord(EncodedStrings.Get(495077));
            bbiItem157.Caption = GetWord(EncodedStrings.Get(495007));
        }
    }
}
