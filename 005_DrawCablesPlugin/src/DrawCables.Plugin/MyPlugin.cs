/*
 * Registers one command-line command with the host workspace when the plugin loads and removes it
 * when the plugin unloads; the registration names the static DrawCableParams method, which runs
 * when the command is invoked. DrawCableParams shows the cable-drawing dock panel and asks for a
 * mode. Depending on the answer it starts cable drawing, places a terminal block found by
 * searching the terminals support folder tree, or walks nested keyword prompts. Those prompts
 * write their answers into the DrawCableInfo object read from the tool panel. GetUserInputFromDoc
 * is the shared keyword prompt, and the three Do*Settings helpers each handle the settings for one
 * group of cable relationships. Most steps end by passing an empty string to doc.Prompt to clear
 * the command prompt.
 */
using System;
using AldaVio.Interfaces;
using DevExpress.XtraBars;
using AldaVio;
using System.IO;
using AldaVio.HelperClasses;
using MiviTro.Geometry;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using DevExpress.XtraBars.Docking;

namespace AldaVio10_1.DrawCables.Plugin
{
    /// <summary>
    /// The host calls HasPermissionToRun, Load and Unload through IPluginCore, and the ci field
    /// carries the registered CommandInfo from Load to Unload.
    /// </summary>
    public class MyPlugin : IPluginCore
    {

        /// <summary>
        /// Grants permission for every workspace and identity; neither parameter is read.
        /// </summary>
        public bool HasPermissionToRun(IWorkspace ws, AldaVio.Identity id)
        {
            return true;
        }

        /// <summary>
        /// The assembly, namespace-and-class and method strings below name this DLL, this class and
        /// DrawCableParams, so renaming any of them means updating these strings to match.
        /// </summary>
        public void Load(IWorkspace ws)
        {
            //this Method is called when the plugin is loaded (when the workspace is initialized)
            ci = new CommandInfo();
            ci.Assembly = "AldaVio10_1.DrawCables.Plugin.Dll";
            ci.NameSpaceAndClass = "AldaVio10_1.DrawCables.Plugin.MyPlugin";
            ci.MethodName = "DrawCableParams";
            ci.CommandLongName = "DrawCableParams";
            ci.CommandAlt = "";
            // "DCP" is the short name typed on the command line; no alternate command name is
            // registered.
            ci.ShortCut = "DCP";
            ws.Commands.RegisterCommand(ci);
        }

        /// <summary>
        /// Unregisters the same CommandInfo instance that Load stored in ci; if Load never ran, ci
        /// is still null here.
        /// </summary>
        public void Unload(IWorkspace ws)
        {
            //this Method is called when the plugin is unloaded (when the plugin session is close)

            ws.Commands.UnRegisterCommand(ci);

        }


