/// <summary>
/// Modes and kinds that the other version's screens and MainForm pass around (the toolbar mode,
/// the command of the last toolbar click, the prompt or warning to show). Only the members the
/// callers name; (ViewMode2)12 is the Loading mode that MainForm sets while it opens a screen.
/// </summary>
public class MenuCommands
{
    /// <summary>
    /// Members are numbered by position from zero, so a ViewMode field that is never assigned reads
    /// as AccountReport, not None or Default. Adding or moving a member changes the number of every
    /// member after it.
    /// </summary>
    public enum ViewMode
    {
        AccountReport, Add_New, App_TypeAppearance0_DarkBlue, App_TypeAppearance21_MoonGlow, Browse,
        Calendar, Default, Detail, Edit, Editing, GridReport, ImageViewer, Items, Mode1, Mode3,
        Mode4, Mode5, Mode6, Mode7, Mode8, Mode9, Mode10, Mode11, Mode12, Mode13, Mode14, Mode15,
        Mode16, Mode17, Mode18, Mode19, Mode20, Mode21, Mode22, Mode23, Mode24, Mode25, Mode26,
        Mode27, Mode28, Mode29, Mode30, Mode31, Mode33, Mode34, Mode35, Mode36, Mode37, Mode38,
        Mode39, Mode40, Mode41, Mode42, Mode43, Mode44, Mode47, Mode48, Modified, ModifiedQuery,
        Modify, None, Normal, NormalForm, Nuevo, Null, PictureViewer, PivotReport, Query, ReadOnly,
        Ready, Report, ReportOnly, View, szacAdd, szacHelp, szacNULL, 수정, 없음, 엑스비
    }
    /// <summary>
    /// Also numbered by position: Active is 0 and Loading, the thirteenth member, is 12. A member
    /// inserted before Loading would change that number, and every cast from 12 would then give
    /// another mode. Only members appended after 싱글 leave the existing numbers alone.
    /// </summary>
    public enum ViewMode2
    {
        Active, Add, AddNew, App_ActiveReportIsRecieptNoter11_DaryaftAnbar,
        App_ActiveReportIsRecieptNoter13_TahvilAnbar, App_ActiveReportIsRecieptNoter14_PasKesriAnbar,
        App_ActiveReportIsRecieptNoter15_MoneybackAnbar, Cancel, Copy, Delete, Display, Enforce,
        Loading, Exit, First, FormAccount, FormCustomer, FormDaily, FormDepartment, FormEmployee,
        FormEmployeeLevel, FormForwarder, FormFund, FormGroup, FormLevel, FormMaterial, FormPartial,
        FormRight, FormSection, FormSupplier, FormTranRefIn, FormTransport, Insert, Last, List, Next,
        Preview, Previous, Print, PrintOut, PrintPreview, Query, Refresh, Save, ViewOpen,
        szabnDelete, szabnSave, szabnUndo, 멀티, 싱글
    }
    /// <summary>
    /// Each value is set by hand, with gaps. An unset ExitMode is Item0, since its value is 0. A
    /// number with no member, such as 3, still casts to ExitMode, but Enum.IsDefined returns false
    /// for it and ToString gives the digits.
    /// </summary>
    public enum ExitMode
    {
        Item0 = 0, Item1 = 1, Item2 = 2, Item4 = 4, Item6 = 6, Item8 = 8, Item9 = 9, Item10 = 10,
        Item11 = 11, Item12 = 12, Item13 = 13, Item15 = 15, Item21 = 21, Item22 = 22, Item39 = 39,
        Item41 = 41, Item42 = 42, Item49 = 49, Item50 = 50, Item52 = 52, Item53 = 53, Item55 = 55,
        Item58 = 58, Item59 = 59, Item60 = 60, Item61 = 61, Item62 = 62, Item63 = 63, Item68 = 68,
        Item70 = 70, Item71 = 71, Item74 = 74, Item75 = 75, Item76 = 76, Item77 = 77, Item79 = 79,
        Item80 = 80, Item81 = 81, Item82 = 82, Item83 = 83, Item84 = 84, Item85 = 85, Item86 = 86,
        Item87 = 87, Item88 = 88, Item89 = 89, Item90 = 90, Item94 = 94, Item99 = 99, Item101 = 101,
        Item102 = 102, Item103 = 103, Item104 = 104, Item105 = 105, Item106 = 106, Item107 = 107,
        Item108 = 108, Item109 = 109, Item110 = 110, Item112 = 112, Item113 = 113, Item114 = 114,
        Item115 = 115, Item116 = 116, Item117 = 117, Item118 = 118, Item123 = 123, Item124 = 124,
        Item125 = 125, Item126 = 126, Item127 = 127, Item129 = 129, Item130 = 130, Item131 = 131,
        Item132 = 132, Item133 = 133, Item134 = 134, Item135 = 135, Item136 = 136, Item137 = 137,
        Item139 = 139, Item140 = 140, Item141 = 141, Item143 = 143, Item144 = 144, Item145 = 145,
        Item146 = 146, Item167 = 167, Item168 = 168, Item169 = 169, Item170 = 170, Item172 = 172,
        Item178 = 178, Item179 = 179, Item180 = 180, Item181 = 181, Item202 = 202, Item203 = 203,
        Item204 = 204, Item205 = 205, Item206 = 206, Item207 = 207, Item208 = 208, Item209 = 209,
        Item211 = 211, Item212 = 212, Item213 = 213, Item228 = 228, Item261 = 261, Item262 = 262,
        Item264 = 264, Item265 = 265, Item268 = 268, Item275 = 275, Item276 = 276, Item277 = 277,
        Item278 = 278, Item279 = 279, Item282 = 282, Item283 = 283, Item284 = 284, Item285 = 285,
        Item286 = 286, Item287 = 287, Item288 = 288, Item289 = 289, Item290 = 290, Item303 = 303,
        Item304 = 304, Item305 = 305, Item309 = 309, Item310 = 310, Item321 = 321, Item322 = 322,
        Item323 = 323, Item324 = 324, Item325 = 325, Item326 = 326, Item327 = 327, Item332 = 332,
        Item333 = 333, Item338 = 338, Item359 = 359, Item364 = 364, Item365 = 365, Item372 = 372,
        /// <summary>
        /// The members after this one have no values of their own and carry on from 1000:
        /// Authorization is 1001, Backup 1002, and so on up to 미사용 at 1015. Inserting a member into
        /// this run shifts every number after it.
        /// </summary>
        Item373 = 373, Item379 = 379, Item380 = 380, App_ActiveReportSubKind125_NoteResaid = 1000,
        Authorization, Backup, Budget, ChangePassword, CloseChild, Closed, CustomerDelegation, Dirty,
        Plan, Restore, SourceUnionForm, StockConversion, SupplierDelegation, szboosTopic, 미사용
    }
    /// <summary>
    /// Numbered by position: an unset PromptKind is AddNewRecord (0) and szamEditingItems, the
    /// last, is 8.
    /// </summary>
    public enum PromptKind
    {
        AddNewRecord, App_ActiveReportKind12_DaryaftAnbar, ConfirmDelete, Delete, DeleteReport,
        Leave_Data, SaveChanges, szamDeleteItem, szamEditingItems
    }
    /// <summary>
    /// Numbered by position: DisplayOnly is 0, which is also the value of an unset WarningKind, and
    /// szwaDuplicateRecord, the last, is 9.
    /// </summary>
    public enum WarningKind
    {
        DisplayOnly, DocumentNumberExists, DocumentNumberRequired, ManageClosing, NoRecords,
        QuantityRequired, SaveFailed, SelectItem, TrnNo, szwaDuplicateRecord
    }
}
