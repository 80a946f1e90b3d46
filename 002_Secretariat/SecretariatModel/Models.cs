/*
 * Plain data holders passed between the secretariat's data layer and its forms, with no behaviour
 * of their own. Every member is an auto-property, so an unset Guid is Guid.Empty, an unset
 * DateTime is DateTime.MinValue and an unset string or list is null. Links between types are kept
 * as Guid ids, not object references, except for the field list of SecCustomFormsModel.
 * ErjahModel, LettersModel and StructuresModel are partial, so members declared in their other
 * parts join these ones.
 */
using System;
using System.Collections.Generic;

namespace SecretariatModel
{
    /// <summary>
    /// CGlobalValue.User holds one of these for the logged-in user. Its GUserID is what
    /// EmployToUserDAL.SelectEmploy and UserDAL.SelectButtonAccess receive, and
    /// CGlobalValue.User_Name reads FullName, giving null while User is unset.
    /// </summary>
    public class UserModel
    {
        public Guid GUserID { get; set; }
        public string uID { get; set; }
        public string UserName { get; set; }
        public string FullName { get; set; }
    }

    public partial class StructuresModel
    {
        /// <summary>
        /// CGlobalValue.Structures keeps the logged-in person's positions as a list of these. The
        /// parent is a bare Guid, so any tree of positions has to be built by matching ids;
        /// SubjectModel and MainPageModel keep their parents the same way.
        /// </summary>
        public Guid GstID { get; set; }
        public string stCode { get; set; }
        public string stName { get; set; }
        public Guid GstParentID { get; set; }
    }

    public class SubjectModel
    {
        public Guid GsID { get; set; }
        public Guid GsParentID { get; set; }
        public string sCode { get; set; }
        public string sName { get; set; }
    }

    public class KelaseModel
    {
        public Guid GkID { get; set; }
        public string kCode { get; set; }
        public string kName { get; set; }
    }

    public class MainPageModel
    {
        public Guid GMainPageID { get; set; }
        public Guid GParentID { get; set; }
        public string MainPageCode { get; set; }
        public string MainPageTitle { get; set; }
        public Guid GuCode { get; set; }
        public byte ItemKind { get; set; }
    }

    public class SettingsModel
    {
        /// <summary>
        /// Each default position is held twice, as an id (GDefaultSenderSematID,
        /// GDefaultReceiverSematID) and as a display name (SenderStName, ReceiverStName). Nothing
        /// in this type keeps a pair in step, so changing an id leaves its name as it was until
        /// that is set too. The first letter numbers are ints, but NextLetterNo is a string.
        /// </summary>
        public Guid GSettingsID { get; set; }
        public string DabirName { get; set; }
        public string DabirCode { get; set; }
        public int FirstInLetterNo { get; set; }
        public int FirstOutLetterNo { get; set; }
        public Guid GDefaultSenderSematID { get; set; }
        public string SenderStName { get; set; }
        public Guid GDefaultReceiverSematID { get; set; }
        public string ReceiverStName { get; set; }
        public string Ghaleb { get; set; }
        public string NextLetterNo { get; set; }
        public string Seperate { get; set; }
        public int AccYear { get; set; }
    }

    public class GenerateLetterNoModel
    {
        /// <summary>
        /// A name and value pair, both strings, so even a numeric part is carried as text.
        /// </summary>
        public string FieldName { get; set; }
        public string FieldValue { get; set; }
    }

    public class TemplateModel
    {
        public Guid GTemplateID { get; set; }
        public string TemplateName { get; set; }
        public string Girande1 { get; set; }
        public string Girande2 { get; set; }
        public string Subject { get; set; }
    }

    /// <summary>
    /// Declares no members, so an instance carries nothing but its type.
    /// </summary>
    public class SheetRangeModel
    {
    }

    public class MessageGroupMasterModel
    {
        /// <summary>
        /// Same shape as ErjahGroupMasterModel: an id, a title and a bool Check per row.
        /// </summary>
        public Guid GMessageGroupID { get; set; }
        public string MessageGroupTitle { get; set; }
        public bool Check { get; set; }
    }