        /// <summary>
        /// The entry point takes the concrete Workspace rather than IWorkspace. dci is read from
        /// the tool panel before the drawing check, and the settings branches below assign its
        /// members without storing it back anywhere.
        /// </summary>
        public static void DrawCableParams(Workspace ws)
        {
            AldaVio.DrawCableInfo dci = ws.MainForm.TheDrawCablesToolPanel.CableDrawInfo;

            // Without an active drawing the command ends here, before the dock panel is shown.
            if (!Commands.IsActiveDrawing(ws, true)) return;

            // The panel is shown on every run that passes the drawing check, even if the user then
            // cancels the mode prompt.
            ws.MainForm.DrawCablesDockPanel.Visibility = DockVisibility.Visible;
            ws.MainForm.DrawCablesDockPanel.Show();

            // termPath is the root that GetTerminalFullPathFromFileName descends; only its
            // subfolders with one of the names listed in that method have their files checked.
            string blocksPath = Paths.GetSupportPath("%BLOCKS%");
            string termPath = Path.Combine(blocksPath, "AldaVio Terminals");
        
            vdDocument doc = ws.ActiveDrawing;        

            // Each accepted entry is "Name;Key;key", and the branches below compare against the
            // first field, e.g. typing "l" yields "TermLeft". Auto is the default. A cancelled
            // prompt or a picked point gives null, which matches no branch, so the command ends
            // with only the panel shown.
            string userInput = GetUserInputFromDoc(doc, "Cable Draw mode: [A]uto, [M]anual, Terminal on [L]eft, Terminal on [R]ight, [S]ettings",
                new string[] { "Auto;A;a", "Manual;M;m", "TermLeft;L;l", "TermRight;R;r", "Settings;S;s" }, "Auto");

            // string.Compare(...) == 0 is an exact, case-sensitive test; a null userInput never
            // equals any of these names.
            if(string.Compare(userInput, "Manual") == 0 )
            {
                // The Manual and Auto branches differ only in the ManualDraw flag set before
                // StartCableDraw.
                dci.ManualDraw = true;
                ws.MainForm.TheDrawCablesToolPanel.StartCableDraw();   //ManualMode
            }
            else if( string.Compare(userInput, "Auto") == 0 )
            {
                dci.ManualDraw = false;
                ws.MainForm.TheDrawCablesToolPanel.StartCableDraw();          //AutoDraw
            }
            else if (string.Compare(userInput, "TermLeft") == 0)
            {                
                string str;
                // Re-prompts until the typed name contains "_s" anywhere, which lets both _S and
                // _SD names through. Empty input or cancel ends the command without clearing the
                // prompt.
                while (true)
                {
                    doc.Prompt("Terminal on the left of a block - Name ending in _S.dwg or _SD.dwg");
                    dci.ManualDraw = false;
                    str = doc.ActionUtility.getUserString();
                    if (string.IsNullOrEmpty(str)) return;
                    // Lower-casing is harmless because the file match is case-insensitive, e.g.
                    // "Relay_S.DWG " becomes "relay_s.dwg" and still matches "RELAY_S.dwg". The
                    // extension must be typed, because the match is against the whole file name.
                    str = str.Trim().ToLower();
                    int n = str.IndexOf("_s");
                    if (n >= 0) break;
                }
                // Returns null when no allowed folder under termPath holds a file with exactly
                // this name.
                string filename = GetTerminalFullPathFromFileName(termPath, str);

                if (string.IsNullOrEmpty(filename))
                {
                    ws.MainForm.CommandLine.AppendHistory(string.Format("Cannot find the file: {0} in the terminals support path: {1}", str, termPath));
                    doc.Prompt("");
                }
                else if (!File.Exists(filename))
                {
                    ws.MainForm.CommandLine.AppendHistory(string.Format("Cannot find the file: {0} in the terminals support path: {1}", str, termPath));
                    doc.Prompt("");
                }
                else
                {
                    ws.MainForm.TheDrawCablesToolPanel.PlaceTerminalOnLeft(filename);                   
                    doc.Prompt("");
                }

            }
            else if (string.Compare(userInput, "TermRight") == 0)
            {
                string str;
                // Accepts names containing "_d" or "_sd". The second test is needed because "_sd"
                // does not contain "_d", e.g. "relay_sd.dwg" gives -1 for "_d" and 5 for "_sd".
                while (true)
                {
                    doc.Prompt("Terminal to the right of a block - Name ending in _D.dwg or _SD.dwg");
                    dci.ManualDraw = false;
                    str = doc.ActionUtility.getUserString();
                    if (string.IsNullOrEmpty(str)) return;
                    str = str.Trim().ToLower();
                    int n = str.IndexOf("_d");
                    if (n < 0)
                    {
                        n = str.IndexOf("_sd");
                    }
                    if (n >= 0) break;
                }
                // The lookup, messages and prompt clearing mirror the left-terminal branch; only
                // the panel method called at the end differs.
                string filename = GetTerminalFullPathFromFileName(termPath, str);

                if (string.IsNullOrEmpty(filename))
                {
                    ws.MainForm.CommandLine.AppendHistory(string.Format("Cannot find the file: {0} in the terminals support path: {1}", str, termPath));
                    doc.Prompt("");
                }
                else if (!File.Exists(filename))
                {
                    ws.MainForm.CommandLine.AppendHistory(string.Format("Cannot find the file: {0} in the terminals support path: {1}", str, termPath));
                    doc.Prompt("");
                }
                else
                {
                    ws.MainForm.TheDrawCablesToolPanel.PlaceTerminalOnTheRight(filename);
                    doc.Prompt("");
                }
            }
            else if(string.Compare(userInput, "Settings") == 0)
            {
                // ManualDraw is cleared as soon as Settings is chosen, even if the next prompt is
                // cancelled.
                dci.ManualDraw = false;
                // No default is given here, so only an explicit keyword selects a sub-menu. Any
                // other result falls through to the empty else and ends the command.
                userInput = GetUserInputFromDoc(doc, "Settings: [P]anel, [A]void other Cables, [T]idy Cables, [R]epeat",
                    new string[] { "Panel;P;p", "Avoid;A;a", "Tidy;T;t", "Repeat;R;r" }, null);              
                
                if( string.Compare(userInput, "Panel") == 0 )
                {
                    // CableRelationship is set before the helper runs, so it changes even if the
                    // helper's own prompt is then cancelled. Null or unmatched input leaves the
                    // relationship unchanged.
                    userInput = GetUserInputFromDoc(doc, "Panel: [1]One to Once, [2]One to Many,  [3]Many to One, [4]Terminal on Left [5]Terminal on Right [6]Many to Many", 
                        new string[] { "1", "2", "3", "4", "5", "6" }, null);
                    switch(userInput)
                    {
                        case "1": 
                            dci.CableRelationship = DrawCableInfo.CableRelationships.OneToOne;
                            // Options 2, 3 and 6 share DoMultiRelationalCableSettings and options
                            // 4 and 5 share DoTerminalsSettings, so within those groups the
                            // relationship value is the only difference.
                            DoOneToOneCableSettings(ws,doc,dci); break;
                        case "2": 
                            dci.CableRelationship = DrawCableInfo.CableRelationships.OneToMany;
                            DoMultiRelationalCableSettings(ws, doc, dci); break;
                        case "3": 
                            dci.CableRelationship = DrawCableInfo.CableRelationships.ManyToOne;
                            DoMultiRelationalCableSettings(ws, doc, dci); break;
                        case "4": 
                            dci.CableRelationship = DrawCableInfo.CableRelationships.DevicesfromTerminalsLeft;
                            DoTerminalsSettings(ws, doc, dci); break;
                        case "5": 
                            dci.CableRelationship = DrawCableInfo.CableRelationships.DevicesfromTerminalsRight;
                            DoTerminalsSettings(ws, doc, dci); break;
                        case "6": 
                            dci.CableRelationship = DrawCableInfo.CableRelationships.ManyToMany;
                            DoMultiRelationalCableSettings(ws, doc, dci); break;

                    }
                    doc.Prompt("");
                }
                else if (string.Compare(userInput, "Avoid") == 0)
                {
                    // Toggle flips the current value. Any other result, including null from a
                    // cancelled prompt, becomes false, because only an exact "True" sets the flag.
                    userInput = GetUserInputFromDoc(doc, "Avoid other Cables: [T]rue, [F]alse, To[g]gle",
                        new string[] { "True;T;t", "False;F;f", "Toggle;G;g" }, null);

                    if(string.Compare(userInput, "Toggle") == 0)
                    {
                        dci.AvoidOtherCables = !dci.AvoidOtherCables;
                    }
                    else
                    {
                        dci.AvoidOtherCables = string.Compare(userInput, "True") == 0;
                    }
                    doc.Prompt("");
                }
                else if (string.Compare(userInput, "Tidy") == 0)
                {
                    // Same three-way rule as Avoid: Toggle flips the flag, "True" sets it, and
                    // anything else, including cancel, clears it.
                    userInput = GetUserInputFromDoc(doc, "Tidy Cables: [T]rue, [F]alse , To[g]gle",
                        new string[] { "True;T;t", "False;F;f", "Toggle;G;g" }, null);

                    if (string.Compare(userInput, "Toggle") == 0)
                    {
                        dci.TidyCable = !dci.TidyCable;
                    }
                    else
                    {
                        dci.TidyCable = string.Compare(userInput, "True") == 0;
                    }
                    doc.Prompt("");
                }
                else if (string.Compare(userInput, "Repeat") == 0)
                {
                    // Same three-way rule again, applied to the Repeat flag.
                    userInput = GetUserInputFromDoc(doc, "Repeat Cable Drawing: [T]rue, [F]alse, To[g]gle",
                        new string[] { "True;T;t", "False;F;f", "Toggle;G;g" }, null);

                    if (string.Compare(userInput, "Toggle") == 0)
                    {
                        dci.Repeat = !dci.Repeat;
                    }
                    else
                    {
                        dci.Repeat = string.Compare(userInput, "True") == 0;
                    }
                    doc.Prompt("");
                }
                else { }
            }
        }
     
