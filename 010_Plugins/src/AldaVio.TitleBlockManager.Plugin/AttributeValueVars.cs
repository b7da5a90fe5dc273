namespace AldaVio.TitleBlockManager.Plugin
{
    /// <summary>
    /// Where the value of a title-block attribute comes from: the project (ProjectInfo), the drawing (its Drawings row,
    /// file and layout), the date, the user, a constant, the company (application settings) or the client (AccountInfo).
    /// Saved by name in TitleBlockManager.xml.
    /// </summary>
    public enum AttributeValueVars
    {
        None,
        ProjectName,
        ProjectDescription,
        ProjectLeadPerson,
        ProjectInfoUser1,
        ProjectInfoUser2,
        ProjectInfoUser3,
        ProjectInfoUser4,
        ProjectPath,
        ProjectCreationDate,
        ProjectModifiedDate,
        CurrentProjectRevision,
        DrawingName,
        DrawingFileName,
        DrawingFileNameAndPath,
        DrawingLayoutName,
        DrawingCreationDate,
        DrawingModifiedDate,
        DrawingUser1,
        DrawingUser2,
        DrawingUser3,
        DrawingUser4,
        DrawingUser5,
        DrawingUser6,
        DrawingUser7,
        DrawingUser8,
        DrawingUser9,
        DrawingUser10,
        DrawingUser11,
        DrawingUser12,
        DrawingShort,
        DrawingLong,
        DrawingFSCM,
        DrawingNumber,
        DateTimeNow,
        DateShort,
        DateLong,
        UserName,
        UseStringConstant,
        CompanyName,
        CompanyAddress1,
        CompanyAddress2,
        CompanyCity,
        CompanyState,
        CompanyPostalCode,
        CompanyPhone,
        CompanyWebsite,
        CompanyCountry,
        ClientAccountName,
        ClientContactName,
        ClientAddress1,
        ClientAddress2,
        ClientCity,
        ClientState,
        ClientPostalCode,
        ClientPhone,
        ClientFax,
        ClientWebsite,
        ClientEmail,
        ClientInfoUser1,
        ClientInfoUser2,
        ClientInfoUser3,
        ClientInfoUser4
    }

    /// <summary>
    /// When an attribute is filled: Manual = every time the title blocks are updated, drawing open included;
    /// OnChange = only when the title blocks are updated on demand (not when a drawing opens).
    /// </summary>
    public enum TitleBlockUpdateModes
    {
        Manual,
        OnChange
    }
}