    public class MessageGroupDetailModel
    {
        /// <summary>
        /// Pairs one user with one group by id, so a user in two groups needs two rows.
        /// </summary>
        public Guid GUserID { get; set; }
        public Guid GMessageGroupID { get; set; }
    }

    public class UserKartablModel
    {
        public Guid GPersKarID { get; set; }
        public Guid GUserID { get; set; }
        public Guid GPersonID { get; set; }
        public string PersonName { get; set; }
    }

    public class EmployToUserModel
    {
        public Guid GId { get; set; }
        public Guid GEmpId { get; set; }
        public string empCode { get; set; }
        public string empName { get; set; }
        public string empFamily { get; set; }
    }

    public class CustomerEmployModel
    {
        public Guid GCustomerID { get; set; }
        public string CustNo { get; set; }
        public string CustName { get; set; }
        public int type { get; set; }
    }

    public class SmsReportModel
    {
        public Guid GSmsLogID { get; set; }
        public string Mobile { get; set; }
        public string SmsText { get; set; }
        public DateTime SendDate { get; set; }
        public string SendStatus { get; set; }
    }

    public class SecCanSendModel
    {
        /// <summary>
        /// SecCanReciveModel derives from this type and adds nothing. Both carry the same five
        /// members, and either can be passed where SecCanSendModel is expected.
        /// </summary>
        public Guid GEmpId { get; set; }
        public string empCode { get; set; }
        public string empName { get; set; }
        public string empFamily { get; set; }
        public string empFather { get; set; }
    }

    public class SecCanReciveModel : SecCanSendModel
    {
    }

    public class LovModel
    {
        public Guid GLovID { get; set; }
        public string LovTitle { get; set; }
    }

    public class SecCustomTablesModel
    {
        public Guid GTableID { get; set; }
        public string TableName { get; set; }
        public string TableDesc { get; set; }
    }