        /// <summary>
        /// Searches depth-first, descending into every subdirectory before looking at the current
        /// folder's own files, and returns the first match found. Only folders whose own name is
        /// one of the five listed below (ignoring case) have their .dwg files checked; any other
        /// folder, such as "AldaVio Terminals" itself, is only descended. For example, a file under
        /// "AldaVio Terminals\Terminals\" is found, but one placed directly in the root is not. A
        /// missing path makes GetDirectories throw DirectoryNotFoundException.
        /// </summary>
        public static string GetTerminalFullPathFromFileName(string path, string fileName)
        {
            DirectoryInfo dir = new DirectoryInfo(path);
            foreach (DirectoryInfo d in dir.GetDirectories())
            {
                string sub = GetTerminalFullPathFromFileName(d.FullName, fileName);
                if (!string.IsNullOrEmpty(sub))
                {
                    return sub;
                }                    
            }
            // The empty branches are the pass cases; every other folder name returns null before
            // its files are examined.
            if (dir.Name.ToLower() == "jacks") { }
            else if (dir.Name.ToLower() == "terminals") { }
            else if (dir.Name.ToLower() == "pointers") { }
            else if (dir.Name.ToLower() == "splice points") { }
            else if (dir.Name.ToLower() == "adapters") { }
            else return null;

            foreach (FileInfo f in dir.GetFiles("*.dwg"))         
            {                
                // The comparison ignores case and includes the extension, so the name the caller
                // passes must carry ".dwg".
                if (string.Compare(f.Name, fileName, true) == 0) return f.FullName;
            }
            return null;           
        }

