/*
 * Fills the attributes of named block inserts in drawings with project, drawing, client, company,
 * date and user values, and stores which blocks and attributes to fill as XML. LoadFromFile and
 * SaveToFile move the InsertDefinitions list between memory and disk. The caller must then assign
 * workSpace, and TheDocument for UpdateInserts, because neither is serialized. UpdateInserts fills
 * the drawing hosted in a drawing form. UpdateInsertsInDrawing fills any given document and
 * reports one status entry per insert. UpdateInsertsInAllDrawings runs that method over every
 * drawing record, opening closed files in a hidden document, saving changed ones and showing the
 * collected results.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using MiviTro.Geometry;
using MiviTro.Professional.Components;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Serialize;
using AldaVio.DrawingForm;
using AldaVio.HelperClasses;
using AldaVio.ODA;
using AldaVio.WorkSpace;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;
using AldaVio.TitleBlockManager.Plugin;
using System.Collections.Generic;
using AldaVio.Dialogs;
using System.Linq;
using System.Windows.Forms;



namespace AldaVio.TitleBlockManager.Plugin
{
    /// <summary>
    /// XmlSerializer only writes public read/write members, so the XML holds InsertDefinitions and
    /// FileNameAndPath. The internal fields below are left out of it and must be set again after
    /// each load.
    /// </summary>
    [Serializable]
    public class TitleBlockFiller
    {
        /// <summary>
        /// Supplies the project database connection, project location, application settings, main
        /// form command line and progress commands. Every update method dereferences it without a
        /// null check, so it must be assigned before any of them is called.
        /// </summary>
        [NonSerialized] internal Workspace workSpace;
        /// <summary>
        /// The drawing that UpdateInserts fills. UpdateInsertsInAllDrawings declares a local of the
        /// same name, so that method never reads or changes this field.
        /// </summary>
        [NonSerialized] internal vdDocument TheDocument;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. Creating the list here means
        /// a new instance, or XML without a definitions element, still gives the update loops an
        /// empty list rather than null.
        /// </summary>
        public TitleBlockFiller()
        {
            InsertDefinitions = new InsertDefs();
        }

        /// <summary>
        /// Each InsertDef pairs a block name with the attribute items to write into inserts of that
        /// block. The update methods walk this list in order, and every attribute on every matching
        /// insert is written.
        /// </summary>
        public InsertDefs InsertDefinitions { get; set; }

        /// <summary>
        /// Public, so it is also written into the XML. LoadFromFile replaces the stored value with
        /// the path the file was actually read from, which keeps a moved or copied file pointing at
        /// itself. SaveToFile writes to this path, so it must be set first.
        /// </summary>
        public string FileNameAndPath { get; set; }

        /// <summary>
        /// A null path returns null and a missing file throws FileNotFoundException. Any failure
        /// while deserializing is caught and also returns null, so callers see the same null for a
        /// null path and for an unreadable file.
        /// </summary>
        public static TitleBlockFiller LoadFromFile(string fileNameAndPath)
        {
            if (fileNameAndPath == null)
            {
                return null;
            }
            if (!File.Exists(fileNameAndPath))
            {
                throw new FileNotFoundException("Cannot find the Titleblock Manager File");
            }
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(TitleBlockFiller));
            // The reader is opened outside the try block. An exception from opening it, such as
            // denied access, therefore reaches the caller instead of being turned into null.
            TextReader textReader = new StreamReader(fileNameAndPath);
            try
            {
                TitleBlockFiller _result = (TitleBlockFiller)xmlSerializer.Deserialize(textReader);
                textReader.Close();
                // Set after deserializing so the path from the file's own XML never wins over the
                // real location.
                _result.FileNameAndPath = fileNameAndPath;
                return _result;
            }
            catch (FileNotFoundException)
            {
                // Both handlers do the same thing: close the reader and report failure by
                // returning null.
                textReader.Close();
                return null;
            }
            catch (Exception)
            {
                textReader.Close();
                return null;
            }
        }

        /// <summary>
        /// Writes this instance as XML to FileNameAndPath and replaces any existing file. The
        /// writer is created before the try block, so a null or invalid path throws to the caller.
        /// A serialization error instead shows its message in a message box and returns false.
        /// </summary>
        internal bool SaveToFile()
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(TitleBlockFiller));
            TextWriter textWriter = new StreamWriter(FileNameAndPath);
            try
            {
                xmlSerializer.Serialize(textWriter, this);
                textWriter.Close();
            }
            catch (Exception ex)
            {
                textWriter.Close();
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills the inserts of TheDocument, which must sit inside a frmDraw. It quits without
        /// doing anything when that form has no linked drawing record or is read-only. When
        /// isDrawingOpenEvent is true, attributes whose UpdateMode is OnChange are left alone.
        /// Unlike UpdateInsertsInDrawing, it returns nothing and only logs to the command line.
        /// </summary>
        public void UpdateInserts(bool isDrawingOpenEvent)
        {
            if (TheDocument == null)
            {
                throw new NullReferenceException("TheDocument cannot be null");
            }
            // FindForm returns the form that hosts the document's control, and the "as" cast
            // yields null when that form is not a frmDraw.
            frmDraw frmDrawForm = TheDocument.ActionControl.FindForm() as frmDraw;
            if (frmDrawForm == null)
            {
                throw new NullReferenceException("Cannot find frmDraw");
            }
            if (frmDrawForm.DrawingsItem == null)//if TheDocument is not linked with any drawings record, then quit.
            {
                return;
            }
            if (frmDrawForm.IsReadOnly) //if open readonly, then quit.
            {
                return;
            }
            // Used only for SafeSetAttributeValue, which writes each computed value into the
            // insert.
            Utilities util = new Utilities(workSpace);

            Drawings currDrowingItem = frmDrawForm.DrawingsItem;

            // The record is loaded again by GUID so that values come from the database rather than
            // from the copy the form holds. If Load finds no row, it returns false and the method
            // throws.
            DrawingsCollection drawingsclnCurrRev = new DrawingsCollection(workSpace.CurrentProjectConnection);
            drawingsclnCurrRev.Query.Where(drawingsclnCurrRev.Query.DrawingGUID == currDrowingItem.DrawingGUID);
            if (!drawingsclnCurrRev.Query.Load())
            {
                throw new NullReferenceException("Cannot find the drawing record by guid");
            }

            // When more than one row shares the GUID, the first one loaded is used.
            Drawings dwgsItem = drawingsclnCurrRev[0]; //fetch up to date drawings info
            // Only the first project info row is used. If the table is empty, prjInfo stays null
            // and every project info case below yields null through the ?. operator instead of
            // throwing.
            ProjectInfoCollection prjInfoCln = new ProjectInfoCollection(workSpace.CurrentProjectConnection);
            ProjectInfo prjInfo = null;
            if (prjInfoCln.LoadAll())
            {
                prjInfo = prjInfoCln.FirstOrDefault();
            }
            // The same applies to account info: only the first row is used, and an empty table
            // leaves the client values null.
            AccountInfoCollection acctInfoCln = new AccountInfoCollection(workSpace.CurrentProjectConnection);
            AccountInfo acctInfo = null;
            if (acctInfoCln.LoadAll())
            {
                acctInfo = acctInfoCln.FirstOrDefault();
            }

            foreach (InsertDef insertDef in InsertDefinitions) //loop for the inserts
            {
                // Reset for each definition and reassigned at every match, so it always refers to
                // the insert currently being filled.
                vdInsert insert = null;

                //search for insert in all layouts
                foreach (vdLayout layout in TheDocument.LayOuts)
                {
                    // Every entity of every layout is scanned, and only vdInsert entities are
                    // considered, so a block placed in several layouts is filled in each of them.
                    foreach (vdFigure fig in layout.Entities)
                    {
                        if (fig is vdInsert)
                        {
                            vdInsert _insert = (vdInsert)fig;
                            // Block names are compared without regard to case, so a definition
                            // naming "border_a" matches a block called "BORDER_A".
                            if (_insert.Block.Name.Equals(insertDef.InsertName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                insert = _insert;

                                foreach (AttributeItem attribute in insertDef.AttributeItemsCollection) //loop for all attributes in a insert
                                {
                                    // On a normal update (false), every attribute is written. On a
                                    // drawing open event (true), only attributes whose UpdateMode
                                    // is not OnChange are written.
                                    if (!isDrawingOpenEvent || attribute.UpdateMode != TitleBlockUpdateModes.OnChange)
                                    {

                                        // Stays null when the source record or field is missing. A
                                        // null is still passed to SafeSetAttributeValue for every
                                        // case except None.
                                        string val = null;
                                        switch (attribute.AttributeValue)
                                        {
                                            // Inside the switch, "continue" moves on to the next
                                            // attribute and skips SafeSetAttributeValue, so a None
                                            // attribute keeps whatever text it already has.
                                            case AttributeValueVars.None:
                                                continue;
                                            case AttributeValueVars.ProjectName:
                                                val = workSpace.CurrentProjectLocation.ProjectName;
                                                break;
                                            case AttributeValueVars.ProjectDescription:
                                                val = prjInfo?.Description;
                                                break;
                                            case AttributeValueVars.ProjectLeadPerson:
                                                val = prjInfo?.ProjectLeadPerson;
                                                break;
                                            case AttributeValueVars.ProjectInfoUser1:
                                                val = prjInfo?.User1;
                                                break;
                                            case AttributeValueVars.ProjectInfoUser2:
                                                val = prjInfo?.User2;
                                                break;
                                            case AttributeValueVars.ProjectInfoUser3:
                                                val = prjInfo?.User3;
                                                break;
                                            case AttributeValueVars.ProjectInfoUser4:
                                                val = prjInfo?.User4;
                                                break;
                                            case AttributeValueVars.ProjectPath:
                                                val = workSpace.CurrentProjectLocation.ProjectPath;
                                                break;
                                            case AttributeValueVars.ProjectCreationDate:
                                                // If prjInfo is null, the ?. comparison with null is
                                                // true, so no dereference happens. Dates use the
                                                // current culture's short date pattern.
                                                val = prjInfo?.DateCreated == null ? null : prjInfo.DateCreated.Value.ToShortDateString();
                                                break;
                                            case AttributeValueVars.ProjectModifiedDate:
                                                val = prjInfo?.ModifiedOn == null ? null : prjInfo.ModifiedOn.Value.ToShortDateString();
                                                break;
                                            case AttributeValueVars.CurrentProjectRevision:
                                                val = prjInfo?.CurrentProjectRevision;
                                                break;
                                            case AttributeValueVars.DrawingName:
                                                // Taken from the document's file name: for example,
                                                // C:\Proj\A-101.dwg gives A-101.
                                                val = Path.GetFileNameWithoutExtension(TheDocument.FileName);
                                                break;
                                            case AttributeValueVars.DrawingFileName:
                                                val = Path.GetFileName(TheDocument.FileName);
                                                break;
                                            case AttributeValueVars.DrawingFileNameAndPath:
                                                val = TheDocument.FileName;
                                                break;
                                            case AttributeValueVars.DrawingLayoutName:
                                                // The layout where this insert was found, so the
                                                // same block in two layouts receives two different
                                                // names.
                                                val = layout.Name;
                                                break;
                                            case AttributeValueVars.DrawingCreationDate:
                                                // Drawing dates come from the row just loaded by
                                                // GUID and are null when the column is null.
                                                val = dwgsItem.CreatedOn == null ? null : dwgsItem.CreatedOn.Value.ToShortDateString();
                                                break;
                                            case AttributeValueVars.DrawingModifiedDate:
                                                val = dwgsItem.ModifiedOn == null ? null : dwgsItem.ModifiedOn.Value.ToShortDateString();
                                                break;
                                            case AttributeValueVars.DrawingUser1:
                                                val = dwgsItem.User1;
                                                break;
                                            case AttributeValueVars.DrawingUser2:
                                                val = dwgsItem.User2;
                                                break;
                                            case AttributeValueVars.DrawingUser3:
                                                val = dwgsItem.User3;
                                                break;
                                            case AttributeValueVars.DrawingUser4:
                                                val = dwgsItem.User4;
                                                break;
                                            case AttributeValueVars.DrawingUser5:
                                                val = dwgsItem.User5;
                                                break;
                                            case AttributeValueVars.DrawingUser6:
                                                val = dwgsItem.User6;
                                                break;
                                            case AttributeValueVars.DrawingUser7:
                                                val = dwgsItem.User7;
                                                break;
                                            case AttributeValueVars.DrawingUser8:
                                                val = dwgsItem.User8;
                                                break;
                                            case AttributeValueVars.DrawingUser9:
                                                val = dwgsItem.User9;
                                                break;
                                            case AttributeValueVars.DrawingUser10:
                                                val = dwgsItem.User10;
                                                break;
                                            case AttributeValueVars.DrawingUser11:
                                                val = dwgsItem.User11;
                                                break;
                                            case AttributeValueVars.DrawingUser12:
                                                val = dwgsItem.User12;
                                                break;
                                            case AttributeValueVars.DrawingShort:
                                                val = dwgsItem.DrawingShort;
                                                break;
                                            case AttributeValueVars.DrawingLong:
                                                val = dwgsItem.DrawingLong;
                                                break;
                                            case AttributeValueVars.DrawingFSCM:
                                                val = dwgsItem.Fscm;
                                                break;
                                            case AttributeValueVars.DrawingNumber:
                                                val = dwgsItem.DrawingNumber;
                                                break;
                                            case AttributeValueVars.DateTimeNow:
                                                // Read at the moment each attribute is written, in
                                                // the current culture's full date and time format.
                                                val = DateTime.Now.ToString();
                                                break;
                                            case AttributeValueVars.DateShort:
                                                val = DateTime.Now.ToShortDateString();
                                                break;
                                            case AttributeValueVars.DateLong:
                                                val = DateTime.Now.ToLongDateString();
                                                break;
                                            case AttributeValueVars.UserName:
                                                // The logon name of the user running the program.
                                                val = Environment.UserName;
                                                break;
                                            case AttributeValueVars.UseStringConstant:
                                                // The fixed text stored with the attribute
                                                // definition in the XML.
                                                val = attribute.StringConstant;
                                                break;
                                            case AttributeValueVars.CompanyName:
                                                // Company values come from the application settings,
                                                // not from the project database.
                                                val = workSpace.Settings.ApplicationSettings.CompanyName;
                                                break;
                                            case AttributeValueVars.CompanyAddress1:
                                                val = workSpace.Settings.ApplicationSettings.Address1;
                                                break;
                                            case AttributeValueVars.CompanyAddress2:
                                                val = workSpace.Settings.ApplicationSettings.Address2;
                                                break;
                                            case AttributeValueVars.CompanyCity:
                                                val = workSpace.Settings.ApplicationSettings.City;
                                                break;
                                            case AttributeValueVars.CompanyState:
                                                val = workSpace.Settings.ApplicationSettings.State;
                                                break;
                                            case AttributeValueVars.CompanyPostalCode:
                                                val = workSpace.Settings.ApplicationSettings.Zip;
                                                break;
                                            case AttributeValueVars.CompanyPhone:
                                                val = workSpace.Settings.ApplicationSettings.Phone;
                                                break;
                                            case AttributeValueVars.CompanyWebsite:
                                                val = workSpace.Settings.ApplicationSettings.WebAddress;
                                                break;
                                            case AttributeValueVars.CompanyCountry:
                                                val = workSpace.Settings.ApplicationSettings.Country;
                                                break;
                                            case AttributeValueVars.ClientAccountName:
                                                val = acctInfo?.AccountName;
                                                break;
                                            case AttributeValueVars.ClientContactName:
                                                val = acctInfo?.ContactName;
                                                break;
                                            case AttributeValueVars.ClientAddress1:
                                                val = acctInfo?.AccountAddress1;
                                                break;
                                            case AttributeValueVars.ClientAddress2:
                                                val = acctInfo?.AccountAddress2;
                                                break;
                                            case AttributeValueVars.ClientCity:
                                                val = acctInfo?.AccountCity;
                                                break;
                                            case AttributeValueVars.ClientState:
                                                val = acctInfo?.AccountState;
                                                break;
                                            case AttributeValueVars.ClientPostalCode:
                                                val = acctInfo?.AccountPostalCode;
                                                break;
                                            case AttributeValueVars.ClientPhone:
                                                val = acctInfo?.ContactPhone;
                                                break;
                                            case AttributeValueVars.ClientFax:
                                                val = acctInfo?.ContactFax;
                                                break;
                                            case AttributeValueVars.ClientWebsite:
                                                val = acctInfo?.AccountWebsite;
                                                break;
                                            case AttributeValueVars.ClientEmail:
                                                val = acctInfo?.ContactEmail;
                                                break;
                                            case AttributeValueVars.ClientInfoUser1:
                                                val = acctInfo?.User1;
                                                break;
                                            case AttributeValueVars.ClientInfoUser2:
                                                val = acctInfo?.User2;
                                                break;
                                            case AttributeValueVars.ClientInfoUser3:
                                                val = acctInfo?.User3;
                                                break;
                                            case AttributeValueVars.ClientInfoUser4:
                                                val = acctInfo?.User4;
                                                break;
                                            // Unlike None, an unlisted value falls through with
                                            // val still null, so the attribute is written as null.
                                            default:
                                                break;
                                        }

                                        // Called once per handled attribute. TagString chooses
                                        // which attribute of the insert receives the value.
                                        util.SafeSetAttributeValue(insert, attribute.TagString, val);
                                    }
                                }
                                // Logged once per matching insert, after all of its attributes are
                                // set.
                                workSpace.MainForm.CommandLine.AppendHistory(string.Format("Updated the page border: {0} in the layout: {1}", insert.Block.Name, layout.Name));
                                // Update and Invalidate run once per insert, after all attributes
                                // are set, rather than after each attribute.
                                insert.Update();
                                insert.Invalidate();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the inserts of any document against the given drawing record, with no form lookup,
        /// read-only check or OnChange filtering: every attribute except None is written. It
        /// returns one Success entry per matching insert, or a single Failed entry when nothing
        /// matched. A null argument, or a GUID with no row, throws.
        /// </summary>
        public List<RippleOpReturnValue> UpdateInsertsInDrawing(vdDocument doc, Drawings drawingsItem)
        {
            if (doc == null)
            {
                throw new NullReferenceException("doc cannot be null");
            }

            if (drawingsItem == null)
            {
                throw new NullReferenceException("DrawingsItem cannot be null");
            }

            List<RippleOpReturnValue> returnList = new List<RippleOpReturnValue>();

            Utilities util = new Utilities(workSpace);


            // drawingsItem itself is used only for its GUID and for the DrawingName case. All
            // other drawing values come from the row reloaded below.
            Drawings currDrowingItem = drawingsItem;


            // The record is reloaded by GUID so the filled values reflect the database. The
            // reloaded DrawingName also labels every result entry.
            DrawingsCollection drawingsclnCurrRev = new DrawingsCollection(workSpace.CurrentProjectConnection);
            drawingsclnCurrRev.Query.Where(drawingsclnCurrRev.Query.DrawingGUID == currDrowingItem.DrawingGUID);
            if (!drawingsclnCurrRev.Query.Load())
            {
                throw new NullReferenceException("Cannot find the drawing record by guid");
            }

            Drawings dwgsItem = drawingsclnCurrRev[0]; //fetch up to date drawings info
            // Only the first project info row is used. An empty table leaves prjInfo null, and the
            // project info cases then give null.
            ProjectInfoCollection prjInfoCln = new ProjectInfoCollection(workSpace.CurrentProjectConnection);
            ProjectInfo prjInfo = null;
            if (prjInfoCln.LoadAll())
            {
                prjInfo = prjInfoCln.FirstOrDefault();
            }
            // Only the first account info row is used. An empty table leaves acctInfo null, and
            // the client cases then give null.
            AccountInfoCollection acctInfoCln = new AccountInfoCollection(workSpace.CurrentProjectConnection);
            AccountInfo acctInfo = null;
            if (acctInfoCln.LoadAll())
            {
                acctInfo = acctInfoCln.FirstOrDefault();
            }

            foreach (InsertDef insertDef in InsertDefinitions) //loop for the inserts
            {
                vdInsert insert = null;

                //search for insert in all layouts
                foreach (vdLayout layout in doc.LayOuts)
                {
                    foreach (vdFigure fig in layout.Entities)
                    {
                        if (fig is vdInsert)
                        {
                            vdInsert _insert = (vdInsert)fig;
                            // The case-insensitive name match, as in UpdateInserts, means a
                            // definition can match several inserts across layouts. Each match adds
                            // its own result entry.
                            if (_insert.Block.Name.Equals(insertDef.InsertName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                insert = _insert;

                                foreach (AttributeItem attribute in insertDef.AttributeItemsCollection) //loop for all attributes in a insert
                                {


                                    // Null unless a case below assigns it. The value is written
                                    // even when it stays null, except for None.
                                    string val = null;
                                    switch (attribute.AttributeValue)
                                    {
                                        // Continues the attribute loop, so a None attribute is
                                        // neither written nor changed.
                                        case AttributeValueVars.None:
                                            continue;
                                        case AttributeValueVars.ProjectName:
                                            val = workSpace.CurrentProjectLocation.ProjectName;
                                            break;
                                        case AttributeValueVars.ProjectDescription:
                                            val = prjInfo?.Description;
                                            break;
                                        case AttributeValueVars.ProjectLeadPerson:
                                            val = prjInfo?.ProjectLeadPerson;
                                            break;
                                        case AttributeValueVars.ProjectInfoUser1:
                                            val = prjInfo?.User1;
                                            break;
                                        case AttributeValueVars.ProjectInfoUser2:
                                            val = prjInfo?.User2;
                                            break;
                                        case AttributeValueVars.ProjectInfoUser3:
                                            val = prjInfo?.User3;
                                            break;
                                        case AttributeValueVars.ProjectInfoUser4:
                                            val = prjInfo?.User4;
                                            break;
                                        case AttributeValueVars.ProjectPath:
                                            val = workSpace.CurrentProjectLocation.ProjectPath;
                                            break;
                                        case AttributeValueVars.ProjectCreationDate:
                                            val = prjInfo?.DateCreated == null ? null : prjInfo.DateCreated.Value.ToShortDateString();
                                            break;
                                        case AttributeValueVars.ProjectModifiedDate:
                                            val = prjInfo?.ModifiedOn == null ? null : prjInfo.ModifiedOn.Value.ToShortDateString();
                                            break;
                                        case AttributeValueVars.CurrentProjectRevision:
                                            val = prjInfo?.CurrentProjectRevision;
                                            break;
                                        case AttributeValueVars.DrawingName:
                                            // Unlike UpdateInserts, this comes from the record's
                                            // DrawingName rather than the document's file name.
                                            // For example, "A-101.dwg" gives "A-101", and "A-101"
                                            // stays as it is.
                                            val = Path.GetFileNameWithoutExtension(drawingsItem.DrawingName);
                                            break;
                                        case AttributeValueVars.DrawingFileName:
                                            // The file name and path cases still read the document
                                            // passed in, which for a silently opened file is the
                                            // path it was loaded from.
                                            val = Path.GetFileName(doc.FileName);
                                            break;
                                        case AttributeValueVars.DrawingFileNameAndPath:
                                            val = doc.FileName;
                                            break;
                                        case AttributeValueVars.DrawingLayoutName:
                                            // The layout that holds this particular insert.
                                            val = layout.Name;
                                            break;
                                        case AttributeValueVars.DrawingCreationDate:
                                            val = dwgsItem.CreatedOn == null ? null : dwgsItem.CreatedOn.Value.ToShortDateString();
                                            break;
                                        case AttributeValueVars.DrawingModifiedDate:
                                            val = dwgsItem.ModifiedOn == null ? null : dwgsItem.ModifiedOn.Value.ToShortDateString();
                                            break;
                                        case AttributeValueVars.DrawingUser1:
                                            val = dwgsItem.User1;
                                            break;
                                        case AttributeValueVars.DrawingUser2:
                                            val = dwgsItem.User2;
                                            break;
                                        case AttributeValueVars.DrawingUser3:
                                            val = dwgsItem.User3;
                                            break;
                                        case AttributeValueVars.DrawingUser4:
                                            val = dwgsItem.User4;
                                            break;
                                        case AttributeValueVars.DrawingUser5:
                                            val = dwgsItem.User5;
                                            break;
                                        case AttributeValueVars.DrawingUser6:
                                            val = dwgsItem.User6;
                                            break;
                                        case AttributeValueVars.DrawingUser7:
                                            val = dwgsItem.User7;
                                            break;
                                        case AttributeValueVars.DrawingUser8:
                                            val = dwgsItem.User8;
                                            break;
                                        case AttributeValueVars.DrawingUser9:
                                            val = dwgsItem.User9;
                                            break;
                                        case AttributeValueVars.DrawingUser10:
                                            val = dwgsItem.User10;
                                            break;
                                        case AttributeValueVars.DrawingUser11:
                                            val = dwgsItem.User11;
                                            break;
                                        case AttributeValueVars.DrawingUser12:
                                            val = dwgsItem.User12;
                                            break;
                                        case AttributeValueVars.DrawingShort:
                                            val = dwgsItem.DrawingShort;
                                            break;
                                        case AttributeValueVars.DrawingLong:
                                            val = dwgsItem.DrawingLong;
                                            break;
                                        case AttributeValueVars.DrawingFSCM:
                                            val = dwgsItem.Fscm;
                                            break;
                                        case AttributeValueVars.DrawingNumber:
                                            val = dwgsItem.DrawingNumber;
                                            break;
                                        case AttributeValueVars.DateTimeNow:
                                            val = DateTime.Now.ToString();
                                            break;
                                        case AttributeValueVars.DateShort:
                                            val = DateTime.Now.ToShortDateString();
                                            break;
                                        case AttributeValueVars.DateLong:
                                            val = DateTime.Now.ToLongDateString();
                                            break;
                                        case AttributeValueVars.UserName:
                                            val = Environment.UserName;
                                            break;
                                        case AttributeValueVars.UseStringConstant:
                                            val = attribute.StringConstant;
                                            break;
                                        case AttributeValueVars.CompanyName:
                                            val = workSpace.Settings.ApplicationSettings.CompanyName;
                                            break;
                                        case AttributeValueVars.CompanyAddress1:
                                            val = workSpace.Settings.ApplicationSettings.Address1;
                                            break;
                                        case AttributeValueVars.CompanyAddress2:
                                            val = workSpace.Settings.ApplicationSettings.Address2;
                                            break;
                                        case AttributeValueVars.CompanyCity:
                                            val = workSpace.Settings.ApplicationSettings.City;
                                            break;
                                        case AttributeValueVars.CompanyState:
                                            val = workSpace.Settings.ApplicationSettings.State;
                                            break;
                                        case AttributeValueVars.CompanyPostalCode:
                                            val = workSpace.Settings.ApplicationSettings.Zip;
                                            break;
                                        case AttributeValueVars.CompanyPhone:
                                            val = workSpace.Settings.ApplicationSettings.Phone;
                                            break;
                                        case AttributeValueVars.CompanyWebsite:
                                            val = workSpace.Settings.ApplicationSettings.WebAddress;
                                            break;
                                        case AttributeValueVars.CompanyCountry:
                                            val = workSpace.Settings.ApplicationSettings.Country;
                                            break;
                                        case AttributeValueVars.ClientAccountName:
                                            val = acctInfo?.AccountName;
                                            break;
                                        case AttributeValueVars.ClientContactName:
                                            val = acctInfo?.ContactName;
                                            break;
                                        case AttributeValueVars.ClientAddress1:
                                            val = acctInfo?.AccountAddress1;
                                            break;
                                        case AttributeValueVars.ClientAddress2:
                                            val = acctInfo?.AccountAddress2;
                                            break;
                                        case AttributeValueVars.ClientCity:
                                            val = acctInfo?.AccountCity;
                                            break;
                                        case AttributeValueVars.ClientState:
                                            val = acctInfo?.AccountState;
                                            break;
                                        case AttributeValueVars.ClientPostalCode:
                                            val = acctInfo?.AccountPostalCode;
                                            break;
                                        case AttributeValueVars.ClientPhone:
                                            val = acctInfo?.ContactPhone;
                                            break;
                                        case AttributeValueVars.ClientFax:
                                            val = acctInfo?.ContactFax;
                                            break;
                                        case AttributeValueVars.ClientWebsite:
                                            val = acctInfo?.AccountWebsite;
                                            break;
                                        case AttributeValueVars.ClientEmail:
                                            val = acctInfo?.ContactEmail;
                                            break;
                                        case AttributeValueVars.ClientInfoUser1:
                                            val = acctInfo?.User1;
                                            break;
                                        case AttributeValueVars.ClientInfoUser2:
                                            val = acctInfo?.User2;
                                            break;
                                        case AttributeValueVars.ClientInfoUser3:
                                            val = acctInfo?.User3;
                                            break;
                                        case AttributeValueVars.ClientInfoUser4:
                                            val = acctInfo?.User4;
                                            break;
                                        default:
                                            break;
                                    }

                                    // Writes the value into the attribute whose tag is TagString
                                    // on the current insert.
                                    util.SafeSetAttributeValue(insert, attribute.TagString, val);

                                }
                                // The insert is refreshed once after all its attributes are
                                // written. The result entry is recorded only after that.
                                insert.Update();
                                insert.Invalidate();
                                // The handle is stored as a string so the status list can identify
                                // which insert was changed. FileName is the reloaded record's
                                // DrawingName, not the file path.
                                returnList.Add(new RippleOpReturnValue()
                                {
                                    ActionStatus = RippleOpReturnValue.Statuses.Success,
                                    FileName = dwgsItem.DrawingName,
                                    FigureHandle = insert.Handle.ToStringValue(),
                                    Message = string.Format("Updated the page border: {0} in the layout: {1}", insert.Block.Name, layout.Name)
                                });
                            }
                        }
                    }
                }
            }
            // Zero means no insert in any layout matched any definition, which also happens when
            // InsertDefinitions is empty. For example, two definitions matching three inserts give
            // three Success entries and no Failed entry.
            if (returnList.Count == 0)
            {
                returnList.Add(new RippleOpReturnValue()
                {
                    ActionStatus = RippleOpReturnValue.Statuses.Failed,
                    FileName = dwgsItem.DrawingName,
                    Message = "Not found in drawing"
                });
            }
            // The list always has at least one entry.
            return returnList;
        }

        /// <summary>
        /// Loads every drawing record sorted by name and fills each drawing. A drawing already open
        /// in a form is filled in place, unless that form is read-only. Any other drawing is loaded
        /// into one hidden document, filled and saved only if modified. Every step is logged to the
        /// command line, and the collected results are shown in a modal status dialog at the end.
        /// </summary>
        public void UpdateInsertsInAllDrawings()
        {
            DrawingsCollection drawings = new DrawingsCollection(workSpace.CurrentProjectConnection);
            drawings.Query.OrderBy(drawings.Query.DrawingName.Ascending);
            // The return value of Load is not checked. With no rows, the loop is skipped and the
            // dialog shows an empty list.
            drawings.Query.Load();

            // This local shadows the TheDocument field. The one hidden component is reused, and
            // each silent open loads the next file into the same document.
            vdDocumentComponent TheDocument = new vdDocumentComponent();
            // Forwards load and save progress of the hidden document to the main progress bar.
            // Drawings open in forms are not wired to it.
            TheDocument.Document.OnProgress += Document_OnProgress;
            frmDraw currDrawingForm = null;
            // The set of open drawings is read once, before the loop, and is not refreshed while
            // drawings are processed.
            List<Drawings> openDrawings = Utilities.GetOpenDrawingsList(workSpace);
            List<RippleOpReturnValue> list = new List<RippleOpReturnValue>();

            foreach (Drawings item in drawings)
            {
                // Pumps pending window messages before each drawing so the main window can repaint
                // and show log lines during a long run.
                Application.DoEvents();
                // Turns the record's stored relative path into a full path under the project
                // folder. An empty result is logged below as not found.
                string drwPath = RelativeDrawingPathHelpers.GetFullPathFromRelPath(workSpace.CurrentProjectLocation.ProjectPath, item.DrawingPath);
                // Cleared for each record so a form found for an earlier drawing is never reused.
                currDrawingForm = null;

                if (!string.IsNullOrEmpty(drwPath))
                {

                    // MDI children are searched only for records in the open drawings snapshot. If
                    // none of them matches, the drawing falls through to the silent open branch.
                    if (openDrawings.Contains(item))
                    {

                        foreach (Form child in workSpace.MainForm.MdiChildren)
                        {
                            if (child is frmDraw)
                            {
                                currDrawingForm = child as frmDraw;
                                // Paths are compared after lowercasing, so C:\Proj\A.DWG and
                                // c:\proj\a.dwg count as the same file.
                                if (currDrawingForm.vdScrollableControl1.BaseControl.ActiveDocument.FileName.ToLower() == drwPath.ToLower())
                                {
                                    break;
                                }
                                // Cleared after a non-matching form so the loop does not end
                                // holding the last frmDraw it checked.
                                currDrawingForm = null;
                            }
                        }
                    }
                    if (currDrawingForm != null) //if drawingform is open
                    {
                        // A drawing open read-only is skipped entirely: it is not updated, logged
                        // or added to the results.
                        if (!currDrawingForm.IsReadOnly)
                        {
                            workSpace.MainForm.CommandLine.AppendHistory(string.Format("Updating Titleblock(s) in the open drawing: {0}", item.DrawingName));
                            // The document shown in the form, so the change is visible to the user
                            // right away.
                            vdDocument tmpDoc = currDrawingForm.vdScrollableControl1.BaseControl.ActiveDocument;
                            list.AddRange(UpdateInsertsInDrawing(tmpDoc, item));
                            workSpace.MainForm.CommandLine.AppendHistory(string.Format("Updated Titleblock(s) in the open drawing: {0}", item.DrawingName));

                            // Saved only when filling changed something, so an unchanged open
                            // drawing is not rewritten.
                            if (tmpDoc.IsModified)
                            {
                                // A failed save is logged. The entries already added for this
                                // drawing still report Success.
                                if (!tmpDoc.SaveAs(drwPath)) //save the drawing
                                {
                                    workSpace.MainForm.CommandLine.AppendHistory(string.Format("Save Failed on the open drawing: {0}", item.DrawingName));
                                }
                            }
                        }

                    }
                    else //open drawing silently
                    {
                        // The file's existence is checked before loading, and a missing file is
                        // logged instead of producing a result entry.
                        if (File.Exists(drwPath))
                        {
                            // Loads the file into the shared hidden document, replacing the
                            // drawing loaded on the previous pass. A false result is logged as
                            // unable to open.
                            if (vdxFcnv.ConversionUtilities.OpenDwg(TheDocument.Document, drwPath))
                            {
                                workSpace.MainForm.CommandLine.AppendHistory(string.Format("Updating Titleblock(s) in the silently opened drawing: {0}", item.DrawingName));
                                vdDocument tmpDoc = TheDocument.Document;
                                list.AddRange(UpdateInsertsInDrawing(tmpDoc, item));
                                workSpace.MainForm.CommandLine.AppendHistory(string.Format("Updated Titleblock(s) in the silently opened drawing: {0}", item.DrawingName));
                                // As with open drawings, the file is written back only when it was
                                // modified.
                                if (tmpDoc.IsModified)
                                {
                                    // A failed save is logged, but the result entries for the
                                    // drawing still report Success.
                                    if (!vdxFcnv.ConversionUtilities.SaveDwg(tmpDoc, drwPath)) //save the drawing
                                    {
                                        workSpace.MainForm.CommandLine.AppendHistory(string.Format("Save Failed on the silently opened drawing: {0}", item.DrawingName));
                                    }
                                }
                            }
                            else
                            {
                                workSpace.MainForm.CommandLine.AppendHistory(string.Format("Unable to open {0}", item.DrawingPath));
                            }
                        }
                        else
                        {
                            workSpace.MainForm.CommandLine.AppendHistory(string.Format("File not found at: {0}", item.DrawingPath));
                        }
                    }
                }
                else
                {
                    // Reached when the full path is empty. This is logged under the same message
                    // as a missing file.
                    workSpace.MainForm.CommandLine.AppendHistory(string.Format("File not found at: {0}", item.DrawingPath));
                }

            }

            // Shown modally over the main form. It lists only the entries returned by
            // UpdateInsertsInDrawing, so skipped, missing or unopenable drawings appear only in
            // the command line log.
            frmRippleStatus frmRippleStatus = new frmRippleStatus(workSpace);
            frmRippleStatus.List = list;
            frmRippleStatus.ShowDialog(workSpace.MainForm);
        }

        /// <summary>
        /// Forwards the hidden document's progress to the main progress display, casting the long
        /// percent to int.
        /// </summary>
        private void Document_OnProgress(object sender, long percent, string jobDescription)
        {
            workSpace.Commands.SetProgress((int)percent);
        }
    }
}