    public class SecCustomFormToUserModel
    {
        /// <summary>
        /// The created and updated dates are strings, not DateTime, so comparing them compares
        /// text.
        /// </summary>
        public Guid GFormID { get; set; }
        public Guid GUserID { get; set; }
        public string FormName { get; set; }
        public string FormDescription { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedDate { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedDate { get; set; }
    }

    public class SecCustomFormsModel
    {
        /// <summary>
        /// FormCustomFormRecords shows FormName in its title, logs TableName with each delete and
        /// passes the whole model to SecCustomValueDAL. ListDetail stays null until a list is
        /// assigned.
        /// </summary>
        public Guid GFormID { get; set; }
        public string FormName { get; set; }
        public string FormDescription { get; set; }
        public string TableName { get; set; }
        public string ProcessName { get; set; }
        public List<SecCustomFormsDetailModel> ListDetail { get; set; }
    }

    public class SecCustomFormsDetailModel
    {
        /// <summary>
        /// One field of a custom form, tied back to it by GFormID. The sizes and locations of form,
        /// label and control are strings, while FieldSize and FieldSizeDecimal are ints.
        /// </summary>
        public Guid GFieldsID { get; set; }
        public Guid GFormID { get; set; }
        public string FieldCaption { get; set; }
        public string FieldName { get; set; }
        public int FieldSize { get; set; }
        public int FieldSizeDecimal { get; set; }
        public int FieldTypeCode { get; set; }
        public string FieldTypeName { get; set; }
        public int FieldOrder { get; set; }
        public bool IsVisible { get; set; }
        public bool IsEnabled { get; set; }
        public string frmSize { get; set; }
        public string lblSize { get; set; }
        public string CtrlSize { get; set; }
        public string lblLocation { get; set; }
        public string CtrlLocation { get; set; }
        public Guid GSecCustomFormsListMasterID { get; set; }
        public Guid GParentFieldsID { get; set; }
        public string DependFieldName { get; set; }
        public int DependFieldType { get; set; }
        public string Command { get; set; }
    }

    public class SecCustomViewModel
    {
        /// <summary>
        /// Holds only the visibility, enabled flag and layout strings of a field, keyed by the same
        /// GFieldsID as SecCustomFormsDetailModel.
        /// </summary>
        public Guid GFieldsID { get; set; }
        public bool IsVisible { get; set; }
        public bool IsEnabled { get; set; }
        public string frmSize { get; set; }
        public string lblSize { get; set; }
        public string CtrlSize { get; set; }
        public string lblLocation { get; set; }
        public string CtrlLocation { get; set; }
    }

    public class SecCustomValueModel
    {
        /// <summary>
        /// Repeats part of a field's definition and adds FieldValue and FieldDisplay as strings, so
        /// a value of any field type travels as text. Status is an int with no range set here.
        /// </summary>
        public Guid GFieldsID { get; set; }
        public Guid GFormID { get; set; }
        public string FieldCaption { get; set; }
        public string FieldName { get; set; }
        public int FieldSize { get; set; }
        public int FieldTypeCode { get; set; }
        public string FieldValue { get; set; }
        public string FieldDisplay { get; set; }
        public string DependFieldName { get; set; }
        public Guid GSecCustomFormsListMasterID { get; set; }
        public int Status { get; set; }
    }

    public class SecCustomFormsListMasterModel
    {
        public Guid GSecCustomFormsListMasterID { get; set; }
        public string ListName { get; set; }
        public int ListKind { get; set; }
        public string LovTableName { get; set; }
        public string LovFieldValue { get; set; }
        public string LovFieldDisplay { get; set; }
        public string LovSelectQuery { get; set; }
    }

    public class SecCustomFormsListModel
    {
        public Guid GListID { get; set; }
        public string ListDisplay { get; set; }
    }

    public class SecCustomFieldTypeModel
    {
        /// <summary>
        /// FieldTypeCode is the same int member that SecCustomFormsDetailModel and
        /// SecCustomValueModel carry, here beside a display name.
        /// </summary>
        public int FieldTypeCode { get; set; }
        public string FieldTypeName { get; set; }
    }

    public partial class ErjahModel
    {
        /// <summary>
        /// The expiry is held as a DateTime and again as the string ShamsiExpireDate, and nothing
        /// here keeps the two equal. Emergence is a byte here but a string in LettersModel, so
        /// copying it between the two needs a conversion.
        /// </summary>
        public Guid GErjahID { get; set; }
        public Guid GLetterID { get; set; }
        public Guid GSenderID { get; set; }
        public Guid GReceiverID { get; set; }
        public Guid GActivityID { get; set; }
        public Guid WfInstanceId { get; set; }
        public int ErjahNo { get; set; }
        public int OperKind { get; set; }
        public string IndicatorNo { get; set; }
        public string ErjahDesc { get; set; }
        public DateTime ErjahDate { get; set; }
        public DateTime ExpireDate { get; set; }
        public string ShamsiExpireDate { get; set; }
        public byte ErjahStatus { get; set; }
        public byte ErjahKind { get; set; }
        public byte Emergence { get; set; }
        public bool Runevesht { get; set; }
        public string ReceiverCode { get; set; }
        public string ReceiverName { get; set; }
        public Guid BMName { get; set; }
    }

    public partial class LettersModel
    {
        /// <summary>
        /// LetterNo is an int, while CLetterNo in the other part of this class is a string.
        /// GKelaseID, GSubjectID, GSenderID and GReceiverID are bare Guids and read as Guid.Empty
        /// while unset.
        /// </summary>
        public Guid GLetterID { get; set; }
        public int LetterNo { get; set; }
        public string LetterStatus { get; set; }
        public string Emergence { get; set; }
        public string DocumentDesc { get; set; }
        public DateTime ResponseExpire { get; set; }
        public Guid GReceiverID { get; set; }
        public Guid GSenderID { get; set; }
        public string Checkideh { get; set; }
        public string MemberNo { get; set; }
        public string Atf { get; set; }
        public string Category { get; set; }
        public DateTime DabirDate { get; set; }
        public Guid GDocumentID { get; set; }
        public Guid GKelaseID { get; set; }
        public DateTime LetterDate { get; set; }
        public byte LetterKind { get; set; }
        public int LetterYear { get; set; }
        public string Peyro { get; set; }
        public string ReceiverName { get; set; }
        public string SenderName { get; set; }
        public string SenderNo { get; set; }
        public Guid GSendRecID { get; set; }
        public string sName { get; set; }
        public Guid GSubjectID { get; set; }
        public Guid GUnitInfoID { get; set; }
        public Guid MemberId { get; set; }
    }
}