        /// <summary>
        /// Shows the prompt, registers the accepted keywords and an optional default, then waits
        /// through getUserPoint, which can return either a picked point or a keyword string. It
        /// returns null on cancel and on a picked point; otherwise it returns the first field of
        /// the matched entry. The early returns skip clearing the prompt, which is why callers
        /// clear it themselves.
        /// </summary>
        public static string GetUserInputFromDoc
        (
            vdDocument doc, 
            string prompt,
            string[] acceptedValues,
            string defaultValue
        )
        {
            doc.Prompt(prompt);
            doc.ActionUtility.SetAcceptedStringValues(acceptedValues, defaultValue);
            object o = doc.ActionUtility.getUserPoint();
            if (o == null ) return null;
            if (o is gPoint) return null;
            doc.Prompt("");         //backspace what was printed in the prompt method
            // An object that is neither null, a gPoint nor a string would make this cast throw
            // InvalidCastException.
            return (string)o; 
        }

        /// <summary>
        /// Each call changes at most one setting chosen from this menu and then returns. Numeric
        /// entries loop until the text parses as an int, and empty input returns at once with the
        /// old value kept and the prompt left as it was.
        /// </summary>
        public static void DoOneToOneCableSettings(Workspace ws, vdDocument doc, AldaVio.DrawCableInfo dci)
        {
            string input = GetUserInputFromDoc(doc, "[C]able Text Height, [R]eplace Cable with Pointer, [M]anual Draw  [D]efault Pointer, Cable [T]ext Draw Mode, [A]ux Text enable, [X] Offset, [Y], Offset",
               new string[] { "Cable;C;c", "Replace;R;r", "Manual;M;m", "Default;D;d", "Mode;T;t", "Aux;A;a", "X;x", "Y;y" }, null);

            if (string.Compare(input, "Cable") == 0)         // Cable Text Height
            {
                while(true)
                {
                    doc.Prompt(string.Format("Cable Text Height 1/100DU: ({0})", dci.CableTextHeight));
                    input = doc.ActionUtility.getUserString();
                    if (string.IsNullOrEmpty(input)) return;
                    int i = -1;
                    // Any int is accepted, including zero and negatives; there is no range check.
                    if (int.TryParse(input, out i))
                    {
                        dci.CableTextHeight = i;
                        break;
                    }
                }
                doc.Prompt("");
            }
            else if( string.Compare(input, "Manual") == 0 )
            {
                // This can set ManualDraw back to true after the Settings branch of
                // DrawCableParams cleared it. A cancelled prompt sets it to false.
                input = GetUserInputFromDoc(doc, "Manually Draw Cables: [T]rue, [F]alse",
                    new string[] { "True;T;t", "False;F;f"}, null);
                dci.ManualDraw = string.Compare(input, "True") == 0;
                doc.Prompt("");
            }
            else if (string.Compare(input, "Replace") == 0)
            {
                input = GetUserInputFromDoc(doc, "Replace cable with Default Pointer: [T]rue, [F]alse",
                    new string[] { "True;T;t", "False;F;f" }, null);
                dci.ReplaceWithPointers = string.Compare(input, "True") == 0;
                doc.Prompt("");
            }
            else if (string.Compare(input, "Default") == 0)
            {
                // The search root is the Pointers folder itself, and because its name is on the
                // allowed list, its own files are checked along with those in its subfolders.
                string blocksPath = Paths.GetSupportPath("%BLOCKS%");
                string pointerPath = "";
            
                pointerPath = Path.Combine(blocksPath, "AldaVio Terminals\\Pointers");

                string str;
                while (true)
                {
                    doc.Prompt(string.Format("Default Pointer ({0}) ending  _D.dwg", dci.DefaultPointerStyle));               
                    str = doc.ActionUtility.getUserString();
                    if( string.IsNullOrEmpty(str) ) return;
                    str = str.Trim().ToLower();
                    // Only names containing "_d" pass, e.g. "arrow_d.dwg"; a name like
                    // "arrow_sd.dwg" does not contain "_d" and is asked for again.
                    int n = str.IndexOf( "_d" );
                    if (n >= 0) break;
                }
                string filename = GetTerminalFullPathFromFileName(pointerPath, str);
                
                if (string.IsNullOrEmpty(filename) )
                {
                    ws.MainForm.CommandLine.AppendHistory(string.Format("Cannot find the file: {0} in the Pointers support path: {1}", str, pointerPath));
                    doc.Prompt("");
                }
                else if (!File.Exists(filename))
                {
                    ws.MainForm.CommandLine.AppendHistory(string.Format("Cannot find the file: {0} in the Pointers support path: {1}", str, pointerPath));
                    doc.Prompt("");
                }
                else
                {
                    // Stores the trimmed, lower-cased name the user typed, not the full path
                    // returned by the search.
                    dci.DefaultPointerStyle = str;
                    doc.Prompt("");
                }
            }
            else if (string.Compare(input, "Mode") == 0)
            {
                input = GetUserInputFromDoc(doc, "Cable Text Draw Mode: [D]efault, [L]eft, [R]ight, [4]Left If..., [5]Right If...",
                    new string[] { "Default;D;d", "Left;L;l", "Right;R;r", "LIF;4", "RIF;5" }, null);

                // LIF and RIF set the position first and then ask for the length rule. Cancelling
                // that second prompt keeps the new position with the old rule and returns without
                // clearing the prompt.
                switch(input)
                {
                    case "Default": dci.CableTextPosition = DrawCableInfo.CableTextPositions.Default; break;
                    case "Left": dci.CableTextPosition = DrawCableInfo.CableTextPositions.Left; break;
                    case "Right": dci.CableTextPosition = DrawCableInfo.CableTextPositions.Right; break;
                    case "LIF": 
                        dci.CableTextPosition = DrawCableInfo.CableTextPositions.LeftIf;
                        while (true)
                        {
                            // The value shown is the current CableTextPositionLenRule; a
                            // non-integer entry re-prompts and keeps showing it.
                            doc.Prompt(string.Format("Wire Length >= ({0}) 1/100DU)", dci.CableTextPositionLenRule));
                            input = doc.ActionUtility.getUserString();
                            if (string.IsNullOrEmpty(input)) return;
                            int i = -1;
                            if (int.TryParse(input, out i))
                            {
                                dci.CableTextPositionLenRule = i;
                                break;
                            }
                        }
                        break;
                    case "RIF":
                        dci.CableTextPosition = DrawCableInfo.CableTextPositions.RightIf;
                        while (true)
                        {
                            doc.Prompt(string.Format("Wire Length >= ({0}) 1/100DU)", dci.CableTextPositionLenRule));
                            input = doc.ActionUtility.getUserString();
                            if (string.IsNullOrEmpty(input)) return;
                            int i = -1;
                            if (int.TryParse(input, out i))
                            {
                                dci.CableTextPositionLenRule = i;
                                break;
                            }
                        }
                        break;
                    default: break;
                }                
                doc.Prompt("");
            }
            else if (string.Compare(input, "X") == 0)
            {
                // The X offset prompt follows the same parse-until-int pattern, with empty input
                // leaving ARXoffset unchanged.
                while (true)
                {
                    doc.Prompt(string.Format("Autorouter X Offset 1/100DU: ({0})", dci.ARXoffset));
                    input = doc.ActionUtility.getUserString();
                    if (string.IsNullOrEmpty(input)) return;
                    int i = -1;
                    if (int.TryParse(input, out i))
                    {
                        dci.ARXoffset = i;
                        break;
                    }
                }
                doc.Prompt("");
            }
            else if (string.Compare(input, "Y") == 0)
            {
                // Same pattern for ARYoffset.
                while (true)
                {
                    doc.Prompt(string.Format("Autorouter Y Offset 1/100DU: ({0})", dci.ARYoffset));
                    input = doc.ActionUtility.getUserString();
                    if (string.IsNullOrEmpty(input)) return;
                    int i = -1;
                    if (int.TryParse(input, out i))
                    {
                        dci.ARYoffset = i;
                        break;
                    }
                }
                doc.Prompt("");
            }
            else if (string.Compare(input, "Aux") == 0)
            {
                // The Aux sub-menu edits one aux-text property per call; unmatched or cancelled
                // input only clears the prompt.
                input = GetUserInputFromDoc(doc, "[A]ux Text Height, [L]ocation, [V]ariable, [F]ormat",
                    new string[] { "Aux;A;a", "Loc;L;l", "Variable;V;v", "Format;F;f" }, null);

                if (string.Compare(input, "Aux") == 0)
                {
                    while (true)
                    {
                        doc.Prompt(string.Format("Aux Text Height: ({0}) 1/100DU", dci.AuxTextHeight));
                        input = doc.ActionUtility.getUserString();
                        if (string.IsNullOrEmpty(input)) return;
                        int i = -1;
                        if (int.TryParse(input, out i))
                        {
                            dci.AuxTextHeight = i;
                            break;
                        }
                    }
                    doc.Prompt("");
                }
                else if (string.Compare(input, "Loc") == 0)
                {
                    input = GetUserInputFromDoc(doc, "[O]ver, [U]nder, [B]ubble",
                        new string[] { "Over;O;o", "Under;U;u", "Bubble;B;b" }, null);

                    // Null input matches no case, so AuxTextLocation keeps its value.
                    switch(input)
                    {
                        case "Over": dci.AuxTextLocation = DrawCableInfo.CableTextLocations.Over; break;
                        case "Under": dci.AuxTextLocation = DrawCableInfo.CableTextLocations.Under; break;
                        case "Bubble": dci.AuxTextLocation = DrawCableInfo.CableTextLocations.Bubble; break;
                    }
                    doc.Prompt("");
                }
                else if (string.Compare(input, "Variable") == 0)
                {
                    input = GetUserInputFromDoc(doc, "[C]ircuit Number, , [I]P Address, [L]ength, Cable [T]ype, User[1], User[2], User[3], User[4]",
                        new string[] { "Circ;C;c", "IP;I;i", "Len;L;l", "Type;T;t", "1", "2", "3", "4" }, null);

                    // Keys "1" to "4" map to User1 to User4; a cancelled prompt leaves AuxTextVar
                    // unchanged.
                    switch(input)
                    {
                        case "Circ": dci.AuxTextVar = DrawCableInfo.AuxTextVariables.CircNumber; break;
                        case "IP": dci.AuxTextVar = DrawCableInfo.AuxTextVariables.IPAddress; break;
                        case "Len": dci.AuxTextVar = DrawCableInfo.AuxTextVariables.Length; break;
                        case "Type": dci.AuxTextVar = DrawCableInfo.AuxTextVariables.CableType; break;
                        case "1": dci.AuxTextVar = DrawCableInfo.AuxTextVariables.User1; break;
                        case "2": dci.AuxTextVar = DrawCableInfo.AuxTextVariables.User2; break;
                        case "3": dci.AuxTextVar = DrawCableInfo.AuxTextVariables.User3; break;
                        case "4": dci.AuxTextVar = DrawCableInfo.AuxTextVariables.User4; break;
                    }
                    doc.Prompt("");
                }
                else if (string.Compare(input, "Format") == 0)
                {
                    // Any non-empty text is stored as the format exactly as typed, with no
                    // trimming, validation or retry.
                    doc.Prompt(string.Format("Aux Format ({0})", dci.AuxTextFormat));
                    input = doc.ActionUtility.getUserString();
                    if (string.IsNullOrEmpty(input)) return;                    
                    dci.AuxTextFormat = input;
                    doc.Prompt("");
                }
                else doc.Prompt("");
            }
        }  

        /// <summary>
        /// Each call edits one value chosen from the menu. An unparsable number jumps back to the
        /// start of the same case with goto, which acts as a retry loop. ManualDraw is cleared on
        /// entry whatever the user then chooses.
        /// </summary>
        public static void DoMultiRelationalCableSettings(Workspace ws, vdDocument doc, AldaVio.DrawCableInfo dci)
        {
            string str = null;
            String[] strs = null;

            dci.ManualDraw = false;

            str = "[1]Y Point, [2]Src Count, [3]Src Y Offset, [4]Src V Space, [5]Dest Count, [6]Dest Y Offset, [7]Dest V Space, [H]or Ext, [X] Feed Dist, [Y] Feed Dist, DB [M]ode";

            // The entry "M;m" has "M" as its first field, so it is handled by case "M" below.
            strs = new string[] { "1", "2", "3", "4", "5", "6", "7", "Hor;H;h", "X;x", "Y;y", "M;m" };
            string userInput = GetUserInputFromDoc(doc, str, strs, null);

            int tmpInt = -1;

            switch(userInput)
            {
                case "1":
                    string subInput1 = GetUserInputFromDoc(doc, "[Y] Point, Feeders [T]op, Feeders [B]ottom, Feeders [A]uto",
                        new string[] { "Y;y", "Top;T;t", "Bot;B;b", "Auto;A;a" }, null);
                    // A cancelled sub-prompt clears the prompt before returning, unlike the
                    // numeric cases, which return with the prompt still shown.
                    if( string.IsNullOrEmpty(subInput1) )
                    {
                        doc.Prompt("");
                        return;
                    }
                    switch(subInput1)
                    {
                        case "Y": dci.YPointPosition = DrawCableInfo.YpointPositions.YPoint; break;                       
                        case "Top": dci.YPointPosition = DrawCableInfo.YpointPositions.feedersTop; break;
                        case "Bot": dci.YPointPosition = DrawCableInfo.YpointPositions.FeedersBottom; break;
                        case "Auto": dci.YPointPosition = DrawCableInfo.YpointPositions.FeedersAuto; break;
                    }
                    break;                    
                case "2":                    
                    doc.Prompt(string.Format("Source Side Count: ({0})", dci.SrcCount));
                    userInput = doc.ActionUtility.getUserString();
                    if (string.IsNullOrEmpty(userInput)) return;
                    tmpInt = -1;
                    // For example, "abc" fails to parse and the prompt is shown again with the
                    // unchanged SrcCount, while empty input returns from the method.
                    if (!int.TryParse(userInput, out tmpInt)) goto case "2";
                    dci.SrcCount = tmpInt;                    
                    break;                    
                case "3":                   
                    doc.Prompt(string.Format("Source Side Y Offset: ({0}) 1/100DU", dci.SrcYPointOffset));
                    userInput = doc.ActionUtility.getUserString();
                    if (string.IsNullOrEmpty(userInput)) return;
                    tmpInt = -1;
                    if (!int.TryParse(userInput, out tmpInt)) goto case "3";
                    dci.SrcYPointOffset = tmpInt;
                    break;                    
                case "4":                   
                    doc.Prompt(string.Format("Source Side V Spacing: ({0}) 1/100DU", dci.SrcVSpacing));
                    userInput = doc.ActionUtility.getUserString();
                    if (string.IsNullOrEmpty(userInput)) return;
                    tmpInt = -1;
                    if (!int.TryParse(userInput, out tmpInt)) goto case "4";                            
                    dci.SrcVSpacing = tmpInt;
                    break;                    
                case "5":                   
                    doc.Prompt(string.Format("Dest Side Count: ({0})", dci.DestCount));
                    userInput = doc.ActionUtility.getUserString();
                    if(string.IsNullOrEmpty(userInput)) return;
                    tmpInt = -1;
                    if (!int.TryParse(userInput, out tmpInt)) goto case "5";
                    dci.DestCount = tmpInt;
                    break;                    
                case "6":                   
                    doc.Prompt(string.Format("Dest Side Y Offset: ({0}) 1/100DU", dci.DestYPointOffset));
                    userInput = doc.ActionUtility.getUserString() ;
                    if(string.IsNullOrEmpty(userInput)) return;
                    tmpInt = -1;
                    if (!int.TryParse(userInput, out tmpInt)) goto case "6";
                    dci.DestYPointOffset = tmpInt;
                    break;                    
                case "7":                  
                    doc.Prompt(string.Format("Dest Side V Spacing: ({0}) 1/100DU", dci.DestVSpacing));
                    userInput = doc.ActionUtility.getUserString(); ;
                    if(string.IsNullOrEmpty(userInput)) return;
                    tmpInt = -1;
                    if (!int.TryParse(userInput, out tmpInt)) goto case "7";
                    dci.DestVSpacing = tmpInt;
                    break;                    
                case "Hor":                    
                    doc.Prompt(string.Format("Horizontal Extension: ({0}) 1/100DU", dci.Hoffset));
                    userInput = doc.ActionUtility.getUserString();
                    if(string.IsNullOrEmpty(userInput))return;
                    tmpInt = -1;
                    if (!int.TryParse(userInput, out tmpInt)) goto case "Hor";
                    dci.Hoffset = tmpInt;
                    break;                    
                case "X":                    
                    doc.Prompt(string.Format("X Feeder Dist: ({0}) 1/100DU", dci.BussFlagXDist));
                    userInput = doc.ActionUtility.getUserString() ;
                    if (string.IsNullOrEmpty(userInput)) return;
                    tmpInt = -1;
                    if (!int.TryParse(userInput, out tmpInt))goto case "X";
                    dci.BussFlagXDist = tmpInt;
                    break;                    
                case "Y":                    
                    doc.Prompt(string.Format("Y Feeder Dist: ({0}) 1/100DU", dci.BussFlagYDist));
                    userInput = doc.ActionUtility.getUserString();
                    if(string.IsNullOrEmpty(userInput)) return;
                    tmpInt = -1;
                    if (!int.TryParse(userInput, out tmpInt))goto case "Y";
                    dci.BussFlagYDist = tmpInt;
                    break;                    
                case "M":                    
                    string subInput2 = GetUserInputFromDoc(doc, "[O]ne DB Entry, [M]any DB Entries",
                        new string[] { "One;O;o", "Many;M;m" }, null);
                    if( string.IsNullOrEmpty(subInput2) )
                    {
                        doc.Prompt("");
                        return;
                    }
                    if (string.Compare(subInput2, "One") == 0)
                    {
                        // The break inside the if leaves the switch. The break after the else-if
                        // is reached only when subInput2 is neither keyword.
                        dci.DatabaseEntryMode = DrawCableInfo.DatabaseEntryModes.OneTime; break;
                    }
                    else if (string.Compare(subInput2, "Many") == 0)
                    {
                        dci.DatabaseEntryMode = DrawCableInfo.DatabaseEntryModes.Multi; break;
                    }
                    break;                    
                default:                    
                    break;
            }
            // Reached only after a completed case; every early return above skips this reset.
            doc.Prompt("");
        }

        /// <summary>
        /// Both options keep the source and destination values equal: Wire sets both terminal
        /// offsets, and Filter sets both gallery filter boxes. ManualDraw is cleared on entry.
        /// </summary>
        public static void DoTerminalsSettings(Workspace ws, vdDocument doc, AldaVio.DrawCableInfo dci)
        {           

            dci.ManualDraw = false;

           string userInput = GetUserInputFromDoc(doc, "[W]ire Length, [F]ilter",
                new string[] { "Wire;W;w", "Filter;F;f" }, null);           
            int tmpInput = -1;

            if( string.Compare(userInput, "Wire") == 0 )
            {
                while(true)
                {   
                    // Only SrcTerminalOffset is shown as the current value; after this step it
                    // equals DestTerminalOffset.
                    doc.Prompt(string.Format("Wire Length: ({0}) 1/100DU", dci.SrcTerminalOffset));
                    userInput = doc.ActionUtility.getUserString();
                    if (string.IsNullOrEmpty(userInput)) return;
                    tmpInput = -1;
                    if (int.TryParse( userInput, out tmpInput ))
                    {
                        dci.SrcTerminalOffset = tmpInput;       //setting source and destination to be the same
                        dci.DestTerminalOffset = tmpInput;
                        break;
                    }
                }
                doc.Prompt("");
            }
            else if ( string.Compare(userInput, "Filter") == 0 )
            {
                // The current filter is shown from txtPtoTFilter only. Empty input returns with
                // both boxes unchanged, so this prompt cannot set the filter to an empty string.
                doc.Prompt(string.Format("Terminal Gallery Filter: ({0})", ws.MainForm.TheDrawCablesToolPanel.txtPtoTFilter.Text));
                userInput = doc.ActionUtility.getUserString();
                if(string.IsNullOrEmpty(userInput)) return;
                ws.MainForm.TheDrawCablesToolPanel.txtPtoTFilter.Text = userInput;      //setting both the same
                ws.MainForm.TheDrawCablesToolPanel.txtTtoPFilter.Text = userInput;
                doc.Prompt("");
            }
        }

        /// <summary>
        /// Assigned by Load and read by Unload, so each plugin instance unregisters exactly the
        /// CommandInfo it registered.
        /// </summary>
        private CommandInfo ci = null;
    }
}
